/*
 * Lets managed code ask the client's sign-in configuration object, through COM, whether a given
 * sign-in setting may be changed.
 */
namespace UCCollaborationLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("6A69DC0B-F5AB-47E7-8500-00ED31486C01")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SignInConfigurationClass : ISignInConfiguration, SignInConfiguration {
        
        /// <summary>
        /// The answer is per setting, one SignInConfigurationType value per call.
        /// </summary>
        [DispId(0x60020000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CanSet([In, ComAliasName("UCCollaborationLib.SignInConfigurationType")] SignInConfigurationType _configurationType);
    }
}
