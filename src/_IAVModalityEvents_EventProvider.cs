/*
 * Connects COM connection-point events to five .NET events. The constructor keeps the source
 * object as a connection point container, and the first handler added looks up the event
 * interface's connection point. Each added handler gets its own sink helper, registered with
 * Advise and kept in a shared list with its cookie. Removing a handler finds its sink and calls
 * Unadvise, and once the last sink is gone the connection point is released. Every add and remove
 * locks the instance.
 */
#pragma warning disable 1591

namespace UCCollaborationLib
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	internal sealed partial class _IAVModalityEvents_EventProvider : _IAVModalityEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor; Init asks it for the connection point whenever a handler is
		/// added while the connection point is null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per added handler, across all five events, in add order; null before the
		/// first add and after the last sink is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Add tests this field and remove tests the list; Init sets both and the last removal
		/// clears both.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface given by these bytes and starts an
		/// empty sink list; called only under the lock from an add accessor.
		/// </summary>
		private void Init()
		{
			Guid iid = new Guid(new byte[] {
				0xB9, 0xFD, 0xD2, 0xAC, 0xED, 0x98, 0x83, 0x42, 
				0xAA, 0xE8, 0x3C, 0xD9, 0x89, 0xEB, 0xD9, 0xAE});
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event UCCollaborationLib._IAVModalityEvents_OnModalityStateChangedEventHandler OnModalityStateChanged
		{
			add
			{
				// Locking the instance serializes adds and removes, so two threads cannot both run
				// Init or change the list at once.
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IAVModalityEvents_SinkHelper EventSink = new _IAVModalityEvents_SinkHelper();
					int cookie;
					// Advise returns the cookie that Unadvise needs later; if it throws, the sink
					// is never listed.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					// Only this event's delegate is set on the sink, so removes for other events
					// never match it; adding the same handler twice makes two sinks and two
					// advisories.
					EventSink.m_OnModalityStateChangedDelegate = value;

					m_aEventSinkHelpers.Add(EventSink);
				}
			}

			remove
			{
				lock (this)
				{
					// A remove before any add, or after the last sink was released, does nothing.
					if (m_aEventSinkHelpers == null)
						return;

					// The count is read before removal: with one sink it is 1, so the matching
					// removal releases the connection point, while with two sinks it is 2 and the
					// connection point stays.
					int helperCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < helperCount; i++)
					{
						_IAVModalityEvents_SinkHelper EventSink = (_IAVModalityEvents_SinkHelper)m_aEventSinkHelpers[i];

						// Matches the first sink holding an equal delegate; if none matches,
						// nothing changes.
						if ((EventSink.m_OnModalityStateChangedDelegate != null) && (EventSink.m_OnModalityStateChangedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							// A count of 1 means the list is now empty, so both fields are nulled
							// and the next add runs Init again.
							if (helperCount == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							// Stops after one removal because the list has shrunk below the saved
							// bound; a handler added twice needs two removes.
							break;
						}
					}
				}
			}
		}

		public event UCCollaborationLib._IAVModalityEvents_OnAVModalityPropertyChangedEventHandler OnAVModalityPropertyChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IAVModalityEvents_SinkHelper EventSink = new _IAVModalityEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnAVModalityPropertyChangedDelegate = value;

					m_aEventSinkHelpers.Add(EventSink);
				}
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int helperCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < helperCount; i++)
					{
						_IAVModalityEvents_SinkHelper EventSink = (_IAVModalityEvents_SinkHelper)m_aEventSinkHelpers[i];

						if ((EventSink.m_OnAVModalityPropertyChangedDelegate != null) && (EventSink.m_OnAVModalityPropertyChangedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (helperCount == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
		}

		public event UCCollaborationLib._IAVModalityEvents_OnIsContributingChangedEventHandler OnIsContributingChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IAVModalityEvents_SinkHelper EventSink = new _IAVModalityEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnIsContributingChangedDelegate = value;

					m_aEventSinkHelpers.Add(EventSink);
				}
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int helperCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < helperCount; i++)
					{
						_IAVModalityEvents_SinkHelper EventSink = (_IAVModalityEvents_SinkHelper)m_aEventSinkHelpers[i];

						if ((EventSink.m_OnIsContributingChangedDelegate != null) && (EventSink.m_OnIsContributingChangedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (helperCount == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
		}

		public event UCCollaborationLib._IAVModalityEvents_OnStreamStateChangedEventHandler OnStreamStateChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IAVModalityEvents_SinkHelper EventSink = new _IAVModalityEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnStreamStateChangedDelegate = value;

					m_aEventSinkHelpers.Add(EventSink);
				}
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int helperCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < helperCount; i++)
					{
						_IAVModalityEvents_SinkHelper EventSink = (_IAVModalityEvents_SinkHelper)m_aEventSinkHelpers[i];

						if ((EventSink.m_OnStreamStateChangedDelegate != null) && (EventSink.m_OnStreamStateChangedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (helperCount == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
		}

		public event UCCollaborationLib._IAVModalityEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IAVModalityEvents_SinkHelper EventSink = new _IAVModalityEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnActionAvailabilityChangedDelegate = value;

					m_aEventSinkHelpers.Add(EventSink);
				}
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int helperCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < helperCount; i++)
					{
						_IAVModalityEvents_SinkHelper EventSink = (_IAVModalityEvents_SinkHelper)m_aEventSinkHelpers[i];

						if ((EventSink.m_OnActionAvailabilityChangedDelegate != null) && (EventSink.m_OnActionAvailabilityChangedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (helperCount == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
		/// The argument must implement IConnectionPointContainer or the cast throws; nothing is
		/// advised until a handler is added.
		/// </summary>
		public _IAVModalityEvents_EventProvider(object RCWConnPtContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnPtContainer; 
		}

		public void Dispose()
		{
			// Invokes the non-public instance method named Finalize by reflection, then suppresses
			// finalization so the collector does not run it again.
			GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
