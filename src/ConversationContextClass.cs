/*
 * Wraps the native conversation context object so .NET code can call its one method, which builds
 * a ParticipantInfo from a URI and a represented URI, both sent as BSTRs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [Guid("3AFA5D5F-C3D5-453F-96E0-30C3DBC34951")]
    public class ConversationContextClass : IConversationContext, ConversationContext
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ParticipantInfo CreateParticipantInfo([In, MarshalAs(UnmanagedType.BStr)] string _uri, [In, MarshalAs(UnmanagedType.BStr)] string _representedUri);
    }
}
