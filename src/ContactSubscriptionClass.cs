/*
 * Wraps a native contact subscription. Contacts are gathered with AddContact, AddContactByUri or
 * AddContacts and dropped with RemoveContact. Subscribe then requests updates for the chosen kinds
 * of contact information at a chosen refresh rate, and Unsubscribe stops them. Every member is
 * synchronous and returns nothing, so a failing HRESULT surfaces as a COM exception.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("FEAEFFD6-C800-46A0-B634-FDC415FEC211"), ClassInterface(ClassInterfaceType.None)]
    public class ContactSubscriptionClass : IContactSubscription, ContactSubscription
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        public virtual extern void Subscribe([In, ComAliasName("UCCollaborationLib.ContactSubscriptionRefreshRate")] ContactSubscriptionRefreshRate _subscriptionFreshness, [In] ContactInformationType[] _contactInformationTypes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void Unsubscribe();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddContact([In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveContact([In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddContactByUri([In, MarshalAs(UnmanagedType.BStr)] string _contactUri);
        /// <summary>
        /// Adds several contacts in one interop call instead of one AddContact call for each
        /// contact.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddContacts([In] Contact[] _contacts);
    }
}
