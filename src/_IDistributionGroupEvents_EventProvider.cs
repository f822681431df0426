/*
 * Subscribes .NET event handlers to a COM object's distribution-group events through the standard
 * COM connection-point mechanism. The constructor stores the source object as an
 * IConnectionPointContainer. The first add_ call, or the first after every handler has been
 * removed, runs Init to find the connection point and start an empty list of sink helpers. Each
 * add_ call creates one sink helper holding a single delegate, registers it with Advise and keeps
 * it with its cookie. The matching remove_ call finds that helper, calls Unadvise and drops the
 * connection point once the list is empty. Every add and remove runs under a Monitor lock on this
 * instance, so these calls are serialized.
 */
namespace UCCollaborationLib
{

	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;
	using System.Threading;


	/// <summary>
	/// _IDistributionGroupEvents_EventProvider
	/// </summary>
	internal sealed partial class _IDistributionGroupEvents_EventProvider : 
		_IDistributionGroupEvents_Event,
		IDisposable
	{		
		/// <summary>
		/// Source object given to the constructor; it is kept for the provider's lifetime so Init
		/// can look up the connection point again after a full teardown.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per subscription; null before the first add and after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value means no connection is open, and the next add_ call runs Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Must run under the lock and only while m_ConnectionPoint is null, because it replaces
		/// the helper list with a new empty one.
		/// </summary>
		private void Init()
		{
			// Fixed interface identifier of the event interface whose connection point is
			// requested.
			Guid iid = new Guid(new byte[] { 128, 226, 46, 8, 110, 114, 127, 65, 153, 203, 129, 160, 204, 191, 248, 131 });
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call makes a separate subscription, so adding the same handler twice gives two
		/// helpers and two Advise cookies.
		/// </summary>
		public void add_OnNameChanged(_IDistributionGroupEvents_OnNameChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IDistributionGroupEvents_SinkHelper sinkHelper = new _IDistributionGroupEvents_SinkHelper();
				// Advise fills the helper's cookie. The helper is listed only after Advise
				// returns, so if Advise throws, nothing is recorded and the finally block still
				// releases the lock.
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnNameChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes at most one subscription, the first helper whose name-changed delegate equals
		/// the handler. An unknown handler is ignored.
		/// </summary>
		public void remove_OnNameChanged(_IDistributionGroupEvents_OnNameChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// Nothing to remove when no handler was ever added or the last one was already
				// removed.
				if (m_aEventSinkHelpers == null) return;

				// The count is read before RemoveAt changes the list. This is valid because the
				// loop breaks right after its only removal.
				int itemCount = m_aEventSinkHelpers.Count;
				for (int i = 0; i < itemCount; i++)
				{
					_IDistributionGroupEvents_SinkHelper sinkHelper = (_IDistributionGroupEvents_SinkHelper)(m_aEventSinkHelpers[i]);

					// Helpers for other event kinds leave this delegate null and are skipped.
					// Delegate equality compares the target and method.
					if (sinkHelper.m_OnNameChangedDelegate != null && sinkHelper.m_OnNameChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// The cookie from Advise identifies which advisory connection to end.
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// The count before removal is compared with 1. With two subscriptions,
						// removing one leaves the connection open. With one, the connection point
						// is released and both fields are nulled, so the next add runs Init again.
						if (itemCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same pattern as add_OnNameChanged, storing the handler as the helper's contact-added
		/// delegate.
		/// </summary>
		public void add_OnContactAdded(_IDistributionGroupEvents_OnContactAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IDistributionGroupEvents_SinkHelper sinkHelper = new _IDistributionGroupEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnContactAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only on the contact-added delegate and tears down the connection when the last
		/// helper of any kind goes.
		/// </summary>
		public void remove_OnContactAdded(_IDistributionGroupEvents_OnContactAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null) return;

				int itemCount = m_aEventSinkHelpers.Count;
				for (int i = 0; i < itemCount; i++)
				{
					_IDistributionGroupEvents_SinkHelper sinkHelper = (_IDistributionGroupEvents_SinkHelper)(m_aEventSinkHelpers[i]);

					if (sinkHelper.m_OnContactAddedDelegate != null && sinkHelper.m_OnContactAddedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (itemCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same pattern, storing the handler as the contact-removed delegate.
		/// </summary>
		public void add_OnContactRemoved(_IDistributionGroupEvents_OnContactRemovedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IDistributionGroupEvents_SinkHelper sinkHelper = new _IDistributionGroupEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnContactRemovedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only helpers created by add_OnContactRemoved.
		/// </summary>
		public void remove_OnContactRemoved(_IDistributionGroupEvents_OnContactRemovedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null) return;

				int itemCount = m_aEventSinkHelpers.Count;
				for (int i = 0; i < itemCount; i++)
				{
					_IDistributionGroupEvents_SinkHelper sinkHelper = (_IDistributionGroupEvents_SinkHelper)(m_aEventSinkHelpers[i]);

					if (sinkHelper.m_OnContactRemovedDelegate != null && sinkHelper.m_OnContactRemovedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (itemCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same pattern, storing the handler as the expansion-state-changed delegate.
		/// </summary>
		public void add_OnExpansionStateChanged(_IDistributionGroupEvents_OnExpansionStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IDistributionGroupEvents_SinkHelper sinkHelper = new _IDistributionGroupEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnExpansionStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only helpers created by add_OnExpansionStateChanged. Helpers of the other kinds
		/// keep the connection alive.
		/// </summary>
		public void remove_OnExpansionStateChanged(_IDistributionGroupEvents_OnExpansionStateChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null) return;

				int itemCount = m_aEventSinkHelpers.Count;
				for (int i = 0; i < itemCount; i++)
				{
					_IDistributionGroupEvents_SinkHelper sinkHelper = (_IDistributionGroupEvents_SinkHelper)(m_aEventSinkHelpers[i]);

					if (sinkHelper.m_OnExpansionStateChangedDelegate != null && sinkHelper.m_OnExpansionStateChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (itemCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same pattern, storing the handler as the nested-group-added delegate.
		/// </summary>
		public void add_OnNestedGroupAdded(_IDistributionGroupEvents_OnNestedGroupAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IDistributionGroupEvents_SinkHelper sinkHelper = new _IDistributionGroupEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnNestedGroupAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only helpers created by add_OnNestedGroupAdded.
		/// </summary>
		public void remove_OnNestedGroupAdded(_IDistributionGroupEvents_OnNestedGroupAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null) return;

				int itemCount = m_aEventSinkHelpers.Count;
				for (int i = 0; i < itemCount; i++)
				{
					_IDistributionGroupEvents_SinkHelper sinkHelper = (_IDistributionGroupEvents_SinkHelper)(m_aEventSinkHelpers[i]);

					if (sinkHelper.m_OnNestedGroupAddedDelegate != null && sinkHelper.m_OnNestedGroupAddedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (itemCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same pattern, storing the handler as the nested-group-removed delegate.
		/// </summary>
		public void add_OnNestedGroupRemoved(_IDistributionGroupEvents_OnNestedGroupRemovedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IDistributionGroupEvents_SinkHelper sinkHelper = new _IDistributionGroupEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnNestedGroupRemovedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only helpers created by add_OnNestedGroupRemoved.
		/// </summary>
		public void remove_OnNestedGroupRemoved(_IDistributionGroupEvents_OnNestedGroupRemovedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null) return;

				int itemCount = m_aEventSinkHelpers.Count;
				for (int i = 0; i < itemCount; i++)
				{
					_IDistributionGroupEvents_SinkHelper sinkHelper = (_IDistributionGroupEvents_SinkHelper)(m_aEventSinkHelpers[i]);

					if (sinkHelper.m_OnNestedGroupRemovedDelegate != null && sinkHelper.m_OnNestedGroupRemovedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (itemCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same pattern, storing the handler as the description-changed delegate.
		/// </summary>
		public void add_OnDescriptionChanged(_IDistributionGroupEvents_OnDescriptionChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IDistributionGroupEvents_SinkHelper sinkHelper = new _IDistributionGroupEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OnDescriptionChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only helpers created by add_OnDescriptionChanged. Removing the last helper of
		/// any kind releases the shared connection point.
		/// </summary>
		public void remove_OnDescriptionChanged(_IDistributionGroupEvents_OnDescriptionChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers == null) return;

				int itemCount = m_aEventSinkHelpers.Count;
				for (int i = 0; i < itemCount; i++)
				{
					_IDistributionGroupEvents_SinkHelper sinkHelper = (_IDistributionGroupEvents_SinkHelper)(m_aEventSinkHelpers[i]);

					if (sinkHelper.m_OnDescriptionChangedDelegate != null && sinkHelper.m_OnDescriptionChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (itemCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}


		/// <summary>
		/// No connection is opened here. The cast throws InvalidCastException if the object does
		/// not implement IConnectionPointContainer.
		/// </summary>
		public _IDistributionGroupEvents_EventProvider(Object pConnectionPointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)pConnectionPointContainer;
		}



        /// <summary>
        /// Calls Finalize directly and then tells the garbage collector not to run the finalizer
        /// again for this instance.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
	}
}
