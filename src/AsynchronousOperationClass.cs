namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass AsynchronousOperationClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E6A9D57E-838C-43D1-9F12-E47C844531E0")]
    [ComImport()]
    public class AsynchronousOperationClass : UCCollaborationLib.IAsynchronousOperation, UCCollaborationLib.AsynchronousOperation
    {
        /// <summary>
        /// CancelOperation method implementation.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelOperation();
    }
}
