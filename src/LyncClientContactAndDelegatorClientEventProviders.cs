namespace UCCollaborationLib {
  internal sealed partial class _ILyncClientEvents_EventProvider : _ILyncClientEvents_Event, System.IDisposable {
    // Cache the connection point container
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    
    // EventSink helper list
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    // Actual connection point to _ILyncClientEvents
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    /// <summary>
    /// Init runs only while m_ConnectionPoint is null, under the lock held by the add method that
    /// calls it.
    /// </summary>
    private void Init() {
      // Get the connection point object out of a connectionpointcontainer object.
      // This is the IID of the events interface whose connection point is requested from the
      // container.
      System.Guid MyIID = new System.Guid(new byte[] { 50, 231, 58, 149, 58, 245, 22, 65, 172, 27, 3, 33, 179, 251, 61, 186 });
      // If the source does not expose this events interface, this call throws. The exception
      // leaves the add call before any helper is created.
      m_ConnectionPointContainer.FindConnectionPoint(ref MyIID, out m_ConnectionPoint);
      
      // Create internal list which stores EventSink helper classes
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    // Subscribe and unsubscribe methods for OnStateChanged
    public void add_OnStateChanged(_ILyncClientEvents_OnStateChangedEventHandler handler) {
      // Every add and remove method of this provider locks the same instance. The helper list and
      // the connection point are therefore changed by only one thread at a time.
      System.Threading.Monitor.Enter(this);
      try {
        // The connection point is fetched lazily on the first subscription. It is fetched again
        // after the last unsubscription has released it. Init also creates a fresh helper list, so
        // both fields are set together.
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _ILyncClientEvents_SinkHelper helper = new _ILyncClientEvents_SinkHelper();
        int cookie = 0;
        // Each handler gets its own sink and its own Advise call. The source therefore holds one
        // connection per subscribed handler, even when several are for the same event. If Advise
        // throws, the helper never reaches the list, so there is nothing to undo.
        m_ConnectionPoint.Advise(helper, out cookie);
        // The cookie names this exact connection, and Unadvise accepts only this value to
        // disconnect it.
        helper.m_dwCookie = cookie;
        // Until this assignment runs, the helper holds no delegate for this event.
        helper.m_OnStateChangedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        // Exiting in finally releases the lock even when Init or Advise throws.
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnStateChanged(_ILyncClientEvents_OnStateChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        // The list is null before the first subscription and after the last one. Removing a
        // handler then, or removing one that was never added, does nothing.
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _ILyncClientEvents_SinkHelper helper = (_ILyncClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            // Each helper carries a single delegate, and its slots for the other events stay null,
            // so the null test skips helpers made for other events. Delegate Equals compares
            // target and method, so a different delegate instance wrapping the same method still
            // matches.
            if (helper.m_OnStateChangedDelegate != null && helper.m_OnStateChangedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // nCount was read before RemoveAt, so a value of 1 here means the list has just
              // become empty. The connection point is released and both fields are cleared, so the
              // next add call runs Init again and reconnects. For example, with one subscribed
              // handler nCount is 1 and the count after removal is 0.
              if (nCount <= 1) {
                // ReleaseComObject drops the runtime wrapper's reference to the connection point,
                // so the field must not be used after this; it is nulled next.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stopping after the first match is required. RemoveAt shifted the later entries
              // down and nCount is now stale, so continuing would index past the end. It also
              // means a handler added twice must be removed twice.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnNotificationReceived(_ILyncClientEvents_OnNotificationReceivedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _ILyncClientEvents_SinkHelper helper = new _ILyncClientEvents_SinkHelper();
        int cookie = 0;
        // This is a separate connection for this handler; its cookie is kept for Unadvise.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnNotificationReceivedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnNotificationReceived(_ILyncClientEvents_OnNotificationReceivedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _ILyncClientEvents_SinkHelper helper = (_ILyncClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            // Only helpers created for notification handlers have this slot set, and Equals
            // matches by target and method.
            if (helper.m_OnNotificationReceivedDelegate != null && helper.m_OnNotificationReceivedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // As in remove_OnStateChanged, a count of 1 taken before removal means the list is
              // now empty, so the connection is released and later adds reconnect through Init.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops at the first match, because the indices shifted after RemoveAt; a duplicate
              // subscription needs a second remove.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnCredentialRequested(_ILyncClientEvents_OnCredentialRequestedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _ILyncClientEvents_SinkHelper helper = new _ILyncClientEvents_SinkHelper();
        int cookie = 0;
        // This is a separate connection for this handler; if it throws, the list is left
        // unchanged.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnCredentialRequestedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnCredentialRequested(_ILyncClientEvents_OnCredentialRequestedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _ILyncClientEvents_SinkHelper helper = (_ILyncClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnCredentialRequestedDelegate != null && helper.m_OnCredentialRequestedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // The list is empty now that its single entry is gone, so the connection point is
              // released and the fields cleared.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one removal, since the loop bound is stale once an entry is removed.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnSignInDelayed(_ILyncClientEvents_OnSignInDelayedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _ILyncClientEvents_SinkHelper helper = new _ILyncClientEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnSignInDelayedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnSignInDelayed(_ILyncClientEvents_OnSignInDelayedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _ILyncClientEvents_SinkHelper helper = (_ILyncClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnSignInDelayedDelegate != null && helper.m_OnSignInDelayedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // The list is empty now that its single entry is gone, so the connection point is
              // released and the fields cleared.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one removal, since the loop bound is stale once an entry is removed.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnCapabilitiesChanged(_ILyncClientEvents_OnCapabilitiesChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _ILyncClientEvents_SinkHelper helper = new _ILyncClientEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnCapabilitiesChangedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnCapabilitiesChanged(_ILyncClientEvents_OnCapabilitiesChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _ILyncClientEvents_SinkHelper helper = (_ILyncClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnCapabilitiesChangedDelegate != null && helper.m_OnCapabilitiesChangedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // The list is empty now that its single entry is gone, so the connection point is
              // released and the fields cleared.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one removal, since the loop bound is stale once an entry is removed.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnDelegatorClientAdded(_ILyncClientEvents_OnDelegatorClientAddedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _ILyncClientEvents_SinkHelper helper = new _ILyncClientEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnDelegatorClientAddedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnDelegatorClientAdded(_ILyncClientEvents_OnDelegatorClientAddedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _ILyncClientEvents_SinkHelper helper = (_ILyncClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnDelegatorClientAddedDelegate != null && helper.m_OnDelegatorClientAddedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // The list is empty now that its single entry is gone, so the connection point is
              // released and the fields cleared.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one removal, since the loop bound is stale once an entry is removed.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnDelegatorClientRemoved(_ILyncClientEvents_OnDelegatorClientRemovedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _ILyncClientEvents_SinkHelper helper = new _ILyncClientEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnDelegatorClientRemovedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnDelegatorClientRemoved(_ILyncClientEvents_OnDelegatorClientRemovedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _ILyncClientEvents_SinkHelper helper = (_ILyncClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnDelegatorClientRemovedDelegate != null && helper.m_OnDelegatorClientRemovedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // The list is empty now that its single entry is gone, so the connection point is
              // released and the fields cleared.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one removal, since the loop bound is stale once an entry is removed.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    /// <summary>
    /// The cast throws InvalidCastException if the source is not a connection point container.
    /// Nothing is connected here; that waits for the first add call.
    /// </summary>
    public _ILyncClientEvents_EventProvider(object objSource) {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objSource;
    }
    
    /// <summary>
    /// This calls Finalize directly, then suppresses finalization so the GC does not run it a
    /// second time.
    /// </summary>
    public void Dispose() {
      Finalize();
      System.GC.SuppressFinalize(this);
    }
  }
  
  internal sealed partial class _IContactEvents_EventProvider : _IContactEvents_Event, System.IDisposable {
    // Cache the connection point container
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    
    // EventSink helper list
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    // Actual connection point to _IContactEvents
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    private void Init() {
      // Get the connection point object out of a connectionpointcontainer object.
      // This is the IID of the contact events interface; if the source lacks this connection
      // point, the first add call throws.
      System.Guid MyIID = new System.Guid(new byte[] { 195, 236, 198, 177, 167, 30, 93, 73, 147, 55, 2, 254, 79, 183, 35, 240 });
      m_ConnectionPointContainer.FindConnectionPoint(ref MyIID, out m_ConnectionPoint);
      
      // Create internal list which stores EventSink helper classes
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    // Subscribe and unsubscribe methods for OnContactInformationChanged
    public void add_OnContactInformationChanged(_IContactEvents_OnContactInformationChangedEventHandler handler) {
      // This lock guards the helper list and connection point shared by all three contact events.
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _IContactEvents_SinkHelper helper = new _IContactEvents_SinkHelper();
        int cookie = 0;
        // This is one connection per handler; the cookie is what Unadvise needs later.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnContactInformationChangedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnContactInformationChanged(_IContactEvents_OnContactInformationChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _IContactEvents_SinkHelper helper = (_IContactEvents_SinkHelper) m_aEventSinkHelpers[index];
            // The null test skips helpers made for the other two contact events.
            if (helper.m_OnContactInformationChangedDelegate != null && helper.m_OnContactInformationChangedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // nCount was read before removal, so 1 means the list is now empty. The connection
              // point is released and the fields cleared, and the next add reconnects.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops at the first match, because RemoveAt shifted entries and nCount is stale.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnSettingChanged(_IContactEvents_OnSettingChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _IContactEvents_SinkHelper helper = new _IContactEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnSettingChangedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnSettingChanged(_IContactEvents_OnSettingChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _IContactEvents_SinkHelper helper = (_IContactEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnSettingChangedDelegate != null && helper.m_OnSettingChangedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // The list is empty now that its single entry is gone, so the connection point is
              // released and the fields cleared.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one removal, since the loop bound is stale once an entry is removed.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void add_OnUriChanged(_IContactEvents_OnUriChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _IContactEvents_SinkHelper helper = new _IContactEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnUriChangedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnUriChanged(_IContactEvents_OnUriChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _IContactEvents_SinkHelper helper = (_IContactEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnUriChangedDelegate != null && helper.m_OnUriChangedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // The list is empty now that its single entry is gone, so the connection point is
              // released and the fields cleared.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one removal, since the loop bound is stale once an entry is removed.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public _IContactEvents_EventProvider(object objSource) {
      // The cast throws InvalidCastException for a source that is not a connection point
      // container.
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objSource;
    }
    
    /// <summary>
    /// This runs Finalize, then suppresses finalization so it does not run twice.
    /// </summary>
    public void Dispose() {
      Finalize();
      System.GC.SuppressFinalize(this);
    }
  }
  
  internal sealed partial class _IDelegatorClientEvents_EventProvider : _IDelegatorClientEvents_Event, System.IDisposable {
    // Cache the connection point container
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    
    // EventSink helper list
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    // Actual connection point to _IDelegatorClientEvents
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    private void Init() {
      // Get the connection point object out of a connectionpointcontainer object.
      // This is the IID of the delegator client events interface requested from the container.
      System.Guid MyIID = new System.Guid(new byte[] { 155, 235, 169, 146, 238, 133, 78, 68, 163, 2, 0, 195, 201, 69, 186, 164 });
      m_ConnectionPointContainer.FindConnectionPoint(ref MyIID, out m_ConnectionPoint);
      
      // Create internal list which stores EventSink helper classes
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    // Subscribe and unsubscribe methods for OnStateChanged
    public void add_OnStateChanged(_IDelegatorClientEvents_OnStateChangedEventHandler handler) {
      // This lock serialises changes to the helper list and the connection point.
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) {
          Init();
        }
        
        // Create new event sink helper to contain the new event handler.
        // The Advise will connect the Event Sink and the Event Source
        _IDelegatorClientEvents_SinkHelper helper = new _IDelegatorClientEvents_SinkHelper();
        int cookie = 0;
        // This is one connection per handler, so adding the same handler twice creates two
        // connections.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_OnStateChangedDelegate = handler;
        
        // Remember the event sink helper so we can
        // remove the connection in the remove method
        m_aEventSinkHelpers.Add(helper);
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public void remove_OnStateChanged(_IDelegatorClientEvents_OnStateChangedEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Search the helpers list looking for one that has an handler which
          // corresponds to the handler that has been passed in.
          int nCount = m_aEventSinkHelpers.Count;
          int index = 0;
          for (; index < nCount; index++) {
            _IDelegatorClientEvents_SinkHelper helper = (_IDelegatorClientEvents_SinkHelper) m_aEventSinkHelpers[index];
            if (helper.m_OnStateChangedDelegate != null && helper.m_OnStateChangedDelegate.Equals(handler)) {
              // Remove the helper from the list.
              m_aEventSinkHelpers.RemoveAt(index);
              
              // Unadvise the corresponding sink
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
              // nCount was read before removal, so 1 means the list is now empty. The connection
              // is released, and a later add calls Init again.
              if (nCount <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops at the first match, because the indices shifted and nCount is stale.
              break;
            }
          }
        }
      } finally {
        System.Threading.Monitor.Exit(this);
      }
    }
    
    public _IDelegatorClientEvents_EventProvider(object objSource) {
      // The cast throws InvalidCastException for a source that is not a connection point
      // container.
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objSource;
    }
    
    /// <summary>
    /// This runs Finalize, then suppresses finalization so it does not run twice.
    /// </summary>
    public void Dispose() {
      Finalize();
      System.GC.SuppressFinalize(this);
    }
  }
}
