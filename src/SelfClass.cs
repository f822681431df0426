/*
 * Exposes the signed-in user's own record through COM. It publishes contact information, creates,
 * sets, reads and removes phone entries keyed by ContactEndpointType, lists publishable custom
 * availability states, and reads internal settings. The write methods return an
 * AsynchronousOperation and take an optional callback plus caller state, while the getters return
 * their value directly. CanSetPhone lets a caller check an endpoint type before SetPhone,
 * SetPhones or RemovePhone. All members are externs forwarded to the client's object by dispatch
 * identifier.
 */
namespace UCCollaborationLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("CDCF9CAF-EC72-4EC4-A7CA-05CBDDA1959D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UCCollaborationLib._ISelfEvents\0\0")]
    [ComImport()]
    public class SelfClass : ISelf, Self, _ISelfEvents_Event {
        
        /// <summary>
        /// The item types and the item values are passed as two separate arrays. The values are
        /// typed object, so each one crosses as a VARIANT whatever its runtime type.
        /// </summary>
        [DispId(0x60020000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation PublishContactInformation([In] PublishableContactInformationType[] _publishablePresenceItemTypes, [In] object[] _publishablePresenceItemValues, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _selfCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Returns a Phone object synchronously, which can then be collected into the array passed
        /// to SetPhones. If _toBePublished is omitted it is false.
        /// </summary>
        [DispId(0x60020002)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Phone CreatePhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType, [In, MarshalAs(UnmanagedType.BStr)] string _phoneUri, [In, Optional, DefaultParameterValue(false)] bool _toBePublished);
        
        /// <summary>
        /// This check involves no callback or operation object and only reports a boolean for the
        /// given endpoint type.
        /// </summary>
        [DispId(0x60020003)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CanSetPhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType);
        
        /// <summary>
        /// The whole array of Phone interface pointers is handed over in one call, and the result
        /// is tracked through the returned operation.
        /// </summary>
        [DispId(0x60020005)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation SetPhones([In] Phone[] _phones, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _selfCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// An omitted locale identifier is sent as 0.
        /// </summary>
        [DispId(0x60020006)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern CustomAvailabilityState[] GetPublishableCustomAvailabilityStates([In, Optional, DefaultParameterValue(0)] int _localeId);
        
        /// <summary>
        /// Sets a single phone by type and URI. The publish flag and the callback defaults match
        /// CreatePhone and SetPhones.
        /// </summary>
        [DispId(0x6002000A)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation SetPhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType, [In, MarshalAs(UnmanagedType.BStr)] string _phoneUri, [In, Optional, DefaultParameterValue(false)] bool _toBePublished, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _selfCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Only the endpoint type identifies the phone to remove. No URI is passed.
        /// </summary>
        [DispId(0x6002000B)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation RemovePhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _selfCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Reads one phone by endpoint type synchronously.
        /// </summary>
        [DispId(0x6002000C)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Phone GetPhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType);
        
        /// <summary>
        /// The result is marshaled as a VARIANT typed object, so the caller has to cast it to
        /// whatever type the chosen SettingItemTypeInternal value yields.
        /// </summary>
        [DispId(0x6002000E)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSettingInternal([In, ComAliasName("UCCollaborationLib.SettingItemTypeInternal")] SettingItemTypeInternal _settingItem);

        public virtual extern event _ISelfEvents_OnPhonesChangedEventHandler OnPhonesChanged;
        public virtual extern event _ISelfEvents_OnResiliencyModeChangedEventHandler OnResiliencyModeChanged;
    }
}
