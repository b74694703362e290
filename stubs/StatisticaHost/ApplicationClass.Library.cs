// Stand-in for the STATISTICA host application as the library that stat.exe starts through the
// library factory (LibraryFactoryClass): its workbooks, macros, options, the document cache and
// dictionary, routing output into the results workbook, opening documents by file type, and the
// analysis warnings as a spreadsheet. No graphs. The enterprise logon (SWSInfo) and the enterprise's
// byte arrays are in ApplicationClass.Enterprise.cs.
// Changed: Open opens a workspace (.sdm) and a DMI file (.dmi) through DataMinerDocs.
using System;
using System.IO;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass : STATISTICA.Library
    {
        private WorkbooksClass workbooks;
        private MacrosClass macros;
        private StatisticaOptionClass option;
        private readonly DictionaryClass dictionary = new DictionaryClass();
        private readonly CollectionClass collection = new CollectionClass();

        public StaDocuments Workbooks => workbooks ?? (workbooks = new WorkbooksClass(this));

        public StaDocuments Macros => macros ?? (macros = new MacrosClass(this));

        public StaDocuments Graphs { get; } = new DocumentsClass("Graphs");


        public StatisticaOption Option => option ?? (option = new StatisticaOptionClass());

        public object Dictionary => dictionary;

        public object Collection => collection;

        public bool Quitted { get; private set; }

        public void Quit() => Quitted = true;

        /// <summary>Opens a document by its file type: .sta, .stw, .svb (and the other macro types), .sdm, .dmi.</summary>
        public object Open(string FileName, bool Visible = false, bool ReadOnly = false)
        {
            switch (System.IO.Path.GetExtension(FileName).ToLowerInvariant())
            {
                case ".stw":
                    return Workbooks.Open(FileName, Visible);
                case ".svb":
                case ".svc":
                case ".svx":
                case ".svo":
                    return Macros.Open(FileName, Visible);
                case ".sdm":
                    return DataMinerDocs.Open(FileName, Visible);
                case ".dmi":
                    return ((DataMinerDocsClass)DataMinerDocs).OpenDMI(FileName);
                case ".sta":
                    var spreadsheet = (SpreadsheetClass)Spreadsheets.New(System.IO.Path.GetFileNameWithoutExtension(FileName));
                    spreadsheet.ImportData(FileFormat.scSTACompressedBase64, File.ReadAllText(FileName));
                    spreadsheet.FullName = System.IO.Path.GetFullPath(FileName);
                    return spreadsheet;
                default:
                    throw new FileNotFoundException("The stand-in opens no documents of this type", FileName);
            }
        }

        /// <summary>
        /// Output goes into the workbook that Option.Output names, when it is open and output is
        /// placed in a workbook; a collection of documents goes in item by item, a workbook's items
        /// are copied.
        /// </summary>
        public ApplicationOutput RouteOutput(object docs, string topFolderName = "STATISTICA Application", bool makeNewTopFolder = false, string subFolderName = "", bool newMultipleWorkbook = false, object Location = null, object itemTitle = null)
        {
            OutputOption output = Option.Output;
            WorkbookClass target = workbooks?.Find(output.WorkbookPath);
            if (target == null || output.Placement != AnalysisOutputPlacement.scOutputToWorkbook)
                return null;
            docs = ComClasses.Unwrap(docs);
            if (docs is WorkbookClass workbook)
            {
                for (WorkbookItem item = workbook.Root.Child; item != null; item = item.Next)
                    target.InsertObject(item.Object, target.Root, WorkbookPlacement.scWorkbookLastChild);
            }
            else if (docs is System.Collections.IEnumerable documents && !(docs is string))
            {
                foreach (object document in documents)
                    target.InsertObject(ComClasses.Unwrap(document), target.Root, WorkbookPlacement.scWorkbookLastChild);
            }
            else
            {
                target.InsertObject(docs, target.Root, WorkbookPlacement.scWorkbookLastChild);
            }
            return null;
        }

        public void ClearAnalysisWarnings() => AnalysisWarnings.Clear();

        /// <summary>
        /// The analysis warnings as a spreadsheet with one variable, Warning, a case each; with none,
        /// one case of missing data.
        /// </summary>
        public _Spreadsheet GetAnalysisErrorReport(bool Visible)
        {
            var report = new SpreadsheetClass(this, "Analysis Warnings");
            report.SetSize(Math.Max(1, AnalysisWarnings.Count), 1);
            report[1] = "Warning";
            report.set_VariableType(1, VariableType.scText);
            for (int i = 0; i < AnalysisWarnings.Count; i++)
                report.set_Value(i + 1, 1, AnalysisWarnings[i]);
            return report;
        }
    }

    /// <summary>
    /// The library factory's class object, which stat.exe gets by its CLSID: it creates the
    /// application in the mode asked for.
    /// </summary>
    public class LibraryFactoryClass : ILibraryFactory
    {
        public _Application CreateInstance(CreateInstanceFlags flags, object args = null)
        {
            return new ApplicationClass { Flags = flags };
        }
    }

    public partial class ApplicationClass
    {
        /// <summary>The flags the library factory created the application with.</summary>
        public CreateInstanceFlags Flags { get; set; }
    }
}
