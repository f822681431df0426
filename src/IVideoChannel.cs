/*
 * Declares the video channel interface, which adds nothing to IChannel's Start, Stop and
 * CanInvoke, and the collection of video channels that VideoChannelCollectionClass implements.
 */
namespace UCCollaborationLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("41608B94-2E42-496C-8C8A-2E1B34E0D432"), TypeLibType((short) 4288)]
    public interface IVideoChannel : IChannel
    {
    }

    [ComImport, Guid("455BC994-EA77-4AC4-8922-62CC362FD795"), TypeLibType((short) 4288)]
    public interface IVideoChannelCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        int IndexOf([In, MarshalAs(UnmanagedType.Interface)] VideoChannel _videoChannel);
    }
}
