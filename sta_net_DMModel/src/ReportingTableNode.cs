/*
 * Runs a reporting-table analysis as a data-miner node, keeping the analysis's recorded macro text
 * in the node parameters. Running the node creates a new reporting-table analysis, replays the
 * macro against it, and passes the summary documents on as results, plus a downstream dataset when
 * one is produced. Editing replays the same macro so the dialog opens with its earlier settings,
 * then stores the macro text the dialog raises back into the parameters being edited. GetMacroCode
 * places the node part of that macro into the generated script, and ReportingTableMacroParameter
 * and Save give script code a dialog to work on and then record and release it.
 */
using Window = System.Windows.Window;
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using STATISTICA;
using ST = STATISTICA;
using STAWPFHost;
using System.Runtime.InteropServices;
using System.Windows;
using System.Reflection;
using System.Linq;
using System.Windows.Interop;
using System.Windows.Controls;
using System.ComponentModel;

namespace AlreRen.DataMinerNodes.Model
{
    [Guid("c9e2a14b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ReportingTableNode : STATISTICADialogBasedDerived, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.IReportingTableModel
    {
        /// <summary>
        /// Null when ParametersObject is missing or is not the reporting-table view model, which is
        /// why most callers check it for null first.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.ReportingTableNode Parameters => ParametersObject as AlreRen.DataMinerNodes.ViewModel.ReportingTableNode;
        public override ViewModelMainBase NewParameters => new AlreRen.DataMinerNodes.ViewModel.ReportingTableNode();

        /// <summary>
        /// Holds the same value as the Guid attribute on the class.
        /// </summary>
        public string CLSID => "c9e2a14b-3d45-11d4-9ff4-00c04fa0d540";
        public STATISTICADataMiner.DMNodePlacement Placement => STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
        /// <summary>
        /// Only ExecuteModelBase sets this field, and only after a downstream document has been
        /// made.
        /// </summary>
        public override bool HasOutputDataset => m_HasOutputDataset;

        public override bool SupportsByGroup()
        {
            return false;
        }


        /// <summary>
        /// Takes the statements between the begin and end markers in MacroText and inserts them
        /// before the last "End Sub" of the base code. For example, with the begin marker at index
        /// 10 and 20 characters long, iStart is 30; an end marker at 100 gives a 70-character
        /// slice.
        /// </summary>
        protected override string GetMacroCode(object param)
        {
            string s = base.GetMacroCode(param);
            if (Parameters != null && Parameters.MacroText != null)
            {
                string beginCode = "'{BeginNodeMacroCode}";
                string endCode = "'{EndNodeMacroCode}";
                int iStart = Parameters.MacroText.IndexOf(beginCode);
                // With no begin marker, the slice instead starts just after the older statement
                // that assigns oReportingTable.
                if (iStart < 0) //migh be an older version 
                {
                    string oldstart = "Set oReportingTable = newanalysis.Dialog.ViewModel";
                    iStart = Parameters.MacroText.IndexOf(oldstart);
                    if (iStart >= 0)
                    {
                        iStart += oldstart.Length;
                    }
                }
                else
                {
                    iStart += beginCode.Length;
                }
                if (iStart >= 0)
                {
                    int iStop = Parameters.MacroText.IndexOf(endCode, iStart);
                    if (iStop < 0)
                    {
                        // This fallback search starts at index 0, not iStart, so a match before
                        // the start gives iStop <= iStart and nothing is inserted.
                        iStop = Parameters.MacroText.IndexOf("'{CreateOutputLineForDMNode}");
                    }

                    if (iStop > iStart)
                    {
                        string macroText = Parameters.MacroText.Substring(iStart, iStop - iStart);
                        // Turns LF breaks into CR LF, the breaks used by the lines wrapped around
                        // the slice.
                        macroText = macroText.Replace("\n", "\r\n");
                        // The slice now runs against a dialog that oParam returns for oNode, and
                        // it ends with oParam.Save().
                        macroText = "	Dim oReportingTable As ReportingTableDialog\r\n	Set oReportingTable = oParam.ReportingTableParameters(oNode)\r\n" + macroText + "	oParam.Save()\r\n";
                        int istart = s.LastIndexOf("End Sub");
                        s = s.Insert(istart, macroText + "\r\n");
                    }
                }

            }

            // These reference lines go ahead of all other code, after the node code has already
            // been inserted.
            s = "'#Reference {c9e2a141-3d45-11d4-9ff4-00c04fa0d540}#1.0#0#sta_net_rpt_vm.tlb#sta_net_rpt_vm#sta_net_rpt_vm " + "\r\n"
                           + "'#Reference {c9e2a142-3d45-11d4-9ff4-00c04fa0d540}#1.0#0#sta_net_rpt_m.tlb#sta_net_rpt_m#sta_net_rpt_m " + "\r\n"
                           + s;
            return s;
        }


        private StaDocCollection m_TempResultsDocsObjectWhileExecute;
        private bool m_HasOutputDataset;
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out ST.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            m_HasOutputDataset = false;
            // A node whose macro was never recorded cannot run.
            if (Parameters.MacroText == null)
            {
                throw new COMException(ErrorMessages.ERROR_REPORTINGTABLE_INCOMPLETE, ComExceptionCodes.E_FAIL);
            }
            ST.Application staApp = (ST.Application)ThisNodePtr.Application;
            bool bIsIndependentTable;
            // The new analysis is built on the structure of input 1.
            ST.InputDescriptor sid = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bIsIndependentTable);
            ST.Analysis AnalysisReportTable = (ST.Analysis)staApp.Analysis(AnalysisIdentifier.scReportingTable, sid);

            IWPFHost host = (IWPFHost)AnalysisReportTable.Dialog;
            host.IsHostedAsDataminerNode = true;
            AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog dlg = host.ViewModel as AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog;
            dlg.IsDataMinerNode = true;

            string sMacroCode = Parameters.MacroText;
            // The macro's own analysis creation becomes GetScriptArgument, so the macro works on
            // AnalysisReportTable, which is passed in below, instead of opening its own analysis.
            sMacroCode = sMacroCode.Replace("= Analysis (scReportingTable, ActiveInputDataSet)", "= GetScriptArgument");

            StaDocuments staDocs = staApp.Macros;
            ST._Macro macro = staDocs.New(Type.Missing) as ST._Macro;
            Marshal.ReleaseComObject(staDocs);
            macro.Code = sMacroCode;
            try
            {
                macro.ExecuteWithArgument(AnalysisReportTable);

                // Each summary document of the dialog becomes a node result.
                foreach (var ob in dlg.Summary)
                {
                    pResultsDocs.Add(ob);
                }
                if (dlg.DownstreamMode && pResultsDocs.Count > 0)
                {
                    // In downstream mode the document at index 1 of the results is turned into the
                    // output dataset.
                    ppOutputData = ModelBase.GenerateDownstreamDoc(pResultsDocs[1]);
                    this.m_HasOutputDataset = true;
                }
            }
            catch (Exception e)
            {
                // Keeps only the text after the second blank-line break. For example,
                // "A\n\nB\n\nC" has breaks at 1 and 4, which leaves "C". If there are fewer than
                // two breaks, or the first break is at index 0, the original exception is
                // rethrown.
                string strMsg = e.Message;
                if (strMsg != null)
                {
                    //get rid of code and location lines:
                    int i = strMsg.IndexOf("\n\n");
                    if (i > 0)
                    {
                        i = strMsg.IndexOf("\n\n", i + 1);
                        if (i > 0)
                        {
                            strMsg = strMsg.Substring(i + 2);
                            throw new Exception(strMsg);
                        }
                    }


                }
                throw e;
            }
            finally
            {
                Marshal.ReleaseComObject(macro);
                try
                {
                    // Reading these properties can itself throw COMException, so each release has
                    // its own guard and a failure does not stop the cleanup that follows.
                    Marshal.FinalReleaseComObject(AnalysisReportTable.CaseWeight);
                }
                catch (COMException)
                { //ignore catch 
                }
                try
                {
                    Marshal.FinalReleaseComObject(AnalysisReportTable.SelectionCondition);
                }
                catch (COMException)
                { //ignore catch 
                }

                Marshal.FinalReleaseComObject(host);
                try
                {
                    // The analysis is hidden before its final release.
                    AnalysisReportTable.Visible = false;
                }
                catch (COMException)
                {
                    // ignore catch 
                }
                Marshal.FinalReleaseComObject(AnalysisReportTable);
            }
        }

        /// <summary>
        /// Receives the macro text raised by the dialog. EditParametersEx sets it, and Save sets it
        /// for a short time only; it is null outside those calls.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.ReportingTableNode m_ParametersObjectWhileEditing = null;

        public override void EditParametersEx(object val, ViewModelEventArgs args)
        {
            Window dlg = null;
            try
            {
                // When the node accepts inputs but has none connected, editing stops with an
                // error, except for a node with the PMML node name.
                if (GetMaxNumberOfInputs(DataMinerHelper, ThisNodePtr) > 0 && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
                {
                    if (ThisNodePtr.Name != Support.Resource.ID_PMML_NODENAME) //If imported from pmml file no inputs are connected
                    {
                        ModelBase.ShowErrorMessage(ErrorMessages.ERROR_FAILED_TO_GET_INPUT_DATA);
                        return;
                    }
                }

                // The parent window is disabled and its closing cancelled while the dialog is
                // open; the finally block undoes both.
                dlg = ModelBase.FindParent<Window>(val as DependencyObject);
                if (dlg != null)
                {
                    dlg.Closing += dlg_Closing;
                    dlg.IsEnabled = false;
                }
                bool bIsIndependentTable;
                ST.InputDescriptor sid = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bIsIndependentTable);
                // Only the reporting-table view model is accepted as the edit target; anything
                // else throws.
                if (args != null && args.Parameters != null && args.Parameters is AlreRen.DataMinerNodes.ViewModel.ReportingTableNode)
                {
                    m_ParametersObjectWhileEditing = args.Parameters as AlreRen.DataMinerNodes.ViewModel.ReportingTableNode;
                }
                else
                {
                    throw new Exception();
                }

                ST.Application staApp = (ST.Application)ThisNodePtr.Application;
                ST.Analysis AnalysisReportTable = (ST.Analysis)staApp.Analysis(AnalysisIdentifier.scReportingTable, sid);

                IWPFHost host = (IWPFHost)AnalysisReportTable.Dialog;
                host.IsHostedAsDataminerNode = true;
                AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog dlgReportingTable = host.ViewModel as AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog;
                dlgReportingTable.IsDataMinerNode = true;
                // Macro text recorded while the dialog is open goes to
                // m_ParametersObjectWhileEditing through this handler.
                dlgReportingTable.event_NodeMacroText += rtdlg_event_NodeMacroText;

                Window owner = null;

                // Replays the stored macro so the dialog opens with its earlier settings. If
                // replay fails, the window is re-enabled and the dialog still opens.
                if (m_ParametersObjectWhileEditing != null && m_ParametersObjectWhileEditing.MacroText != null)
                {
                    string sMacroCode = m_ParametersObjectWhileEditing.MacroText;
                    sMacroCode = sMacroCode.Replace("= Analysis (scReportingTable, ActiveInputDataSet)", "= GetScriptArgument");

                    StaDocuments staDocs = staApp.Macros;
                    ST._Macro macro = staDocs.New(Type.Missing) as ST._Macro;
                    Marshal.ReleaseComObject(staDocs);
                    macro.Code = sMacroCode;
                    try
                    {
                        macro.ExecuteWithArgument(AnalysisReportTable);
                    }
                    catch
                    {
                        WindowIsEnabled = true;
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(macro);
                    }

                }

                owner = ModelBase.FindParent<Window>((FrameworkElement)val);
                // The handle of the parent window is passed as the owner of the modal dialog.
                host.ShowDialog(new WindowInteropHelper(owner).Handle.ToInt32());
                // Unsubscribed once the dialog returns, so later recordings do not reach this edit
                // target.
                dlgReportingTable.event_NodeMacroText -= rtdlg_event_NodeMacroText;

                try
                {
                    Marshal.FinalReleaseComObject(AnalysisReportTable.CaseWeight);
                }
                catch (COMException)
                { //ignore catch 
                }
                try
                {
                    Marshal.FinalReleaseComObject(AnalysisReportTable.SelectionCondition);
                }
                catch (COMException)
                { //ignore catch 
                }

                Marshal.FinalReleaseComObject(host);
                try
                {
                    AnalysisReportTable.Visible = false;
                }
                catch (COMException)
                { //ignore catch 
                }

                Marshal.FinalReleaseComObject(AnalysisReportTable);

            }
            catch (Exception e)
            { //something went wrong in Analysis(). Most common problem: no input., or macros version is outdated
                throw e;
            }
            finally
            {
                // Runs even when editing fails, so the parent window never stays disabled or
                // unable to close.
                if (dlg != null)
                {
                    dlg.Closing -= dlg_Closing;
                    dlg.IsEnabled = true;
                }
            }
        }

        void dlg_Closing(object sender, CancelEventArgs e)
        {
            // Subscribed only during EditParametersEx, so the parent window cannot close while the
            // dialog is open.
            e.Cancel = true;
        }

        void analysis_OnClose()
        {
            WindowIsEnabled = true;
        }

        /// <summary>
        /// Ignores events whose arguments are not MacroEventArgs, and events that come when there
        /// is no edit target.
        /// </summary>
        private void rtdlg_event_NodeMacroText(object sender, EventArgs e)
        {
            if (e != null && e is AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.MacroEventArgs)
            {
                if (m_ParametersObjectWhileEditing != null)
                {
                    m_ParametersObjectWhileEditing.MacroText = (e as AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.MacroEventArgs).MacroText;
                    WindowIsEnabled = true;
                }
            }
        }
        /// <summary>
        /// Returns null when analysis is null and no node macro is running. Otherwise it prepares
        /// the dialog for node use and subscribes the macro-text handler, returning null if the
        /// view model is not a ReportingTableDialog.
        /// </summary>
        private AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog HookToAnalysis(ST.Analysis analysis, bool bRunningNodeMacro)
        {
            if (analysis == null && bRunningNodeMacro == false)
            {
                WindowIsEnabled = true;
                return null;
            }
            IWPFHost host = (IWPFHost)(analysis as ST.Analysis).Dialog;
            // Close prompts are turned off for the dialog this method prepares.
            host.SuppressClosePrompt = true;
            host.IsHostedAsDataminerNode = true;

            AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog dlg = null;
            if (host.ViewModel is AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog)
            {
                dlg = host.ViewModel as AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog;
                dlg.IsDataMinerNode = true;
                dlg.event_NodeMacroText += rtdlg_event_NodeMacroText;
            }


            return dlg;
        }
        /// <summary>
        /// Requires Parameters and a DataMinerNode argument, otherwise it throws. When the
        /// parameters hold no reporting-table object, it binds this node to the given node, opens
        /// an analysis on input spreadsheet 1 and returns its hooked dialog.
        /// </summary>
        public object ReportingTableMacroParameter(object dataminernode)
        {
            if (Parameters != null && dataminernode != null && dataminernode is STATISTICADataMiner.DataMinerNode)
            {
                if (Parameters.ReportingTableParametersObject == null)
                {
                    DataMinerworkspaceParameters par = new DataMinerworkspaceParameters()
                    {
                        HWNDParent = 0, 
                        DataMinerHelper = (dataminernode as STATISTICADataMiner.DataMinerNode).Parent as STATISTICADataMiner.IDMNodeHelper,
                        NodePtr = dataminernode as STATISTICADataMiner.DataMinerNode
                    };
                    SetDataMinerworkspaceParameters(par);
                    ST.Application app = (ST.Application)ThisNodePtr.Application;
                    // Kept in a field so that Save can release it.
                    m_scriptAnalysis = (ST.Analysis)app.Analysis(AnalysisIdentifier.scReportingTable, GetInputSpreadsheet(1));
                    return HookToAnalysis(m_scriptAnalysis, false);
                }
                return Parameters.ReportingTableParametersObject;
            }
            throw new Exception();
        }

        /// <summary>
        /// Records the macro of the dialog for the node, then releases the analysis made by
        /// ReportingTableMacroParameter.
        /// </summary>
        public void Save()
        {
            if (Parameters != null)
            {
                object o = Parameters.ReportingTableParameters(null);
                if (o != null && o is AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog)
                {
                    // Points the edit target at Parameters only for the length of the recording,
                    // so macro text raised then through rtdlg_event_NodeMacroText is stored in
                    // Parameters.
                    m_ParametersObjectWhileEditing = Parameters;
                    ((AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ReportingTableDialog)o).RecordMacroForNode();
                    m_ParametersObjectWhileEditing = null;
                }
            }

            if (m_scriptAnalysis != null)
            {
                try
                {
                    Marshal.FinalReleaseComObject(m_scriptAnalysis.CaseWeight);
                }
                catch (COMException)
                { //ignore catch 
                }
                try
                {
                    Marshal.FinalReleaseComObject(m_scriptAnalysis.SelectionCondition);
                }
                catch (COMException)
                { //ignore catch 
                }
                Marshal.FinalReleaseComObject(m_scriptAnalysis);
                // Cleared so a second Save does not release the same analysis again.
                m_scriptAnalysis = null;
            }
        }

        /// <summary>
        /// Set only by ReportingTableMacroParameter; Save releases it and sets it back to null.
        /// </summary>
        private ST.Analysis m_scriptAnalysis = null;
    }
}
