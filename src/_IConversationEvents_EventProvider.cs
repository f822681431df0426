/*
 * Connects .NET delegates to a COM event source through the COM connection-point protocol. The
 * constructor only stores the source as a connection-point container. The first add_ call runs
 * Init, which looks up the connection point and creates the shared list of sink helpers. Each add_
 * call advises a fresh sink helper that carries the one delegate and the cookie returned by
 * Advise. Each remove_ call finds the first helper holding an equal delegate, unadvises it by that
 * cookie, and releases the connection point when the last helper goes. All add and remove methods
 * lock the same object because they share the list and the connection point.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;


namespace UCCollaborationLib
{
	#region EventProvider wrapper class for _IConversationEvents
	internal sealed partial class _IConversationEvents_EventProvider :  UCCollaborationLib._IConversationEvents_Event,  IDisposable
	{
    /// <summary>
    /// The source object seen as a connection-point container. The constructor sets it once, and
    /// Init uses it each time the connection point has to be looked up again.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers currently advised, one per subscription, across all event kinds together.
		/// It is null before the first add and again after the last remove, which is why the remove
		/// methods test it for null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// The connection point obtained by Init. Null means not connected, and the add methods use
    /// that to decide whether to run Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Looks up the connection point and starts an empty helper list. The add methods call it
		/// under their lock whenever no connection point is held, including after a previous one
		/// was released.
		/// </summary>
		private void Init()
		{
			// The interface identifier passed to FindConnectionPoint, which selects the outgoing
			// interface whose connection point the container returns.
			Guid iid = new Guid(0xC63F58CB
				, 0xEF11, 0x4934, 0xAA, 0x3B, 0x2D
				, 0x69, 0x24, 0x4F, 0x07, 0x80);
			// If the container has no connection point for this identifier, the failing HRESULT
			// surfaces through interop as an exception, and the helper list below is then not
			// created.
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
			// This replaces the list outright, so it must only happen while no helpers are
			// outstanding. The null test on the connection point in the add methods holds to that,
			// since the connection point is nulled only together with the list.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Subscribes a state-change handler. Each call, even for a handler already added, makes
		/// its own sink helper and its own Advise, so adding the same handler twice yields two
		/// connections that need two removes.
		/// </summary>
		public void add_OnStateChanged(_IConversationEvents_OnStateChangedEventHandler handler)
		{
			// This is the same lock as every other add and remove, so Init, Advise and list
			// updates for different events do not interleave.
			lock(this)
			{
				// Connects lazily: the first subscription, or the first one after all were
				// removed, performs the lookup.
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				// Advise registers the helper with the COM source and returns a cookie for this
				// one connection. If it throws, nothing is added to the list.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				// The cookie is kept on the helper because Unadvise needs it to end exactly this
				// connection.
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnStateChangedDelegate = handler;
				// Putting the helper in the shared list is what lets the remove methods find it
				// later, and it keeps their count above one while other subscriptions exist.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a state-change handler. A handler that was never added, or a call after all
		/// subscriptions were removed, changes nothing.
		/// </summary>
		public void remove_OnStateChanged(_IConversationEvents_OnStateChangedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before removal and includes helpers of every event kind,
					// so the connection point stays while any subscription of any kind remains.
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so a separately created
						// delegate for the same method on the same object matches. The null test
						// skips helpers that were created for other events.
						if (sinkHelper.m_OnStateChangedDelegate != null && sinkHelper.m_OnStateChangedDelegate.Equals(handler))
						{
							// Removing at i shifts later entries down, and the loop never visits
							// them because it breaks right after.
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise with the stored cookie tells the source to stop calling
							// this helper.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// cnt is the size before removal, so cnt <= 1 means this was the last
							// helper. For example, with two subscriptions the first remove sees
							// cnt 2 and keeps the connection, and the second sees cnt 1 and
							// releases it.
							if (cnt <= 1)
							{
								// ReleaseComObject drops the runtime callable wrapper's reference
								// to the connection point. Nulling both fields afterwards makes
								// the next add call Init again for a fresh lookup.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first matching helper is removed per call, so one remove
							// undoes one add.
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a property-change handler with the same one-helper-per-handler pattern,
		/// storing the delegate in the helper's property-change field.
		/// </summary>
		public void add_OnPropertyChanged(_IConversationEvents_OnPropertyChangedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnPropertyChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a property-change handler. Helpers whose property-change field is null
		/// belong to other events and are passed over.
		/// </summary>
		public void remove_OnPropertyChanged(_IConversationEvents_OnPropertyChangedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnPropertyChangedDelegate != null && sinkHelper.m_OnPropertyChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a participant-added handler, opening one COM connection per call.
		/// </summary>
		public void add_OnParticipantAdded(_IConversationEvents_OnParticipantAddedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnParticipantAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a participant-added handler. The connection point is released only if no
		/// subscription of any kind remains.
		/// </summary>
		public void remove_OnParticipantAdded(_IConversationEvents_OnParticipantAddedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnParticipantAddedDelegate != null && sinkHelper.m_OnParticipantAddedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a participant-removed handler. This may run Init if nothing is connected at
		/// the moment.
		/// </summary>
		public void add_OnParticipantRemoved(_IConversationEvents_OnParticipantRemovedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnParticipantRemovedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a participant-removed handler. When the same handler was added more than
		/// once, one call removes only the earliest of those helpers.
		/// </summary>
		public void remove_OnParticipantRemoved(_IConversationEvents_OnParticipantRemovedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnParticipantRemovedDelegate != null && sinkHelper.m_OnParticipantRemovedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes an action-availability handler. The Advise cookie is stored on the helper
		/// before the helper joins the list.
		/// </summary>
		public void add_OnActionAvailabilityChanged(_IConversationEvents_OnActionAvailabilityChangedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnActionAvailabilityChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes an action-availability handler: it matches by delegate equality, then
		/// unadvises by the matched helper's cookie.
		/// </summary>
		public void remove_OnActionAvailabilityChanged(_IConversationEvents_OnActionAvailabilityChangedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnActionAvailabilityChangedDelegate != null && sinkHelper.m_OnActionAvailabilityChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a handler for a conversation context being added, through its own advised
		/// helper.
		/// </summary>
		public void add_OnConversationContextAdded(_IConversationEvents_OnConversationContextAddedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnConversationContextAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a context-added handler. It does nothing when the list is null, meaning
		/// nothing is currently subscribed.
		/// </summary>
		public void remove_OnConversationContextAdded(_IConversationEvents_OnConversationContextAddedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnConversationContextAddedDelegate != null && sinkHelper.m_OnConversationContextAddedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a handler for a conversation context being removed, through its own advised
		/// helper.
		/// </summary>
		public void add_OnConversationContextRemoved(_IConversationEvents_OnConversationContextRemovedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnConversationContextRemovedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a context-removed handler. Releasing the last helper here also ends
		/// subscriptions for nothing else, since none remain.
		/// </summary>
		public void remove_OnConversationContextRemoved(_IConversationEvents_OnConversationContextRemovedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnConversationContextRemovedDelegate != null && sinkHelper.m_OnConversationContextRemovedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a context link-click handler. A new connection is advised even if other
		/// events already use the connection point.
		/// </summary>
		public void add_OnConversationContextLinkClicked(_IConversationEvents_OnConversationContextLinkClickedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnConversationContextLinkClickedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a context link-click handler, stopping at the first helper whose link-click
		/// delegate equals the argument.
		/// </summary>
		public void remove_OnConversationContextLinkClicked(_IConversationEvents_OnConversationContextLinkClickedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnConversationContextLinkClickedDelegate != null && sinkHelper.m_OnConversationContextLinkClickedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes an initial-context-received handler through its own sink helper and cookie.
		/// </summary>
		public void add_OnInitialContextReceived(_IConversationEvents_OnInitialContextReceivedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnInitialContextReceivedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes an initial-context-received handler. The shared count decides whether the
		/// connection point is released.
		/// </summary>
		public void remove_OnInitialContextReceived(_IConversationEvents_OnInitialContextReceivedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnInitialContextReceivedDelegate != null && sinkHelper.m_OnInitialContextReceivedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes an initial-context-sent handler through its own sink helper and cookie.
		/// </summary>
		public void add_OnInitialContextSent(_IConversationEvents_OnInitialContextSentEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnInitialContextSentDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes an initial-context-sent handler. A handler that is not found leaves the
		/// list and the connection untouched.
		/// </summary>
		public void remove_OnInitialContextSent(_IConversationEvents_OnInitialContextSentEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnInitialContextSentDelegate != null && sinkHelper.m_OnInitialContextSentDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a context-data-received handler. Init runs here only if the connection point
		/// is currently null.
		/// </summary>
		public void add_OnContextDataReceived(_IConversationEvents_OnContextDataReceivedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnContextDataReceivedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a context-data-received handler by equality on its delegate field, then
		/// unadvises that helper's cookie.
		/// </summary>
		public void remove_OnContextDataReceived(_IConversationEvents_OnContextDataReceivedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnContextDataReceivedDelegate != null && sinkHelper.m_OnContextDataReceivedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Subscribes a context-data-sent handler, which is the last of the event kinds this
		/// provider wires up.
		/// </summary>
		public void add_OnContextDataSent(_IConversationEvents_OnContextDataSentEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_IConversationEvents_SinkHelper sinkHelper = new _IConversationEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_OnContextDataSentDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}
		
		/// <summary>
		/// Unsubscribes a context-data-sent handler. The last removal of any kind releases the
		/// connection point and resets the list to null.
		/// </summary>
		public void remove_OnContextDataSent(_IConversationEvents_OnContextDataSentEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					
					for (int i = 0; i < cnt; i++)
					{
						_IConversationEvents_SinkHelper sinkHelper =(_IConversationEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnContextDataSentDelegate != null && sinkHelper.m_OnContextDataSentDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (cnt <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Wraps a COM event source. No connection is made until the first add call.
		/// </summary>
		public _IConversationEvents_EventProvider(object objSource)
		{
			// The cast throws InvalidCastException if the object does not implement
			// IConnectionPointContainer, so an unsuitable source fails at construction rather than
			// at the first subscription.
			m_ConnectionPointContainer = (IConnectionPointContainer) objSource;
    }

		public void Dispose()
		{
		  // Looks up the non-public instance Finalize method on the runtime type by reflection and
		  // invokes it, since C# does not allow calling Finalize directly.
		  this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		  // Finalization is suppressed afterwards so the garbage collector does not run the
		  // finalizer a second time for this object.
		  System.GC.SuppressFinalize(this);
		}
  }
  #endregion
}
