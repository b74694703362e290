// Stand-in for the STATISTICA host application: macros and the Macros collection. A macro keeps its
// name, file and code; Execute runs its Sub Main on the host's Basic interpreter (stubs/WinWrapBasic,
// a plain subset of SVB) with Application known to it, and GetScriptArgument answering the script
// argument that the host's script library keeps (stl_scpt's SetScriptArgument, stubs/native/stl_scpt.c).
using System;
using System.IO;
using System.Runtime.InteropServices;
using STATISTICA;

namespace StatisticaHost
{
    public partial class MacroClass : STATISTICA.Macro
    {
        [DllImport("stl_scpt")]
        private static extern IntPtr StubScriptArgument();

        private readonly ApplicationClass application;

        public MacroClass(string name, string fullName, string code, ApplicationClass application = null)
        {
            this.application = application;
            Name = name;
            FullName = fullName;
            Code = code;
        }

        public string Name { get; private set; }

        public string FullName { get; private set; }

        public string Code { get; set; }

        public MacroType Type => MacroType.scMacroTypeMacro;

        /// <summary>How often Execute was called.</summary>
        public int Runs { get; private set; }

        public void Execute()
        {
            Runs++;
            if (application == null)
                return;
            var basic = application.CreateSVBNoUIObject;
            basic.AddExtension("GetScriptArgument", Marshal.GetObjectForNativeVariant(StubScriptArgument()));
            basic.Code = Code;
            basic.LoadModule("");
            var main = basic.CreateHandler("Sub Main()");
            if (main.Exists)
            {
                var arguments = new object[0];
                main.Call(ref arguments);
            }
        }

        public void Close(object SaveChanges = null, object FileName = null)
        {
        }

        public bool SaveAs(string Name, object Overwrite = null)
        {
            File.WriteAllText(Name, Code ?? "");
            FullName = Path.GetFullPath(Name);
            return true;
        }
    }

    /// <summary>The open macros; Open reads a macro file.</summary>
    public class MacrosClass : DocumentsClass
    {
        public MacrosClass(_Application application) : base("Macros", application)
        {
        }

        public override object New(object Parameter = null)
        {
            var macro = new MacroClass(Parameter as string ?? "Macro" + (Count + 1), "", "", Application as ApplicationClass);
            documents.Add(macro);
            return macro;
        }

        public override object Open(string FileName, bool Visible = false)
        {
            var macro = new MacroClass(Path.GetFileNameWithoutExtension(FileName), Path.GetFullPath(FileName), File.ReadAllText(FileName), Application as ApplicationClass);
            documents.Add(macro);
            return macro;
        }
    }

    /// <summary>The options that stat.exe sets and reads; the rest are not kept.</summary>
    public partial class StatisticaOptionClass : StatisticaOption
    {
        public SpreadsheetOption Spreadsheet { get; } = new SpreadsheetOptionClass();

        public OutputOption Output { get; } = new OutputOptionClass();

        public DataMinerOption DataMiner { get; } = new DataMinerOptionClass();

        public ServerOption Server { get; } = new ServerOptionClass();

        /// <summary>Options by numeric ID (the Spark engine's Livy session settings are 56212); unset ones are empty.</summary>
        public readonly System.Collections.Generic.Dictionary<uint, object> ById = new System.Collections.Generic.Dictionary<uint, object>();

        public object this[uint OptionID] => ById.TryGetValue(OptionID, out object value) ? value : "";
    }

    public class OutputOptionClass : OutputOption
    {
        public string WorkbookPath { get; set; } = "";

        public AnalysisOutputPlacement Placement { get; set; } = AnalysisOutputPlacement.scOutputToWindow;

        public bool AutoPlaceResultInWorkbook { get; set; }
    }

    public partial class SpreadsheetOptionClass : SpreadsheetOption
    {
        public TextEncoding DefaultTextEncoding { get; set; } = TextEncoding.scTextEncodingUTF8;

        bool STATISTICA.SpreadsheetOption.AutoRecalculate { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.SpreadsheetOption.UseExcelJulianDate { get { throw new NotImplementedException(); } }
    }

    public partial class DataMinerOptionClass : DataMinerOption
    {
        public bool UseDocTitleInOutputId { get; set; } = true;

        STATISTICA._Application STATISTICA.DataMinerOption.Application { get { throw new NotImplementedException(); } }
        STATISTICA._Application STATISTICA.DataMinerOption.Parent { get { throw new NotImplementedException(); } }
        STATISTICA.DMReportNodeRouting STATISTICA.DataMinerOption.ReportNodeRouting { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int STATISTICA.DataMinerOption.BackgroundColor { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int STATISTICA.DataMinerOption.TextColor { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int STATISTICA.DataMinerOption.DirtyNodeColor { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int STATISTICA.DataMinerOption.ReportConnectionColor { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int STATISTICA.DataMinerOption.OtherConnectionColor { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.OpenPreviouslyOpenAtStartup { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.ShowFixedToolbar { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.EmbedResultsFiles { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string STATISTICA.DataMinerOption.NodeBrowserFile { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.UseLargeIcons { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.AutoConnectSelected { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.UseGdiPlus { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.ScriptedNodesUseModernUI { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.LegacyConnectionDrawing { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int STATISTICA.DataMinerOption.InDBAnalyticsQueryTimeoutMinutes { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.OutputCustomizationDisabled { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string STATISTICA.DataMinerOption.ScriptPath { get { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.DeleteIntermediateResults { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool STATISTICA.DataMinerOption.NodeMetaDataCache { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int STATISTICA.DataMinerOption.IntervalCheckEnterpriseRevision { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
