namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // The create, update, remove and clone records that the Add/Save/Remove/Clone...Ex methods of
    // this library take: each carries the members that its callers set, and those that callers
    // create with new have their coclass. Their Guids are not confirmed.

    [ComImport]
    [Guid("86C68E01-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ADONETDatabaseConnectionCreateInfo
    {
    }

    [ComImport]
    [Guid("86C68E02-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ADONETDatabaseConnectionUpdateInfo
    {
    }

    [ComImport]
    [Guid("86C68E03-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AuditLogUpdateInfo
    {
    }

    [ComImport]
    [Guid("86C68E04-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(BinaryDocumentCreateInfoClass))]
    public interface BinaryDocumentCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        string Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743814)]
        object Data { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(1610743816)]
        string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743818)]
        bool Versioning { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] [param: In] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E0-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BinaryDocumentCreateInfoClass : System.ContextBoundObject, BinaryDocumentCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        public virtual extern string Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743814)]
        public virtual extern object Data { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(1610743816)]
        public virtual extern string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743818)]
        public virtual extern bool Versioning { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] [param: In] set; }
    }

    [ComImport]
    [Guid("86C68E05-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(BinaryDocumentUpdateInfoClass))]
    public interface BinaryDocumentUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        bool BumpDocumentVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In] set; }
        [DispId(1610743812)]
        string DocumentComment { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743814)]
        bool OverWrite { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E1-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BinaryDocumentUpdateInfoClass : System.ContextBoundObject, BinaryDocumentUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern bool BumpDocumentVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In] set; }
        [DispId(1610743812)]
        public virtual extern string DocumentComment { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743814)]
        public virtual extern bool OverWrite { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] set; }
    }

    [ComImport]
    [Guid("86C68E06-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(CharacteristicCreateInfoClass))]
    public interface CharacteristicCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        CharacteristicType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In] set; }
        [DispId(1610743814)]
        ChartType ChartType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] set; }
        [DispId(1610743816)]
        string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E2-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CharacteristicCreateInfoClass : System.ContextBoundObject, CharacteristicCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        public virtual extern CharacteristicType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In] set; }
        [DispId(1610743814)]
        public virtual extern ChartType ChartType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] set; }
        [DispId(1610743816)]
        public virtual extern string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("86C68E07-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(CharacteristicUpdateInfoClass))]
    public interface CharacteristicUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E3-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CharacteristicUpdateInfoClass : System.ContextBoundObject, CharacteristicUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("86C68E08-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CloneInfo
    {
    }

    [ComImport]
    [Guid("86C68E09-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ColorCodeCreateInfo
    {
    }

    [ComImport]
    [Guid("86C68E0A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ColorCodeUpdateInfo
    {
    }

    [ComImport]
    [Guid("86C68E0B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface DocumentRevertInfo
    {
    }

    [ComImport]
    [Guid("86C68E0C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(IconCreateInfoClass))]
    public interface IconCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E4-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IconCreateInfoClass : System.ContextBoundObject, IconCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("86C68E0D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IconUpdateInfo
    {
    }

    [ComImport]
    [Guid("86C68E0E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface LabelCreateInfo
    {
    }

    [ComImport]
    [Guid("86C68E0F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface LabelUpdateInfo
    {
    }

    [ComImport]
    [Guid("86C68E10-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ProductTraceabilityUpdateInfoClass))]
    public interface ProductTraceabilityUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E5-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProductTraceabilityUpdateInfoClass : System.ContextBoundObject, ProductTraceabilityUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("86C68E11-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ProfileCreateInfoClass))]
    public interface ProfileCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743814)]
        bool StandardProfile { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] set; }
        [DispId(1610743816)]
        bool SVBProfile { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [param: In] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E6-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProfileCreateInfoClass : System.ContextBoundObject, ProfileCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        public virtual extern string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743814)]
        public virtual extern bool StandardProfile { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] [param: In] set; }
        [DispId(1610743816)]
        public virtual extern bool SVBProfile { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] [param: In] set; }
    }

    [ComImport]
    [Guid("86C68E12-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ProfileUpdateInfoClass))]
    public interface ProfileUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        bool BumpDocumentVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E7-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProfileUpdateInfoClass : System.ContextBoundObject, ProfileUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern bool BumpDocumentVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In] set; }
    }

    [ComImport]
    [Guid("86C68E13-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(RemoveInfoClass))]
    public interface RemoveInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E8-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RemoveInfoClass : System.ContextBoundObject, RemoveInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("86C68E14-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(StandardProfileSequenceCreateInfoClass))]
    public interface StandardProfileSequenceCreateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [StandInCoClass]
    [Guid("6AC905E9-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class StandardProfileSequenceCreateInfoClass : System.ContextBoundObject, StandardProfileSequenceCreateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        public virtual extern string Folder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("86C68E15-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(StandardProfileSequenceUpdateInfoClass))]
    public interface StandardProfileSequenceUpdateInfo
    {
        [DispId(1610743808)]
        string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [StandInCoClass]
    [Guid("6AC905EA-F2D2-11D4-9AD8-00B0D0759467")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class StandardProfileSequenceUpdateInfoClass : System.ContextBoundObject, StandardProfileSequenceUpdateInfo
    {
        [DispId(1610743808)]
        public virtual extern string AuditLogReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport]
    [Guid("86C68E16-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StationUpdateInfo
    {
    }

    [ComImport]
    [Guid("86C68E17-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SystemOptionUpdateInfo
    {
    }

    [ComImport]
    [Guid("86C68E18-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface UserUpdateInfo
    {
    }
}
