/*
 * Wraps a native credential request that a caller answers either with Submit, passing a domain and
 * user name, a password and a save flag, or with Cancel, which takes one bool about the whole
 * session. Strings travel as BSTRs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [Guid("CBD9B3DE-2ED2-47CC-AE82-54DAEB26EBB7")]
    public class CredentialRequestedEventDataClass : ICredentialRequestedEventData, CredentialRequestedEventData
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void Submit([In, MarshalAs(UnmanagedType.BStr)] string _domainAndUsername, [In, MarshalAs(UnmanagedType.BStr)] string _password, [In] bool _savePassword);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void Cancel([In] bool _cancelForWholeSession);
    }
}
