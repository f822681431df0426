/*
 * Wraps a native, editable list of conversation contexts. Besides enumeration, it takes context
 * objects in and out, builds new contexts from an id and a type, and rewrites data on the active
 * context. Every method is extern and runs in the native component, so the class holds no state of
 * its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [Guid("931A066A-AF82-4278-9084-4F8B517F9105")]
    public class ConversationContextListClass : IConversationContextList, ConversationContextList
    {
        /// <summary>
        /// This is the same new-enum member as on the collection class: the marshaler adapts the
        /// native enumerator so foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] ConversationContext _context);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] ConversationContext _context);

        /// <summary>
        /// FHidden only keeps this out of type-library browsers; it stays callable. The type
        /// argument is one of the three ConversationContextType values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ConversationContext CreateContext([In, MarshalAs(UnmanagedType.BStr)] string _id, [In, ComAliasName("UCCollaborationLib.ConversationContextType")] ConversationContextType _contextType, [In] bool _doMakeActive);

        /// <summary>
        /// The context id and data travel as BSTRs, and the options value chooses between no extra
        /// update and also updating associated info.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        public virtual extern void ModifyActiveContext([In, MarshalAs(UnmanagedType.BStr)] string _contextId, [In, MarshalAs(UnmanagedType.BStr)] string _contextData, [In, ComAliasName("UCCollaborationLib.ConversationContextUpdateOptions")] ConversationContextUpdateOptions _contextUpdateOptions);
    }
}
