/*
 * Declares a COM subscription object. Its contact set is edited singly, by URI or as an array, and
 * Subscribe and Unsubscribe switch it on and off. Subscribe takes a refresh rate and an array of
 * ContactInformationType values.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using UCCollaborationLib;

    [Guid("95B8D3E8-F3D5-4DC0-BCFE-AB80C835DEA0")]
    [ComImport]
    [TypeLibType(4288)]
    public interface IContactSubscription
    {
        /// <summary>
        /// The information types cross COM as a SAFEARRAY, so one call lists every kind of contact
        /// information wanted.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Subscribe([ComAliasName("UCCollaborationLib.ContactSubscriptionRefreshRate"), In] ContactSubscriptionRefreshRate _subscriptionFreshness, [In] ContactInformationType[] _contactInformationTypes);

        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Unsubscribe();

        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddContact([MarshalAs(UnmanagedType.Interface), In] Contact _contact);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020003)]
        void RemoveContact([MarshalAs(UnmanagedType.Interface), In] Contact _contact);

        /// <summary>
        /// Takes the URI as a BSTR, so unlike AddContact and RemoveContact the caller need not
        /// resolve a Contact first.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddContactByUri([MarshalAs(UnmanagedType.BStr), In] string _contactUri);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020008)]
        void AddContacts([In] Contact[] _contacts);
    }
}
