namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass ConferenceInfoCollectionClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8B8CBACF-0AA1-419E-94D2-60F844A6FB9E")]
    [ComImport()]
    public class ConferenceInfoCollectionClass : IConferenceInfoCollection, ConferenceInfoCollection, System.Collections.IEnumerable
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
