/*
 * Routes contact-manager COM events to three .NET events through one connection point. Init finds
 * the connection point when the first handler is added, and it is released when the last handler
 * is removed. Each handler has its own sink helper, and the cookie from Advise is kept so remove
 * can call Unadvise. All adds and removes lock the instance.
 */
#pragma warning disable 1591

namespace UCCollaborationLib
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	internal sealed partial class _IContactManagerEvents_EventProvider : _IContactManagerEvents_Event, IDisposable
	{
		/// <summary>
		/// Cast from the constructor argument and used only by Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sinks for all three events; null whenever the connection point is null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			// The interface id is passed to FindConnectionPoint, and the list is created right
			// after so adds can append to it.
			Guid iid = new Guid(new byte[] {
				0xE2, 0x6E, 0xD8, 0x50, 0x8F, 0x28, 0xF5, 0x44, 
				0x81, 0x44, 0x69, 0xF6, 0xE3, 0xB2, 0x4B, 0x90});
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event UCCollaborationLib._IContactManagerEvents_OnGroupAddedEventHandler OnGroupAdded
		{
			add
			{
				// Shares one lock with every other accessor on this instance.
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IContactManagerEvents_SinkHelper EventSink = new _IContactManagerEvents_SinkHelper();
					int cookie;
					// The sink is listed only after Advise succeeds, so every listed sink holds a
					// cookie.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					// Each sink carries one event's delegate; its other delegate fields stay null
					// and fail the null checks in remove.
					EventSink.m_OnGroupAddedDelegate = value;

					m_aEventSinkHelpers.Add(EventSink);
				}
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					// The count is taken before RemoveAt, so a value of 1 means this removal
					// empties the list.
					int helperCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < helperCount; i++)
					{
						_IContactManagerEvents_SinkHelper EventSink = (_IContactManagerEvents_SinkHelper)m_aEventSinkHelpers[i];

						// Matches by delegate equality and removes only the first equal handler
						// per call.
						if ((EventSink.m_OnGroupAddedDelegate != null) && (EventSink.m_OnGroupAddedDelegate.Equals(value)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

							if (helperCount == 1)
							{
								// After the last Unadvise the connection point is released, so a
								// later add looks it up again through Init.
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

		public event UCCollaborationLib._IContactManagerEvents_OnGroupRemovedEventHandler OnGroupRemoved
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IContactManagerEvents_SinkHelper EventSink = new _IContactManagerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnGroupRemovedDelegate = value;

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
						_IContactManagerEvents_SinkHelper EventSink = (_IContactManagerEvents_SinkHelper)m_aEventSinkHelpers[i];

						if ((EventSink.m_OnGroupRemovedDelegate != null) && (EventSink.m_OnGroupRemovedDelegate.Equals(value)))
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

		public event UCCollaborationLib._IContactManagerEvents_OnSearchProviderStateChangedEventHandler OnSearchProviderStateChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						Init();

					// Create a new sink
					_IContactManagerEvents_SinkHelper EventSink = new _IContactManagerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_OnSearchProviderStateChangedDelegate = value;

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
						_IContactManagerEvents_SinkHelper EventSink = (_IContactManagerEvents_SinkHelper)m_aEventSinkHelpers[i];

						if ((EventSink.m_OnSearchProviderStateChangedDelegate != null) && (EventSink.m_OnSearchProviderStateChangedDelegate.Equals(value)))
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
		/// Keeps the container without calling it; FindConnectionPoint runs only when a handler is
		/// added.
		/// </summary>
		public _IContactManagerEvents_EventProvider(object RCWConnPtContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnPtContainer; 
		}

		public void Dispose()
		{
			// Runs Finalize by reflection, then SuppressFinalize keeps the collector from calling
			// it again.
			GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
