/*
 * Wraps the client's collection of video channels so it can be walked with foreach, using the
 * custom-marshaled enumerator. IndexOf finds a channel's position, and calls are forwarded to the
 * COM object by dispatch identifier.
 */
namespace UCCollaborationLib {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Implementing IEnumerable is what lets foreach use the extern GetEnumerator below.
    /// </summary>
    [Guid("67C2D762-4E8D-45BF-94F0-68D99103567A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class VideoChannelCollectionClass : IVideoChannelCollection, VideoChannelCollection, IEnumerable {
        
        // Needed to wrap IEnumerator as GetEnumerator returns an IEnumVariant and did not work
        // with a foreach statement
        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Takes a VideoChannel interface pointer and returns its position as an int.
        /// </summary>
        [DispId(0x60020003)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int IndexOf([In, MarshalAs(UnmanagedType.Interface)] VideoChannel _videoChannel);
    }
}
