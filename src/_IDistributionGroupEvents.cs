/*
 * Completes the _IDistributionGroupEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IDistributionGroupEvents_EventProvider, one
 * delegate per event, the sink helper that the provider advises for each handler, and the part of
 * the provider that lets its add/remove pairs serve the event interface and that releases it.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The outgoing interface; its GUID is the one the provider asks the container for.
    /// </summary>
    [ComImport, Guid("082EE280-726E-417F-99CB-81A0CCBFF883"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDistributionGroupEvents
    {
        /// <summary>
        /// The client raises these through IDispatch::Invoke by dispatch ID, not by slot order, so
        /// each DispId must stay equal to the number the source uses; swapping 1 and 2 would send
        /// name changes to OnContactAdded.
        /// </summary>
        [DispId(1)]
        void OnNameChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.BStr)] string _oldName, [In, MarshalAs(UnmanagedType.BStr)] string _newName);
        [DispId(2)]
        void OnContactAdded([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(3)]
        void OnContactRemoved([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        /// <summary>
        /// _isExpanded has no MarshalAs, so the default COM interop form for a bool parameter,
        /// VARIANT_BOOL, applies, and the handler sees plain true or false.
        /// </summary>
        [DispId(4)]
        void OnExpansionStateChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In] bool _isExpanded);
        /// <summary>
        /// OnNestedGroupAdded and OnNestedGroupRemoved share one parameter list, so only DispId 5
        /// or 6 tells the two calls apart.
        /// </summary>
        [DispId(5)]
        void OnNestedGroupAdded([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Group _nestedGroup);
        [DispId(6)]
        void OnNestedGroupRemoved([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Group _nestedGroup);
        /// <summary>
        /// Unlike OnNameChanged, this member carries one string instead of an old and new pair, so
        /// its delegate takes two parameters.
        /// </summary>
        [DispId(7)]
        void OnDescriptionChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.BStr)] string _description);
    }

    /// <summary>
    /// ComEventInterface links this event interface to the source interface above and to the
    /// provider class, which the runtime uses to implement these events when code casts a COM
    /// object to this interface and subscribes.
    /// </summary>
    [ComEventInterface(typeof(_IDistributionGroupEvents), typeof(_IDistributionGroupEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IDistributionGroupEvents_Event
    {
        event _IDistributionGroupEvents_OnNameChangedEventHandler OnNameChanged;
        event _IDistributionGroupEvents_OnContactAddedEventHandler OnContactAdded;
        event _IDistributionGroupEvents_OnContactRemovedEventHandler OnContactRemoved;
        event _IDistributionGroupEvents_OnExpansionStateChangedEventHandler OnExpansionStateChanged;
        event _IDistributionGroupEvents_OnNestedGroupAddedEventHandler OnNestedGroupAdded;
        event _IDistributionGroupEvents_OnNestedGroupRemovedEventHandler OnNestedGroupRemoved;
        event _IDistributionGroupEvents_OnDescriptionChangedEventHandler OnDescriptionChanged;
    }

    [ComVisible(false)]
    public delegate void _IDistributionGroupEvents_OnNameChangedEventHandler(Group _source, string _oldName, string _newName);

    [ComVisible(false)]
    public delegate void _IDistributionGroupEvents_OnContactAddedEventHandler(Group _source, Contact _contact);

    [ComVisible(false)]
    public delegate void _IDistributionGroupEvents_OnContactRemovedEventHandler(Group _source, Contact _contact);

    [ComVisible(false)]
    public delegate void _IDistributionGroupEvents_OnExpansionStateChangedEventHandler(Group _source, bool _isExpanded);

    [ComVisible(false)]
    public delegate void _IDistributionGroupEvents_OnNestedGroupAddedEventHandler(Group _source, Group _nestedGroup);

    [ComVisible(false)]
    public delegate void _IDistributionGroupEvents_OnNestedGroupRemovedEventHandler(Group _source, Group _nestedGroup);

    [ComVisible(false)]
    public delegate void _IDistributionGroupEvents_OnDescriptionChangedEventHandler(Group _source, string _description);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDistributionGroupEvents_SinkHelper : _IDistributionGroupEvents
    {
        /// <summary>
        /// Cookie this helper was advised under; Finalize hands it back to Unadvise, so it must
        /// hold the value the connection point returned for this exact helper, or a different sink
        /// would be detached.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Public fields, read by the sink methods below on every callback; a helper whose seven
        /// fields are all null accepts every call and does nothing.
        /// </summary>
        public _IDistributionGroupEvents_OnNameChangedEventHandler m_OnNameChangedDelegate;
        public _IDistributionGroupEvents_OnContactAddedEventHandler m_OnContactAddedDelegate;
        public _IDistributionGroupEvents_OnContactRemovedEventHandler m_OnContactRemovedDelegate;
        public _IDistributionGroupEvents_OnExpansionStateChangedEventHandler m_OnExpansionStateChangedDelegate;
        public _IDistributionGroupEvents_OnNestedGroupAddedEventHandler m_OnNestedGroupAddedDelegate;
        public _IDistributionGroupEvents_OnNestedGroupRemovedEventHandler m_OnNestedGroupRemovedDelegate;
        public _IDistributionGroupEvents_OnDescriptionChangedEventHandler m_OnDescriptionChangedDelegate;

        /// <summary>
        /// Internal constructor, so code outside this assembly cannot create a helper.
        /// </summary>
        internal _IDistributionGroupEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Each sink method is what the client's Invoke reaches for the matching DispId; it passes
        /// the arguments on unchanged to the stored delegate, which may itself be a multicast
        /// chain.
        /// </summary>
        public void OnNameChanged(Group _source, string _oldName, string _newName)
        {
            if (m_OnNameChangedDelegate != null)
                m_OnNameChangedDelegate(_source, _oldName, _newName);
        }

        public void OnContactAdded(Group _source, Contact _contact)
        {
            if (m_OnContactAddedDelegate != null)
                m_OnContactAddedDelegate(_source, _contact);
        }

        public void OnContactRemoved(Group _source, Contact _contact)
        {
            if (m_OnContactRemovedDelegate != null)
                m_OnContactRemovedDelegate(_source, _contact);
        }

        /// <summary>
        /// Example: with only m_OnExpansionStateChangedDelegate set, a DispId 4 call with
        /// _isExpanded true runs that handler once, while a DispId 7 call on the same helper
        /// returns without effect.
        /// </summary>
        public void OnExpansionStateChanged(Group _source, bool _isExpanded)
        {
            if (m_OnExpansionStateChangedDelegate != null)
                m_OnExpansionStateChangedDelegate(_source, _isExpanded);
        }

        public void OnNestedGroupAdded(Group _source, Group _nestedGroup)
        {
            if (m_OnNestedGroupAddedDelegate != null)
                m_OnNestedGroupAddedDelegate(_source, _nestedGroup);
        }

        public void OnNestedGroupRemoved(Group _source, Group _nestedGroup)
        {
            if (m_OnNestedGroupRemovedDelegate != null)
                m_OnNestedGroupRemovedDelegate(_source, _nestedGroup);
        }

        public void OnDescriptionChanged(Group _source, string _description)
        {
            if (m_OnDescriptionChangedDelegate != null)
                m_OnDescriptionChangedDelegate(_source, _description);
        }
    }

    internal sealed partial class _IDistributionGroupEvents_EventProvider
    {
        /// <summary>
        /// Explicit interface implementation: these events are reachable only through a
        /// _IDistributionGroupEvents_Event reference, and += or -= there runs add or remove, which
        /// pass the delegate straight to add_OnNameChanged or remove_OnNameChanged.
        /// </summary>
        event _IDistributionGroupEvents_OnNameChangedEventHandler _IDistributionGroupEvents_Event.OnNameChanged
        {
            add { add_OnNameChanged(value); }
            remove { remove_OnNameChanged(value); }
        }

        event _IDistributionGroupEvents_OnContactAddedEventHandler _IDistributionGroupEvents_Event.OnContactAdded
        {
            add { add_OnContactAdded(value); }
            remove { remove_OnContactAdded(value); }
        }

        event _IDistributionGroupEvents_OnContactRemovedEventHandler _IDistributionGroupEvents_Event.OnContactRemoved
        {
            add { add_OnContactRemoved(value); }
            remove { remove_OnContactRemoved(value); }
        }

        /// <summary>
        /// The accessor passes nothing but the delegate value, so -= must be given the same
        /// delegate that += was given for remove_OnExpansionStateChanged to receive it.
        /// </summary>
        event _IDistributionGroupEvents_OnExpansionStateChangedEventHandler _IDistributionGroupEvents_Event.OnExpansionStateChanged
        {
            add { add_OnExpansionStateChanged(value); }
            remove { remove_OnExpansionStateChanged(value); }
        }

        event _IDistributionGroupEvents_OnNestedGroupAddedEventHandler _IDistributionGroupEvents_Event.OnNestedGroupAdded
        {
            add { add_OnNestedGroupAdded(value); }
            remove { remove_OnNestedGroupAdded(value); }
        }

        event _IDistributionGroupEvents_OnNestedGroupRemovedEventHandler _IDistributionGroupEvents_Event.OnNestedGroupRemoved
        {
            add { add_OnNestedGroupRemoved(value); }
            remove { remove_OnNestedGroupRemoved(value); }
        }

        event _IDistributionGroupEvents_OnDescriptionChangedEventHandler _IDistributionGroupEvents_Event.OnDescriptionChanged
        {
            add { add_OnDescriptionChanged(value); }
            remove { remove_OnDescriptionChanged(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still listed and releases the connection point,
        /// as the last remove does.
        /// </summary>
        private void Finalize()
        {
            // Locking the provider instance makes any other code that locks this same object wait
            // until every sink is detached and both fields are cleared.
            lock (this)
            {
                // A null connection point means the release has already run, so a second Dispose
                // returns here and touches nothing.
                if (m_ConnectionPoint == null)
                    return;
                // Each listed helper is unadvised with its own cookie; with three handlers hooked,
                // three Unadvise calls go out before the single release.
                foreach (_IDistributionGroupEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // The release comes after the loop because Unadvise calls through
                // m_ConnectionPoint; releasing first would make those calls fail.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing the field is what lets the null check above stop a repeat run.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
