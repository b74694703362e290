namespace STATISTICA
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Coclass interfaces: each joins the default interface of a coclass and its source
    // interface's events, under the default interface's Guid (as the type library importer does).

    [ComImport]
    [Guid("313F87C2-25FE-51B4-8286-7B25BB29596E")]
    [CoClass(typeof(AnalysisClass))]
    public interface Analysis : _Analysis, AnalysisEvents_Event
    {
    }

    [ComImport]
    [Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Application : _Application, ApplicationEvents_Event
    {
    }

    [ComImport]
    [Guid("062F76F8-96C4-4127-A163-19D0026C3534")]
    [CoClass(typeof(ApplicationEventHelperClass))]
    public interface ApplicationEventHelper : IApplicationEventHelper, ApplicationEventHelperEvents_Event
    {
    }

    [ComImport]
    [Guid("C9E2A069-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(DBSpreadsheetClass))]
    public interface DBSpreadsheet : _DBSpreadsheet
    {
    }

    [ComImport]
    [Guid("F520B3A3-6E80-11DA-B41D-00111171342D")]
    [CoClass(typeof(DocumentHostClass))]
    public interface DocumentHost : _DocumentHost, DocumentHostEvents_Event
    {
    }

    [ComImport]
    [Guid("21B29D87-A047-4730-A273-C3D6F5ECAB96")]
    [CoClass(typeof(EnterpriseReportExtensionClass))]
    public interface EnterpriseReportExtension : _EnterpriseReportExtension
    {
    }

    [ComImport]
    [Guid("C9E2A071-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(FormattedTextClass))]
    public interface FormattedText : _FormattedText
    {
    }

    [ComImport]
    [Guid("795744E1-E7F6-5B25-A49D-E0EA1B10249E")]
    [CoClass(typeof(InputDescriptorClass))]
    public interface InputDescriptor : _InputDescriptor
    {
    }

    [ComImport]
    [Guid("0D66B8ED-C1FB-406C-A0AC-50477F1C9BED")]
    [CoClass(typeof(LibraryFactoryClass))]
    public interface LibraryFactory : ILibraryFactory
    {
    }

    [ComImport]
    [Guid("C9E2A086-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(ProcessMDClass))]
    public interface ProcessMD : IProcessMD
    {
    }

    [ComImport]
    [Guid("C9E2A019-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(ReportClass))]
    public interface Report : _Report, ReportEvents_Event
    {
    }

    [ComImport]
    [Guid("C9E2A09A-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(RulesClass))]
    public interface Rules : IRules
    {
    }

    [ComImport]
    [Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(SpreadsheetClass))]
    public interface Spreadsheet : _Spreadsheet, SpreadsheetEvents_Event
    {
    }

    // The spreadsheet coclass, which SparkEngine creates with `new Spreadsheet()`; only its class ID.
    [ComImport, Guid("C9E28001-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class SpreadsheetClass
    {
    }

    [ComImport]
    [Guid("C9E2A07E-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(StaCaseStateClass))]
    public interface StaCaseState : IStaCaseState
    {
    }

    [ComImport]
    [Guid("C9E2A065-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(StaDocCollectionClass))]
    public interface StaDocCollection : _StaDocCollection
    {
    }

    [ComImport]
    [Guid("C9E2A015-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(WorkbookClass))]
    public interface Workbook : _Workbook, WorkbookEvents_Event
    {
    }
}
