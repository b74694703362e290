/*
 * Declares .NET bindings for COM types: an encryption-mode enum for sending mail, a creatable
 * mail-info class whose add methods run on the native object, and dispatch interfaces for one
 * session and an enumerable session collection. Calls reach the COM object through these
 * declarations, so each Guid and DispId must match the registered type library.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalreRix
{
    /// <summary>
    /// The numeric values are handed to the COM side as they are, so they must not be renumbered;
    /// default(SendMailEncryptionType) is swcSendMail_UseTLS because its value is 0.
    /// </summary>
    public enum SendMailEncryptionType : int
    {
        swcSendMail_NoEncrypt = 2,
        swcSendMail_UseSSL = 1,
        swcSendMail_UseTLS = 0,
    }

    [Guid("6AC905C9-F2D2-11D4-9AD8-00B0D0759467")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SendMailInfoClass : _SendMailInfo, SendMailInfo
    {
        /// <summary>
        /// These extern InternalCall methods have no managed body; the runtime routes each call to
        /// the underlying COM object, and each object argument is marshalled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void AddRecipient([In, MarshalAs(UnmanagedType.Struct)] object Recipient);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void AddAttachment([In, MarshalAs(UnmanagedType.Struct)] object Attachment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void AddCC([In, MarshalAs(UnmanagedType.Struct)] object CCaddress);
    }
    [Guid("86C68DAD-F2D2-11D4-9AD8-00B0D0759467")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Session
    {
        [DispId(1610743808)]
        int ID { [DispId(1610743808)] get; }
        [DispId(1610743809)]
        User User { [DispId(1610743809)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743810)]
        int Permission { [DispId(1610743810)] get; }
        [DispId(1610743811)]
        int License { [DispId(1610743811)] get; }
        [DispId(1610743812)]
        DateTime Time { [DispId(1610743812)] get; }
        /// <summary>
        /// IndexerName gives this indexer the member name CNT instead of the usual Item.
        /// </summary>
        [IndexerName("CNT")]
        [DispId(1610743813)]
        int this[[In] int Index] { [DispId(1610743813)] get; }
        [DispId(1610743814)]
        string ProcessName { [DispId(1610743814)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743815)]
        string OSUserName { [DispId(1610743815)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743816)]
        string MachineName { [DispId(1610743816)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743817)]
        string ApplicationName { [DispId(1610743817)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
    [Guid("86C68DAE-F2D2-11D4-9AD8-00B0D0759467")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Sessions : IEnumerable
    {
        [DispId(1610743808)]
        int Count { [DispId(1610743808)] get; }
        /// <summary>
        /// DispId -4 is the standard enumeration member; the custom marshaler wraps the native
        /// enumerator as an IEnumerator so foreach works over the collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this indexer the default member, which looks up by Index; get_ItemByID
        /// looks up by session ID instead.
        /// </summary>
        [DispId(0)]
        Session this[[In] int Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Session get_ItemByID([In] int ID);
        [DispId(1610743812)]
        void Refresh();
    }
}
