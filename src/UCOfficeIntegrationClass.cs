/*
 * Gives managed code the client's Office-integration entry point. It reports supported features,
 * returns an authentication string, and hands out further interfaces, each request qualified by a
 * version string. Unlike the other wrapper classes here, it carries the FCanCreate type-library
 * flag, and its events come through the Office-integration event interface.
 */
namespace UCCollaborationLib {
    using System;
    using System.Runtime.InteropServices;
    
    [Guid("424BE3CD-34AB-4F51-9C57-4341166DC8FA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("UCCollaborationLib._IUCOfficeIntegrationEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class UCOfficeIntegrationClass : IUCOfficeIntegration, UCOfficeIntegration, _IUCOfficeIntegrationEvents_Event {

        /// <summary>
        /// The result is an OIFeature value for the version string passed in.
        /// </summary>
        [DispId(0x60020000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: ComAliasName("UCCollaborationLib.OIFeature")]
        public virtual extern OIFeature GetSupportedFeatures([In, MarshalAs(UnmanagedType.BStr)] string _version);
        
        /// <summary>
        /// The authentication information comes back as a BSTR, marshaled to a managed string.
        /// </summary>
        [DispId(0x60020001)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAuthenticationInfo([In, MarshalAs(UnmanagedType.BStr)] string _version);
        
        /// <summary>
        /// The result is marshaled as IDispatch and typed object, so it is late-bound, and the
        /// caller casts it to the interface they asked for with the OIInterface value.
        /// </summary>
        [DispId(0x60020002)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string _version, [In, ComAliasName("UCCollaborationLib.OIInterface")] OIInterface _interface);

        public virtual extern event _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler OnShuttingDown;
    }
}
