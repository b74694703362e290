namespace TalreRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Interfaces and enums that members of this library name. Each carries the members that its
    // callers use; their Guids are not confirmed.

    [ComImport]
    [Guid("86C68E1C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AlarmDataCollection
    {
    }

    [ComImport]
    [Guid("86C68E1D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AnalysisModules
    {
    }

    [ComImport]
    [Guid("86C68E1E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface ApprovalType
    {
    }

    [ComImport]
    [Guid("86C68E1F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CreateExternalProfileOffStandardProfileOption
    {
    }

    [ComImport]
    [Guid("86C68E20-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface DocumentHistory
    {
    }

    [ComImport]
    [Guid("86C68E21-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ExternalColumnDynamicSpec
    {
    }

    [ComImport]
    [Guid("86C68E22-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IconImages
    {
    }

    [ComImport]
    [Guid("86C68E23-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Message
    {
    }

    [ComImport]
    [Guid("86C68E24-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Permissions
    {
    }

    [ComImport]
    [Guid("86C68E25-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ProductTraceabilityRoles
    {
    }

    [ComImport]
    [Guid("86C68E26-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface QueryEditorParameters
    {
    }

    [ComImport]
    [Guid("86C68E27-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SDMSDocumentApprovalHistory
    {
    }

    [ComImport]
    [Guid("86C68E28-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SDMSDocumentProfile
    {
    }

    [ComImport]
    [Guid("86C68E29-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SDMSDocumentProperties
    {
    }

    [ComImport]
    [Guid("86C68E2A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Sample
    {
    }

    [ComImport]
    [Guid("86C68E2B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface SPCFolder
    {
    }

    [ComImport]
    [Guid("86C68E2C-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface StandardProfile
    {
    }

    [ComImport]
    [Guid("86C68E2D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface TaskColorCodes
    {
    }

    [ComImport]
    [Guid("86C68E2E-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface Taskset
    {
    }

    [ComImport]
    [Guid("86C68E2F-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public partial interface UserGroups
    {
    }

    /// <summary>
    /// ptStandard, ptExternal and ptSVB are the kinds that the callers tell profiles apart by; the
    /// numbers are not confirmed values of the type library.
    /// </summary>
    public enum ProfileType
    {
        ptStandard = 0,
        ptExternal = 1,
        ptSVB = 2
    }

    // Enums that properties and parameters of this library name; no caller names a member of them.

    public enum DependentObjectRevision
    {
    }

    public enum EmailAddressSource
    {
    }

    public enum ExternalColumnCAValueListType
    {
    }

    public enum ExternalColumnQuoteOption
    {
    }

    public enum ObjectUpdateAction
    {
    }

    public enum ObjectUpdateOption
    {
    }

    public enum OuterJoinSyntax
    {
    }

    public enum PasswordMode
    {
    }

    public enum Permission
    {
    }

    public enum SendMailMethod
    {
    }

    public enum SortType
    {
    }
}
