/*
 * Declares one COM call that builds a ParticipantInfo from a URI and a represented URI, both
 * passed as BSTRs.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using UCCollaborationLib;

    /// <summary>
    /// TypeLibType 4288 marks the interface dual, so the call can go through the vtable or through
    /// dispatch ID 0x60020016.
    /// </summary>
    [Guid("04378C72-E58F-47C0-8621-901B85CA2ED4")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IConversationContext
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020016)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ParticipantInfo CreateParticipantInfo([MarshalAs(UnmanagedType.BStr), In] string _uri, [MarshalAs(UnmanagedType.BStr), In] string _representedUri);
    }
}
