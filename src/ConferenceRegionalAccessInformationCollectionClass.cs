namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass ConferenceRegionalAccessInformationCollectionClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F080136D-D09A-42DE-B9E4-2E926D1A430F")]
    [ComImport()]
    public class ConferenceRegionalAccessInformationCollectionClass : IConferenceRegionalAccessInformationCollection, ConferenceRegionalAccessInformationCollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// Get method implementation for property _NewEnum.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(0x0001)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
