/*
 * Runs a batch-traceability data exploration: it restores saved settings, lets the user pick
 * batches and options, extracts data for related batches and aggregates it into result
 * spreadsheets. An entry point checks out a license and loads state XML from its argument, the
 * active spreadsheet's dictionary or the application dictionary. It then loops through a
 * batch-selection dialog and an options dialog. A local run walks the batch genealogy forward and
 * backward from the chosen batches, then extracts each profile through the monitor service,
 * filtered by batch IDs or a date range. It merges and aggregates the extracted data either per
 * batch or weighted along the chain of previous-batch IDs, tags the outputs with the state XML and
 * routes them to output. A server run submits the state XML as a job instead, and the progress bar
 * field lets long steps stop by throwing OperationCanceledException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using SWLMonitorService;
using STATISTICA;
using TalreRix;
using System.Windows.Interop;
using System.Windows.Threading;
using ProcessDataExplorer.ViewModel;
using AlreRen.BatchGenealogy.Client;
using ProcessDataExplorer.Model;
using BatchGenealogy.Web;
using System.IO;
using SPCLib;
using WSClientLib;
using DICTIONARYLib;
using PTResourceLib;
using System.Reflection;
using ProcessDataExplorer.Helpers;
using System.Diagnostics;


using Batch = BatchGenealogy.Web.Batch;
using BatchItem = TalreRix.BatchItem;
using LabelCriteria = SWLMonitorService.LabelCriteria;
using DateTimeCriterion = SWLMonitorService.DateTimeCriterion;
using SVBDataMonitorCriteria = SWLMonitorService.SVBDataMonitorCriteria;

namespace ProcessDataExplorer
{
    [ComVisible(true)]
    [ProgId("AlreRen.ProductTraceability.ProductTraceabilityLauncher")]
    [Guid("8652623B-623E-4D8D-B0B4-A187034FE0B5")]
    public partial class ProductTraceabilityLauncher
    {
        /// <summary>
        /// Threshold for process tree windows: with 1 to 5 batches, RunProcessTreeViewer opens one
        /// single-batch window per batch; with 6 or more it opens one multi-batch window instead.
        /// </summary>
        private const int MaxSingleBatchWindows = 5;

        /// <summary>
        /// Web client add-in, fetched on the first server run and then reused by later server runs
        /// on the same launcher instance.
        /// </summary>
        private WSClient _wsClient;

        /// <summary>
        /// Native import that fills oApp with the running application object; the process tree
        /// event handlers call it because their sender carries no application reference.
        /// </summary>
        [DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GetApplicationForDotNet(ref Object oApp);

        /// <summary>
        /// Shows a message for any failure except cancellation. Cancelling the progress bar ends a
        /// run through OperationCanceledException, and that case stays silent.
        /// </summary>
        private void ReportError(Exception e)
        {
            if (!(e is OperationCanceledException))
            {
                MessageBox.Show(PTLib.ErrorOccurred + e.Message);
            }
        }

        /// <summary>
        /// With bCheckOut true, a failed checkout becomes an exception carrying the no-license
        /// message, which aborts the caller. With false it passes the release string and swallows
        /// every error, so it can run inside finally blocks, even with a null app from a failed
        /// cast, without replacing the exception already in flight.
        /// </summary>
        private void License(STATISTICA.Application app, bool bCheckOut)
        {
            try
            {
                if (bCheckOut)
                {
                    app.CheckOutLicense("TRAX");
                }
                else
                {
                    app.CheckOutLicense("TRAX.in");
                }
            }
            catch (Exception)
            {
                if (bCheckOut)
                {
                    throw new Exception(PTLib.NoLicense);
                }
            }
        }

        /// <summary>
        /// This is the main entry point for the process data explorer. From here
        /// we can call traceability, fetch data, then route results to the STATISTICA
        /// output manager.
        /// </summary>
        /// <param name="statisticaApp"></param>
        public void LaunchExplorer(int hwndParent, object statisticaApp, string xml)
        {
            // Declared outside the try so the finally block can pass it to License. If the cast
            // fails, the null reference makes the checkout throw, and the user sees the no-license
            // message.
            STATISTICA.Application app = null;

            try
            {
                app = statisticaApp as STATISTICA.Application;

                // The license is held for the whole launch and released in finally. SelectBatches,
                // called below, also checks out and releases on its own.
                License(app, true);

                ProcessDataExplorerState state = new ProcessDataExplorerState();

                // State is looked up in a fixed order: the xml argument, then the active
                // spreadsheet window's dictionary, then the application dictionary. Each later
                // source is tried only while xml is still null or empty.
                if (null == xml || 0 == xml.Length)
                {
                    try
                    {
                        // If no spreadsheet is active, this may throw or return null. Either way
                        // the lookup falls through to the application dictionary.
                        var sp = (_Spreadsheet)app.get_ActiveSpreadsheetEx(true);

                        if (null != sp)
                        {
                            var dict = sp.Window.Dictionary;
                            xml = dict.Get("_PROCESS_DATA_EXPLORER", "");
                        }
                    }
                    catch (Exception) { }
                }

                if (null == xml || 0 == xml.Length)
                {
                    try
                    {
                        var dict = app.Dictionary;
                        xml = dict.Get("_PROCESS_DATA_EXPLORER", "");
                    }
                    catch (Exception) { }
                }

                // Malformed saved XML is ignored, so the user starts from the default state built
                // above instead of getting an error.
                if (null != xml && xml.Length > 0)
                {
                    try
                    {
                        state.LoadXML(xml);
                    }
                    catch (Exception) { }
                }

                // The object manager from the getter lives only inside this using block, which
                // covers all dialogs and the run itself.
                using (ObjectManagerGetter objGetter = new ObjectManagerGetter())
                {
                    ObjectManager om = objGetter.ObjectManager;

                    IBatchGenealogyServiceProxy bgService = new BatchGenealogyServiceProxy(app, om);

                    // A state that already names a unit operation (UnitOp > 0) skips the
                    // batch-selection dialog. Otherwise batch selection must return true, meaning
                    // at least one batch was chosen, before the options dialog opens.
                    if (state.BatchSpec.UnitOp > 0 || SelectBatches(hwndParent, app, om, bgService, state.BatchSpec, /* allow multiselect */ true))
                    {
                        // Run executes locally and routes the results, and RunOnServer submits a
                        // job. Cancel, Back or any other value ends the launch with no output.
                        ProcessDataExplorerViewModel.SelectedOperationEnum operation = ProcessDataExplorerUI(app, om, hwndParent, bgService, state);

                        if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.Run)
                        {
                            _Spreadsheet result;
                            List<_Spreadsheet> resultSSes;

                            RunProcessDataExplorer(app, om, state, out result, out resultSSes);

                            RoutePDEOutput(app, result, resultSSes);
                        }
                        else if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.RunOnServer)
                        {
                            RunProcessDataExplorerOnServer(hwndParent, app, om, state);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Non-cancellation failures anywhere in the launch end here with a message and
                // produce no output.
                ReportError(exc);
            }
            finally
            {
                // Runs on every path, including a failure before app was assigned, because License
                // ignores errors when releasing.
                License(app, false);
                // The shared traceability view model is released on every exit path; the Explore
                // handler does the same.
                LaunchTraceabilityViewModel.ReleaseInstance();
            }
        }

        /// <summary>
        /// This is the main entry point for the process data explorer client macro. From here
        /// we can call traceability, fetch data, then route results to the STATISTICA
        /// output manager.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="om"></param>
        /// <param name="xml"></param>
        /// <param name="rawDataSpreadsheetsOut"></param>
        /// <param name="bShowUI"> if true, will show option dialog.  if false, use the current state and run non-interactive.</param>
        public _Spreadsheet RunProcessDataExplorer2(STATISTICA.Application app, ObjectManager om, string xml, out object rawDataSpreadsheetsOut, bool bShowUI = true)
        {
            // Unlike LaunchExplorer, bad XML is not caught here, so LoadXML failures reach the
            // caller.
            ProcessDataExplorerState state = new ProcessDataExplorerState();

            state.LoadXML(xml);

            _Spreadsheet result;
            List<_Spreadsheet> resultSSes;

            // With bShowUI false the loaded state runs as-is, with no dialogs. This method never
            // checks out a license itself; only SelectBatches does, and only when the UI is shown.
            if (bShowUI)
            {
                IBatchGenealogyServiceProxy bgService = new BatchGenealogyServiceProxy(app, om);

                ProcessDataExplorerViewModel.SelectedOperationEnum operation = ProcessDataExplorerViewModel.SelectedOperationEnum.Cancel;

                // The application's own window handle is used as the owner for both dialogs.
                if (SelectBatches(app.Handle, app, om, bgService, state.BatchSpec, /* allow multiselect */ true))
                {
                    operation = ProcessDataExplorerUI(app, om, app.Handle, bgService, state);
                }

                // Cancel covers both cases: batch selection returning false, where operation keeps
                // its initial value, and the options dialog being cancelled. The out parameter is
                // set to null before returning.
                if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.Cancel)
                {
                    rawDataSpreadsheetsOut = null;
                    return null;
                }
                else if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.RunOnServer)
                {
                    // This entry point has no server-submission branch, so choosing RunOnServer
                    // here fails.
                    throw new Exception("Run on Server is not supported");
                }
            }

            RunProcessDataExplorer(app, om, state, out result, out resultSSes);

            // Raw spreadsheets come back as an array boxed in an object. Nothing is routed to
            // output, so displaying them is left to the caller.
            rawDataSpreadsheetsOut = resultSSes.ToArray();

            return result;
        }

        /// <summary>
        /// This is the main entry point for the process data explorer client macro. From here
        /// we can call traceability, fetch data, then route results to the STATISTICA
        /// output manager.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="om"></param>
        /// <param name="xml"></param>
        /// <param name="bShowUI"> if true, will show option dialog.  if false, use the current state and run non-interactive.</param>
        public void RunProcessDataExplorer(STATISTICA.Application app, ObjectManager om, string xml, bool bShowUI = true)
        {
            // Same flow as RunProcessDataExplorer2, except that results go to the output manager
            // instead of being returned, and a cancel simply returns.
            ProcessDataExplorerState state = new ProcessDataExplorerState();
            
            state.LoadXML(xml);

            _Spreadsheet result;
            List<_Spreadsheet> resultSSes;

            if (bShowUI)
            {
                IBatchGenealogyServiceProxy bgService = new BatchGenealogyServiceProxy(app, om);

                ProcessDataExplorerViewModel.SelectedOperationEnum operation = ProcessDataExplorerViewModel.SelectedOperationEnum.Cancel;

                if (SelectBatches(app.Handle, app, om, bgService, state.BatchSpec, /* allow multiselect */ true))
                {
                    operation = ProcessDataExplorerUI(app, om, app.Handle, bgService, state);
                }

                if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.Cancel)
                {
                    return;
                }
                else if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.RunOnServer)
                {
                    throw new Exception("Run on Server is not supported");
                }
            }

            RunProcessDataExplorer(app, om, state, out result, out resultSSes);

            RoutePDEOutput(app, result, resultSSes);
        }


        /// <summary>
        /// Viewmodel for the Process Data Explorer
        /// </summary>
        /// <param name="app"></param>
        /// <param name="om"></param>
        /// <returns></returns>
        internal ProcessDataExplorerViewModel.SelectedOperationEnum ProcessDataExplorerUI(STATISTICA.Application app, ObjectManager om, int hwndParent, IBatchGenealogyServiceProxy service, ProcessDataExplorerState state)
        {
            // Records whether the incoming state already had profiles. This decides whether a
            // failure while building or showing the dialog sends the user back to batch selection
            // once, or is rethrown.
            var hasChosenProfiles = state.Profiles != null && state.Profiles.Count > 0;

            while (true)
            {
                ProcessDataExplorerDlg dlg;
                bool? dialogResult;

                try
                {
                    dlg = new ProcessDataExplorerDlg(service, state, om.SystemOptions.Misc.SortSystemViewByDefault);
                    dlg.ResizeMode = ResizeMode.NoResize;
                    // Cleared only after the constructor has read the state. If construction
                    // throws, the profiles are still set when the catch block sends the user back
                    // to batch selection.
                    state.Profiles = null;

                    {
                        var helper = new WindowInteropHelper(dlg);
                        // The WPF dialog is owned by a native window handle rather than a WPF
                        // window, so ownership is set through the interop helper.
                        helper.Owner = new IntPtr( hwndParent );
                    }

                    dialogResult = dlg.ShowDialog();
                }
                catch(Exception e)
                {
                    // Recovery happens at most once: hasChosenProfiles is reset, so a second
                    // failure is rethrown. If the new batch selection is cancelled, the loop
                    // breaks and the method returns Cancel.
                    if (hasChosenProfiles)
                    {
                        // Kick the user back into profile selection
                        hasChosenProfiles = false;

                        if (SelectBatches(hwndParent, app, om, service, state.BatchSpec, /* allow multiselect */ true))
                        {
                            // This will reloop back & the dialog will refresh itself with a new set of params.
                            continue;
                        }

                        break;
                    }

                    throw e;
                }

                // A null or false result means the dialog was closed or cancelled; the loop ends
                // and the method returns Cancel.
                if (false == dialogResult.HasValue || false == dialogResult.Value)
                {
                    break;
                }

                var vm = (ProcessDataExplorerViewModel)dlg.DataContext;
                // Back reopens batch selection and then rebuilds the options dialog. If that
                // selection is cancelled, there is no repeat: the settings are still loaded, and
                // Back itself is returned to the caller as the operation.
                if (vm.SelectedOperation == ProcessDataExplorerViewModel.SelectedOperationEnum.Back && SelectBatches(hwndParent, app, om, service, state.BatchSpec, /* allow multiselect */ true))
                {
                    // This will reloop back & the dialog will refresh itself with a new set of params.
                    continue;
                }

                // This is really all we want - take the new, fully built state of the UI back into our state object.
                //    we don't care about the rest of the dialog at all.
                state.LoadXML(vm.State.SaveXML());

                return vm.SelectedOperation;
            }

            return ProcessDataExplorerViewModel.SelectedOperationEnum.Cancel;
        }

        /// <summary>
        /// Runs the Traceability dialog and returns true or false whether the users hit OK or Cancel.
        /// If OK was selected, you must check SelectedUnitOp, SelectedBatches, and DateStart/DateEnd 
        /// based on the SelectedMode to determine what your traceability results are.
        /// </summary>
        /// <param name="om"></param>
        /// <returns></returns>
        public bool SelectBatches(int hwndParent, STATISTICA.Application app, ObjectManager om, IBatchGenealogyServiceProxy service, BatchSpecification batchSpec, bool AllowMultiSelect)
        {
            // The public overload always checks out and releases the license around the dialog.
            return SelectBatches(hwndParent, app, om, service, batchSpec, AllowMultiSelect, /* bLicense */ true);
        }

        /// <summary>
        /// Runs the Traceability dialog and returns true or false whether the users hit OK or Cancel.
        /// If OK was selected, you must check SelectedUnitOp, SelectedBatches, and DateStart/DateEnd 
        /// based on the SelectedMode to determine what your traceability results are.
        /// </summary>
        /// <param name="om"></param>
        /// <returns></returns>
        internal bool SelectBatches(int hwndParent, STATISTICA.Application app, ObjectManager om, IBatchGenealogyServiceProxy service, BatchSpecification batchSpec, bool AllowMultiSelect, bool bLicense)
        {
            // The outer finally releases the license even when the dialog is cancelled, the date
            // search finds nothing, or any step throws.
            try
            {
                if (bLicense)
                {
                    License(app, true);
                }

                var dlg = new LaunchTraceabilityDlg(service, om.SystemOptions.Misc.SortSystemViewByDefault);
                dlg.ResizeMode = ResizeMode.NoResize;

                WindowInteropHelper helper = new WindowInteropHelper(dlg);
                IntPtr hwnd = new IntPtr(hwndParent);
                helper.Owner = hwnd;

				LaunchTraceabilityViewModel vm = (LaunchTraceabilityViewModel)dlg.DataContext;

                // The previous value is restored in the inner finally, so this call's setting does
                // not outlive the dialog on that view model.
                bool prevAllowMulti = vm.AllowMultiSelect;
                vm.AllowMultiSelect = AllowMultiSelect;

                // Earlier batches are preselected only when there are some. An empty list leaves
                // the view model's own selection as it is.
                if (batchSpec.Batches.Count > 0)
                {
                    vm.SelectedBatches = batchSpec.Batches;
                }

                // The folder for the previously chosen unit operation is checked again, but only
                // if it can still be found.
                if (batchSpec.UnitOp > 0)
                {
                    var folder = vm.FindFolder(batchSpec.UnitOp);

                    if (folder != null)
                    {
                        folder.CheckState = true;
                    }
                }

                try
                {
                    var dialogResult = dlg.ShowDialog();

                    if (false == dialogResult.HasValue || false == dialogResult.Value)
                    {
                        return false;
                    }
                }
                finally
                {
                    vm.AllowMultiSelect = prevAllowMulti;
                }

                // After OK, the unit operation always comes from the dialog and replaces whatever
                // the spec held before.
                batchSpec.UnitOp = vm.SelectedUnitOp.Model.Id;

                List<Batch> batches;

                // In by-date mode the service is asked for all batches of the unit op between the
                // two dates, and an empty answer throws the no-batches message. In other modes the
                // batches picked in the dialog are used.
                if (vm.SelectionMode == LaunchTraceabilityViewModel.SelectionModeEnum.SelectionByDate)
                {
                    batches = service.FindBatches(batchSpec.UnitOp, vm.FromDate.Value, vm.ToDate.Value).ToList();

                    if (null == batches || 0 == batches.Count)
                    {
                        throw new Exception(PTLib.NoBatchesFound);
                    }
                }
                else
                {
                    batches = vm.SelectedBatches;
                }

                // SelectedBatches may be the very list held by batchSpec.Batches, since it was
                // assigned from it above. Clearing and refilling that same list would empty it, so
                // the copy runs only when the two are different objects.
                if (object.ReferenceEquals(batches, batchSpec.Batches) == false)
                {
                    batchSpec.Batches.Clear();
                    batchSpec.Batches.AddRange(batches);
                }

                // In single-select mode several batches, for example from a date range, are
                // narrowed to one in a picker window. The list is copied first because
                // batchSpec.Batches is cleared next and may be the same object. Cancelling the
                // picker leaves the spec empty, so the method returns false.
                if (false == AllowMultiSelect && batches.Count() > 1)
                {
                    // Start time, stop time and unit op are filled in on every batch before they
                    // are handed to the picker.
                    FinishBatchInfo(batches, om);

                    batches = new List<Batch>(batches);
                    batchSpec.Batches.Clear();

                    SelectSingleBatchWindow window = new SelectSingleBatchWindow();
                    SelectSingleBatchViewModel window_vm = new SelectSingleBatchViewModel(window, batches);
                    window.DataContext = window_vm;

                    WindowInteropHelper helper2 = new WindowInteropHelper(window);

                    IntPtr hwnd2 = new IntPtr(hwndParent);
                    helper2.Owner = hwnd2 ;

                    var selectResult = window.ShowDialog();

                    if (selectResult.HasValue && selectResult.Value)
                    {
                        batchSpec.Batches.Add(window_vm.SelectedBatch);
                    }
                }

                // True only when at least one batch ended up in the spec; a cancelled single-batch
                // picker leaves it empty.
                return batchSpec.Batches.Count > 0;
            }
            finally
            {
                if (bLicense)
                {
                    License(app, false);
                }
            }
        }

        /// <summary>
        /// For each batch, finds matching items by customer batch ID. When the first hit is a
        /// BatchItem, it copies the item's start and stop times, converted from OLE Automation day
        /// numbers (a fraction of .5 becomes 12:00), and its parent's unit op ID. Batches with no
        /// hits keep their old values.
        /// </summary>
        private void FinishBatchInfo(List<Batch> batches, ObjectManager om)
        {
            // add in the start and stop times, from the spc database

            foreach (var batch in batches)
            {
                object[] spcBatchItems = om.ProductTraceabilityHelper.FindBatches(batch.CustomerBatchId);

                if (spcBatchItems.Count() > 0)
                {
                    var spcBatch = spcBatchItems[0] as BatchItem;

                    if (null != spcBatch)
                    {
                        batch.StartTime = DateTime.FromOADate(spcBatch.StartTime);
                        batch.StopTime = DateTime.FromOADate(spcBatch.StopTime);

                        batch.UnitOpId = spcBatch.Parent.UnitOperation.ID;
                    }
                }
            }
        }

        /// <summary>
        /// Special handling for the PT feature
        /// </summary>
        /// <param name="om"></param>
        /// <param name="batchesIn"></param>
        private void RunProcessTreeViewer(int hwndParent, ObjectManager om, List<Batch> batchesIn)
        {
            // Collects each batch's customer ID first, so the window count decision below is based
            // on the number of batches. With zero batches neither branch runs and nothing opens.
            List<string> batchesIds = new List<string>();

            foreach (Batch batch in batchesIn)
            {
                batchesIds.Add(batch.CustomerBatchId);
            }

            // Each single-batch window gets both Explore and Output handlers. A batch with no
            // matching items, or whose first item is not a BatchItem, opens no window.
            if (batchesIds.Count > 0 && batchesIds.Count <= MaxSingleBatchWindows)
            {
                foreach (string batchId in batchesIds)
                {
                    object[] spcItemsArr = om.ProductTraceabilityHelper.FindBatches(batchId);

                    if (spcItemsArr.Count() == 0)
                    {
                        continue;
                    }

                    // The single viewer is fed XML built from the parent batch of the first
                    // matching item.
                    var batchXmlGenerator = new BatchXmlGenerator(om);
                    var spcBatchItem = spcItemsArr.First() as BatchItem;

                    if (null != spcBatchItem)
                    {
                        string batchXml = batchXmlGenerator.Generate(spcBatchItem.Parent);

                        var singlePTViewer = new MainProcessTreeViewWindow();

                        singlePTViewer.LaunchSingle(hwndParent, batchXml);

                        singlePTViewer.ProcessTreeView.ExploreClicked += new EventHandler(ptv_ExploreClicked);

                        singlePTViewer.ProcessTreeView.OutputClicked += new EventHandler(ptv_OutputClicked);
                    }
                }
            }
            else if (batchesIds.Count > MaxSingleBatchWindows) // Launch Multi-Batch PTV
            {
                var multiPTViewer = new MainProcessTreeViewWindow();

                multiPTViewer.LaunchMulti(hwndParent, batchesIds);

                multiPTViewer.ProcessTreeView.ExploreClicked += new EventHandler(ptv_ExploreClicked);
            }
        }

        /// <summary>
        /// Handles Explore from a process tree window. The event argument carries a batch ID
        /// string, and the handler reconnects to the running application through the native import.
        /// It builds a fresh state from every item found for that ID, minimizes the tree window,
        /// and runs the same dialog, run and routing flow as LaunchExplorer. Every failure,
        /// including a cancellation, is shown with its message.
        /// </summary>
        private void ptv_ExploreClicked(object sender, EventArgs e)
        {
            try
            {
                ProcessTreeView ptv = (ProcessTreeView)sender;
                StringEventsArgs arg = (StringEventsArgs)e;

                Object document = null;

                GetApplicationForDotNet(ref document);

                STATISTICA.Application app = document as STATISTICA.Application;

                ObjectManager om = new ObjectManager();

                // This will connect to the running Application Object
                om.Reconnect(document);

                // Allow to access protected objects and objects in the manager
                om.set_Param("objects.allow_all", true);

                ProcessDataExplorerState state = new ProcessDataExplorerState();

                object[] spcItemsArr = om.ProductTraceabilityHelper.FindBatches(arg.String);

                // The unit op comes from the first item found. An empty result makes First throw,
                // and the catch below reports it.
                state.BatchSpec.UnitOp = (spcItemsArr.First() as BatchItem).Parent.UnitOperation.ID;

                // Every item found for the ID is added as a batch, whatever unit op it belongs to.
                foreach (BatchItem spcBatch in spcItemsArr)
                {
                    state.BatchSpec.Batches.Add(new Batch(spcBatch));
                }

                IBatchGenealogyServiceProxy bgService = new BatchGenealogyServiceProxy(app, om);

                // Only a parent that is a WPF Window is minimized, and it stays minimized after
                // the run.
                var thisWindow = ptv.Parent as System.Windows.Window;

                if (null != thisWindow)
                {
                    thisWindow.WindowState = WindowState.Minimized;
                }

                ProcessDataExplorerViewModel.SelectedOperationEnum operation = ProcessDataExplorerUI(app, om, app.Handle, bgService, state);

                if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.Run)
                {
                    _Spreadsheet result;
                    List<_Spreadsheet> resultSSes;

                    RunProcessDataExplorer(app, om, state, out result, out resultSSes);

                    RoutePDEOutput(app, result, resultSSes);
                }
                else if (operation == ProcessDataExplorerViewModel.SelectedOperationEnum.RunOnServer)
                {
                    RunProcessDataExplorerOnServer(app.Handle, app, om, state);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                LaunchTraceabilityViewModel.ReleaseInstance();
            }
        }

        /// <summary>
        /// Handles Output from a single-batch tree window. It builds a new workbook with a Data
        /// folder holding a report with the tree image, a batch summary sheet and, when present, an
        /// annotations sheet, then minimizes the tree window. Any failure is swallowed, so a partly
        /// built workbook may stay visible.
        /// </summary>
        private void ptv_OutputClicked(object sender, EventArgs e)
        {
            try
            {
                ProcessTreeView ptv = (ProcessTreeView)sender;

                Object document = null;
                GetApplicationForDotNet(ref document);

                STATISTICA.Application app = document as STATISTICA.Application;

                _Workbook wb = app.Workbooks.New(PTLib.ProductTraceability) as _Workbook;

                WorkbookItem rootFolder = wb.InsertFolder(wb.Root, WorkbookPlacement.scWorkbookDefaultPlacement);
                rootFolder.Name = PTLib.Data;

                wb.Visible = true;

                _Report report = app.Reports.New(System.Type.Missing) as _Report;
                report.TreeVisible = false;

                // Declared outside the try so the finally block can delete the image file after
                // insertion, even when InsertFile throws.
                string imgFile = null;

                try
                {
                    imgFile = ptv.GetImageFileForReport();
                    report.InsertFile(imgFile);
                }
                finally
                {
                    if (false == string.IsNullOrEmpty(imgFile))
                    {
                        File.Delete(imgFile);
                    }
                }

                wb.InsertObject(report, rootFolder, WorkbookPlacement.scWorkbookDefaultPlacement);


                var batches = ptv.GetAllBatches();

                var batchSS = app.Spreadsheets.New(PTLib.BatchSummary) as _Spreadsheet;

                batchSS.Header.Value = PTLib.BatchSummary;

                // One row per batch and four variables; the loop below fills rows starting at 1.
                // For example, three batches give a 3 by 4 sheet.
                batchSS.SetSize(batches.Count, 4);

                batchSS[1] = PTLib.UnitOperation;
                batchSS[2] = PTLib.UserBatchID;
                batchSS[3] = PTLib.StartTime;
                batchSS[4] = PTLib.StopTime;

                // Variables 3 and 4 hold the start and stop times, so they get a date display
                // format.
                batchSS.set_VariableFormatString(3, "[WINDOW DATE FORMAT]");
                batchSS.set_VariableFormatString(4, "[WINDOW DATE FORMAT]");

                int row = 1;

                foreach (var batch in batches)
                {
                    // Only each batch's first item is written. A batch with no items makes First
                    // throw, which ends the method through the silent catch.
                    var batchItem = batch.BatchItems.First();

                    batchSS.SetData(row, 1, batch.UnitOperation);
                    batchSS.SetData(row, 2, batchItem.UserDefinedBatchId);
                    batchSS.SetData(row, 3, batchItem.StartTime);
                    batchSS.SetData(row, 4, batchItem.StopTime);

                    row++;
                }

                batchSS.EntireRange.AutoFit();

                wb.InsertObject(batchSS, rootFolder, WorkbookPlacement.scWorkbookDefaultPlacement).Name = PTLib.BatchSummary;

                var taggedAnnotations = ptv.GetTaggedAnnotations();

                if (taggedAnnotations.Count > 0) // do we have annotation entries?
                {
                    string annotationsSheetName = PTLib.BatchAnnotations;

                    // The variable is reused for the annotations sheet; the summary sheet is
                    // already in the workbook by this point.
                    batchSS = (_Spreadsheet)app.Spreadsheets.New(annotationsSheetName);

                    batchSS.Header.Value = annotationsSheetName;

                    batchSS[1] = PTLib.UserBatchID;
                    batchSS[2] = PTLib.Name;
                    batchSS[3] = PTLib.Value;

                    batchSS.SetSize(taggedAnnotations.Count, 3);

                    row = 1;

                    foreach (var taggedAn in taggedAnnotations)
                    {
                        batchSS.SetData(row, 1, taggedAn.UserDefinedBatchId);
                        batchSS.SetData(row, 2, taggedAn.Name);
                        batchSS.SetData(row, 3, taggedAn.Value);
                        row++;
                    }

                    batchSS.EntireRange.AutoFit();

                    wb.InsertObject(batchSS, rootFolder, WorkbookPlacement.scWorkbookDefaultPlacement).Name = annotationsSheetName;
                }

                var thisWindow = ptv.Parent as System.Windows.Window;

                if (null != thisWindow)
                {
                    thisWindow.WindowState = WindowState.Minimized;
                }
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resolves a column model item to its current name in the object manager, according to its
        /// type. Labels and characteristics are looked up by ID, external columns through profile,
        /// query and column target name, and SVB columns through the profile's column target name.
        /// Any other type throws the unexpected-type message.
        /// </summary>
        private string GetColumnName(ObjectManager om, object column_item)
        {
            if (column_item is ProcessDataExplorer.Model.Label)
            {
                return om.Labels.get_ItemByID((column_item as ProcessDataExplorer.Model.Label).Id).Name;
            }
            else if (column_item is ProcessDataExplorer.Model.Characteristic)
            {
                return om.Characteristics.get_ItemByID((column_item as ProcessDataExplorer.Model.Characteristic).Id).Name;
            }
            else if (column_item is ProcessDataExplorer.Model.ExternalColumn)
            {
                var extProf = column_item as ProcessDataExplorer.Model.ExternalColumn;

                return ((TalreRix.ExternalProfile)om.Profiles.get_ItemByID(extProf.ProfileId)).Queries.get_ItemByID(extProf.QueryId).Columns[extProf.Id].TargetName;
            }
            else if (column_item is ProcessDataExplorer.Model.SVBProfileColumn)
            {
                var svbProf = column_item as ProcessDataExplorer.Model.SVBProfileColumn;

                return (string)((TalreRix.SVBProfile)om.Profiles.get_ItemByID(svbProf.ProfileId)).Columns.get_Item(svbProf.Id).TargetName;
            }

            throw new Exception(PTLib.UnexpectedType);
        }

        /// <summary>
        /// Maps each column's variable number in ss, found under the name "profile.column", to its
        /// count of aggregation types, and reports whether any column has more than one. A column
        /// missing from ss maps under key 0, and a later column with the same number overwrites the
        /// earlier entry.
        /// </summary>
        private bool AnyColumnsAreDuplicated(ObjectManager om, _Spreadsheet ss, string prof_name, ProcessDataExplorer.Model.Profile profile, out Dictionary<int, int> vars_counts)
        {
            bool duplicates = false;

            vars_counts = new Dictionary<int, int>();

            foreach (var col_item in profile.ColumnItems)
            {
                string var_name = string.Format("{0}.{1}", prof_name, GetColumnName(om, col_item));
                // Variables were renamed to "profile.column" in ExtractRawData, so the lookup uses
                // the same prefix.
                int var_idx = ss.VariableNumber(var_name);

                vars_counts[var_idx] = col_item.AggregationTypes.Count;

                if (col_item.AggregationTypes.Count > 1)
                {
                    duplicates = true;
                }
            }

            return duplicates;
        }

        /// <summary>
        /// Runs the implied filtering and all profiles on the OnOffload server.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="om"></param>
        /// <param name="state"></param>
        ///
        private void RunProcessDataExplorerOnServer(int hwndParent, STATISTICA.Application app, ObjectManager om,
                                                    ProcessDataExplorerState state)
        {
            var xml = state.SaveXML();
            // The add-in is looked up once and cached in the field. If it is still null, the
            // missing add-in is reported as a COMException.
            if (null == _wsClient)
            {
                _wsClient = (WSClient)app.AddIns["AlreRen.WebSTATISTICACore.Client"];
            }

            if (null == _wsClient)
            {
                throw new COMException(PTLib.WebStatAddInNotInstalled);
            }

            // If the user is not logged in, an interactive login is offered. If that still leaves
            // them logged out, the method returns quietly and no job is submitted.
            if (false == _wsClient.IsLoggedIn())
            {
                _wsClient.InteractiveLogin((int)InteractiveLoginFlag.loginDefault);

                if (false == _wsClient.IsLoggedIn())
                {
                    return;
                }
            }

            // The job's parameters go into a dictionary object: task metadata keys, plus the full
            // state XML under PDEDefinition.
            WSClientLib._Dictionary d = (WSClientLib._Dictionary)new DICTIONARYLib.Dictionary();

            d.Set("WSClient_TaskType", "MACRO");
            d.Set("WSClient_TaskURI", "/ProcessDataExplorer.svb");
            d.Set("WSClient_TaskName", "Process Data Explorer");
            d.Set("WSClient_TaskTag", "ProcessDataExplorer");
            d.Set("WSClient_TaskDescription", "Process Data Explorer");
            d.Set("WSClient_DataNotRequired", ""); // No server-side processing is needed.

            d.Set("PDEDefinition", xml);

            _wsClient.JobClient.SubmitBatchJob("/OffloadTask.svb", d, "STATISTICA Client|Process Data Explorer| ");

            // Audit logging happens after submission and is best effort. Any failure in it is
            // swallowed, and the profile list and batch count are passed as empty and 0.
            try
            {
                if (om.SystemOptions.AuditLog.MonitorRun)
                {
                    ICssSPC spc = (ICssSPC)app.get_Parm2Ex(2039);

                    var unitOpFolderName = om.FindFolder(state.BatchSpec.UnitOp).Name;
                    var unitOpID = state.BatchSpec.UnitOp;
                    var profIDList = "";
                    var batchCount = 0;

                    var batchIdsList = new List<String>();

                    foreach (Batch batch in state.BatchSpec.Batches)
                    {
                        batchIdsList.Add(batch.DisplayText);
                    }
                    
                    var batchIdsConcat = Support.ListToString(batchIdsList);

                    var message = string.Format("Unit Op: [{0}] Batches: [{1}]", unitOpFolderName, batchIdsConcat);

                    spc.AddLogEntry("server run", "", "pde", "", "success", profIDList, "", "", batchCount, unitOpID, message);
                }
            }
            catch(Exception)
            {

            }

            // The confirmation dialog is owned by the caller's parent window through the interop
            // helper, as the other dialogs are.
            var dlg = new RunOnServerConfirmationDlg();

            WindowInteropHelper helper = new WindowInteropHelper(dlg);
            IntPtr hwnd = new IntPtr(hwndParent);
            helper.Owner = hwnd;

            var dialogResult = dlg.ShowDialog();

            // Only an OK result with the check box explicitly ticked opens the task status dialog;
            // every other outcome returns with nothing more done.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                if (dlg.checkBox1.IsChecked.HasValue)
                {
                    var value = dlg.checkBox1.IsChecked.Value;

                    if (value)
                    {
                        _wsClient.TaskStatusDialog(app, true); // Auto-hide dialog.
                    }
                }
            }
        }

        /// <summary>
        /// Per-profile working record: the profile model, its resolved name, its current
        /// spreadsheet and the names of its batch-ID, previous-batch-ID, weight and timestamp
        /// variables. ExtractRawData fills the names and then prefixes them with "profile." to
        /// match the renamed variables. The aggregation steps later replace _ss_data with derived
        /// spreadsheets.
        /// </summary>
        private class RawData
        {
            public ProcessDataExplorer.Model.Profile _prof_desc;
            public string _prof_name;
            public _Spreadsheet _ss_data;
            public string _batch_id_column_name;
            public string _prev_batch_id_column_name;
            public string _weight_column_name;
            public string _timestamp_column_name;

            public RawData(ProcessDataExplorer.Model.Profile prof_desc)
            {
                _prof_desc = prof_desc;
                _prof_name = null;
                _ss_data = null;
                _batch_id_column_name = null;
                _timestamp_column_name = null;
                _prev_batch_id_column_name = null;
                _weight_column_name = null;
            }
        }

        /// <summary>
        /// For each profile whose associated unit op has batches in unit_op_to_batches, it finds
        /// the role columns for that kind of profile and builds criteria limiting extraction to
        /// those batches. Batch IDs become label, SQL or SVB filters, or a date range is used when
        /// only a timestamp exists. It then extracts the data and normalizes variable names.
        /// Profiles whose unit op is not in the map are skipped without notice.
        /// </summary>
        private List<RawData> ExtractRawData(ObjectManager om, STATISTICA.Application app, Dictionary<int, HashSet<Batch>> unit_op_to_batches,
                                             List<ProcessDataExplorer.Model.Profile> profiles, bool bShowFiltering)
        {
            // More than 900 profiles is rejected before any extraction starts.
            if (profiles.Count > 900)
            {
                throw new Exception(PTLib.TooManyProfiles);
            }

            var raw_data = new List<RawData>();

            foreach (var prof_desc in profiles)
            {
                object prof = om.Profiles.get_ItemByID(prof_desc.Id);
                // Name is read through late-bound property access, so every profile kind returned
                // by get_ItemByID works the same way.
                string prof_name = (string)prof.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, prof, null);

                SPCFolder unitOp = Support.GetAssociatedUnitOp(om, prof);

                // Only unit ops reached by the genealogy walk have entries, so profiles from
                // unrelated unit ops produce no raw data.
                if (unit_op_to_batches.ContainsKey(unitOp.ID))
                {
                    string sqlCriteria = null;
                    string lblCriteria = null;
                    string dtCriteria = null;

                    RawData rd = new RawData(prof_desc);

                    rd._prof_name = prof_name;

                    // For standard profiles, the batch-ID role is looked for first and the
                    // reference batch ID is the fallback. No batch ID at all throws, and batch
                    // filtering uses label criteria only.
                    if (prof_desc is ProcessDataExplorer.Model.StandardProfile)
                    {
                        // extract batch-id
                        rd._batch_id_column_name = GetStdProfInputItemNameByRole(om, prof_desc as ProcessDataExplorer.Model.StandardProfile, BatchGenealogy.Web.TraceabilityRole.BatchId);
                        if (null == rd._batch_id_column_name)
                        {
                            rd._batch_id_column_name = GetStdProfInputItemNameByRole(om, prof_desc as ProcessDataExplorer.Model.StandardProfile, BatchGenealogy.Web.TraceabilityRole.ReferenceBatchId);
                        }
                        rd._prev_batch_id_column_name = GetStdProfInputItemNameByRole(om, prof_desc as ProcessDataExplorer.Model.StandardProfile, BatchGenealogy.Web.TraceabilityRole.PreviousBatchId);
   
                        rd._weight_column_name = GetStdProfInputItemNameByRole(om, prof_desc as ProcessDataExplorer.Model.StandardProfile, BatchGenealogy.Web.TraceabilityRole.Weight);

                        if (null == rd._batch_id_column_name)
                        {
                            throw new Exception(string.Format(PTLib.NoBatchId, prof_name));
                        }

                        lblCriteria = GetLabelCriteria(om, prof_desc as ProcessDataExplorer.Model.StandardProfile, unit_op_to_batches[unitOp.ID], rd._batch_id_column_name);
                    }
                    else if (prof_desc is ProcessDataExplorer.Model.SVBProfile)
                    {
                        // For SVB profiles, a batch-ID column (or reference batch ID) is
                        // preferred, and the timestamp is used only when neither exists. Having
                        // neither throws.
                        TalreRix.SVBProfileColumn batch_id_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.SVBProfile, ProductTraceabilityRole.swcProductTraceabilityRole_BatchId);
                        if (null == batch_id_column)
                        {
                            batch_id_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.SVBProfile, ProductTraceabilityRole.swcProductTraceabilityRole_ReferenceBatchId);
                        }
                        TalreRix.SVBProfileColumn timestamp_column = GetTimestampColumn(om, prof_desc as ProcessDataExplorer.Model.SVBProfile);
                        if (null == batch_id_column && null == timestamp_column)
                        {
                            throw new Exception(string.Format(PTLib.NoBatchIdOrTimestamp, prof_name));
                        }

                        // With a batch-ID column the filter is by batch ID values; otherwise a
                        // timestamp column must be filterable and the filter becomes a date range
                        // over the batches.
                        if (null != batch_id_column)
                        {
                            rd._batch_id_column_name = (string)batch_id_column.TargetName;
                            dtCriteria = null;
                            sqlCriteria = GetSVBProfileCriteria(app, om, prof_desc as ProcessDataExplorer.Model.SVBProfile, unit_op_to_batches[unitOp.ID], rd._batch_id_column_name);
                        }
                        else if (null != timestamp_column)
                        {
                            rd._timestamp_column_name = (string)timestamp_column.TargetName;

                            if (false == (bool)timestamp_column.Filterable)
                            {
                                throw new Exception(string.Format(PTLib.TimestampMustBeFilterable, prof_name));
                            }

                            // This overload returns null when start or stop is missing on every
                            // batch, in which case extraction runs without a date filter.
                            dtCriteria = GetDateTimeCriteria(app, om, unit_op_to_batches[unitOp.ID]);
                        }

                        TalreRix.SVBProfileColumn prev_batch_id_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.SVBProfile, ProductTraceabilityRole.swcProductTraceabilityRole_PreviousBatchId);
                        if (null != prev_batch_id_column)
                        {
                            rd._prev_batch_id_column_name = (string)prev_batch_id_column.TargetName;
                        }

                        TalreRix.SVBProfileColumn weight_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.SVBProfile, ProductTraceabilityRole.swcProductTraceabilityRole_Weight);
                        if (null != weight_column)
                        {
                            rd._weight_column_name = (string)weight_column.TargetName;
                        }
                    }
                    else if (prof_desc is ProcessDataExplorer.Model.ExternalProfile)
                    {
                        // When the application is not interactive, an external profile whose
                        // column other than the batch ID requires a filter is rejected before any
                        // extraction.
                        if(false == app.Interactive)
                        {
                            foreach (ExternalQuery eq in (om.Profiles.get_ItemByID(prof_desc.Id) as TalreRix.ExternalProfile).Queries )
                            {
                                foreach (TalreRix.ExternalColumn ec in eq.Columns)
                                {
                                    if (ec.Filterable && ec.FilterRequired &&
                                        ec.ProductTraceabilityRole != ProductTraceabilityRole.swcProductTraceabilityRole_BatchId)
                                    {
                                        throw new Exception(string.Format(PTLib.RequiredFilteringExists, prof_name));
                                    }
                                }
                            }

                        }

                        TalreRix.ExternalColumn batch_id_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.ExternalProfile, ProductTraceabilityRole.swcProductTraceabilityRole_BatchId);
                        if (null == batch_id_column)
                        {
                            batch_id_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.ExternalProfile, ProductTraceabilityRole.swcProductTraceabilityRole_ReferenceBatchId);
                        }
                        TalreRix.ExternalColumn timestamp_column = GetTimestampColumn(om, prof_desc as ProcessDataExplorer.Model.ExternalProfile);
                        if (null == batch_id_column && null == timestamp_column)
                        {
                            throw new Exception(string.Format(PTLib.NoBatchIdOrTimestamp, prof_name));
                        }

                        if (null != batch_id_column)
                        {
                            rd._batch_id_column_name = batch_id_column.TargetName;

                            // A batch ID mapped to a label column is filtered through label
                            // criteria; any other target type uses SQL criteria on the query
                            // column.
                            if (batch_id_column.TargetType == ExternalColumnTargetType.swcLabelColumn)
                            {
                                lblCriteria = GetExtLabelCriteria(app, om, prof as TalreRix.ExternalProfile, unit_op_to_batches[unitOp.ID], batch_id_column);
                            }
                            else
                            {
                                sqlCriteria = GetSQLCriteria(app, om, prof as TalreRix.ExternalProfile, unit_op_to_batches[unitOp.ID], batch_id_column);
                            }
                        }
                        else if (null != timestamp_column)
                        {
                            rd._timestamp_column_name = timestamp_column.TargetName;
                            dtCriteria = GetDateTimeCriteria(app, om, unit_op_to_batches[unitOp.ID], timestamp_column);
                        }

                        TalreRix.ExternalColumn prev_batch_id_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.ExternalProfile, ProductTraceabilityRole.swcProductTraceabilityRole_PreviousBatchId);
                        if (null != prev_batch_id_column)
                        {
                            rd._prev_batch_id_column_name = prev_batch_id_column.TargetName;
                        }

                        TalreRix.ExternalColumn weight_column = GetColumnByRole(om, prof_desc as ProcessDataExplorer.Model.ExternalProfile, ProductTraceabilityRole.swcProductTraceabilityRole_Weight);
                        if (null != weight_column)
                        {
                            rd._weight_column_name = weight_column.TargetName;
                        }
                    }

                    // Cancellation is checked both before and after each extraction.
                    CheckProgressBarCancelled();

                    // ShowFiltering true lets ExtractData show its criteria, parameter and data
                    // dialogs; false runs without them.
                    bool runSilent = !bShowFiltering;

                    rd._ss_data = ExtractData(app, om, prof, runSilent, sqlCriteria, lblCriteria, dtCriteria);

                    rd._ss_data.LoggingReason = PTLib.ProcessDataExplorer;

                    rd._ss_data.Header.Value = string.Format("{0}.{1}", unitOp.Name, prof_name);

                    // if no batch-id column exists, then we want to add one based on the timestamp column
                    if (null == rd._batch_id_column_name && null != rd._timestamp_column_name)
                    {
                        // Timestamp-only profiles get a derived batch-ID variable that assigns
                        // rows to batches by their time windows, so later merges have a batch key.
                        rd._batch_id_column_name = AddPseudoBatchId(rd._ss_data, rd._timestamp_column_name, unit_op_to_batches[unitOp.ID]);
                    }

                    // If weightTargetName is non-null & the column is non-numeric, hit this & fix it.
                    if (null != rd._weight_column_name)
                    {
                        // A weight variable stored as text is switched to double so the weighted
                        // formula can use it. A weight name not found (number 0) is left alone.
                        int weight_vn = rd._ss_data.VariableNumber(rd._weight_column_name);
                        if (weight_vn > 0 &&
                           rd._ss_data.get_VariableType(weight_vn) == VariableType.scText)
                        {
                            rd._ss_data.set_VariableType(weight_vn, VariableType.scDouble);
                        }
                    }

                    // Each variable keeps its original name in a property and is renamed
                    // "profile.name"; for example, Temp in profile Line1 becomes Line1.Temp. Names
                    // from different profiles then never clash when merged. For raw output,
                    // RunProcessDataExplorer restores the original names from the property.
                    for (int var_no = 1; var_no <= rd._ss_data.NumberOfVariables; var_no++)
                    {
                        rd._ss_data.get_VariableProperties(var_no).Add("_ORIGINAL_VAR_NAME", rd._ss_data[var_no]);
                        rd._ss_data[var_no] = string.Format("{0}.{1}", rd._prof_name, rd._ss_data[var_no]);
                    }

                    // The role names get the same prefix, so later VariableNumber lookups find the
                    // renamed variables.
                    if (null != rd._batch_id_column_name)
                    {
                        rd._batch_id_column_name = string.Format("{0}.{1}", rd._prof_name, rd._batch_id_column_name);
                    }
                    if (null != rd._prev_batch_id_column_name)
                    {
                        rd._prev_batch_id_column_name = string.Format("{0}.{1}", rd._prof_name, rd._prev_batch_id_column_name);
                    }
                    if (null != rd._timestamp_column_name)
                    {
                        rd._timestamp_column_name = string.Format("{0}.{1}", rd._prof_name, rd._timestamp_column_name);
                    }
                    if (null != rd._weight_column_name)
                    {
                        rd._weight_column_name = string.Format("{0}.{1}", rd._prof_name, rd._weight_column_name);
                    }

                    raw_data.Add(rd);

                    CheckProgressBarCancelled();
                }

            }

            return raw_data;
        }

        /// <summary>
        /// Builds a formula reference "V&lt;n&gt;" from a variable's position; for example,
        /// variable 7 gives "V7". A name that is not found gives "V0".
        /// </summary>
        private static string MakeVarRef(string var_name, _Spreadsheet ss)
        {
            return string.Format("V{0}", ss.VariableNumber(var_name));
        }
        /// <summary>
        /// Same reference format for a number that is already known.
        /// </summary>
        private static string MakeVarRef(int vn)
        {
            return string.Format("V{0}", vn);
        }

        /// <summary>
        /// Converts each profile's data to intermediate ETL output, then chains profiles: the first
        /// remaining profile is the head, and each later profile is merged on the previous
        /// profile's batch ID equal to its own previous-batch ID. For each measurement it adds a
        /// fractional contribution formula of weight ratios, aggregates by the last profile's batch
        /// ID, renames the results to weighted averages and merges each pass into the result on
        /// variable 1.
        /// </summary>
        private _Spreadsheet RunWeightedAggregation(STATISTICA.Application app, ObjectManager om, List<RawData> raw_data, bool debugMode, out List<_Spreadsheet> merged_spreadsheets)
        {
            _Spreadsheet result_spreadsheet = null;
            merged_spreadsheets = new List<_Spreadsheet>();

            // for each profile, extract the intermediate data
            foreach (var raw in raw_data)
            {
                // Each profile's data is replaced by its intermediate ETL result before merging;
                // in debug mode with a visible application, a virtual clone is shown.
                raw._ss_data = RunETLForWeightedIntermediate(app, om, raw);

                if(debugMode && app.Visible)
                {
                    {
                        raw._ss_data.CloneVirtual().Visible = true;
                    }
                }
            }

            // Each pass chains raw_data[0] through all later profiles and then removes it; for
            // example, profiles A, B, C give passes A→B→C, B→C and C alone. The order comes from
            // the unit-op sort in RunProcessDataExplorer.
            while (raw_data.Count > 0)
            {
                // take the first profile, then foreach profile where the 'to' batch is the second batch in prof 1's from column
                RawData head = raw_data[0];

                List<string> target_profile_var_names = new List<string>();

                foreach (var col_item in head._prof_desc.ColumnItems)
                {
                    if (col_item.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Measurement)
                    {
                        string var_name = string.Format("{0}.{1}", head._prof_name, GetColumnName(om, col_item));
                        target_profile_var_names.Add(var_name);
                    }
                }

                // A head with no measurement columns adds nothing on that pass, but it is still
                // removed at the end.
                if (target_profile_var_names.Count > 0)
                {
                    int batch_id_vn = head._ss_data.VariableNumber(head._batch_id_column_name);
                    if (batch_id_vn == 0)
                    { // CHECK INPUT UI -- THIS SHOULD NOT HAPPEN!
                        throw new Exception(string.Format(PTLib.NoBatchIdSelected, head._prof_name));
                    }

                    // The filtered result keeps only the batch ID, followed by the measurement
                    // variables in this order, and it replaces head's data.
                    List<int> subsetVarNumbers = new List<int>();
                    subsetVarNumbers.Add(batch_id_vn);

                    foreach (var tpvn in target_profile_var_names)
                    {
                        subsetVarNumbers.Add(head._ss_data.VariableNumber(tpvn));
                    }

                    // MergeData DUPLICATES BATCH ID WHICH ACTUALLY SCREWS UP... UNIQUE THAT.
                    head._ss_data.FilterCasesEx(false, batch_id_vn, Support.VarListToString(subsetVarNumbers),
                                   false, "", "", "", "", false, false,
                                    false, true, out head._ss_data, false, out _Spreadsheet excludedSS);

                    head._ss_data.LoggingReason = PTLib.ProcessDataExplorer;

                    var current_spreadsheet = head._ss_data;

                    // head moves forward on each join, so each join uses the batch ID of the
                    // profile just merged: A's batch ID against B's previous-batch ID, then B's
                    // batch ID against C's previous-batch ID.
                    for (int idx = 1; idx < raw_data.Count; idx++)
                    {
                        RawData next = raw_data[idx];

                        int curr_ss_batch_id_vn = current_spreadsheet.VariableNumber(head._batch_id_column_name);
                        int next_ss_batch_id_vn = next._ss_data.VariableNumber(next._prev_batch_id_column_name);
                        if (next_ss_batch_id_vn == 0)
                        {
                            throw new Exception(string.Format(PTLib.NoPreviousBatchIdSelected, next._prof_name));
                        }

                        current_spreadsheet = current_spreadsheet.MergeVariablesMatchingEx(next._ss_data, SpreadsheetType1.scMergeRelationalHierarchical,
                                                                                           SpreadsheetType2.scMergeDelete, SpreadsheetType2.scMergeDelete,
                                                                                           SpreadsheetType3.scMergeAuto, curr_ss_batch_id_vn, next_ss_batch_id_vn);

                        current_spreadsheet.LoggingReason = PTLib.ProcessDataExplorer;

                        // Moving head forward is what makes the next iteration key on this
                        // profile's batch-ID column.
                        head = next;

                        if (debugMode && app.Visible)
                        {
                            current_spreadsheet.get_Subset("*", "", "", "", "").Visible = true;
                        }
                    }

                    // now that all of the profiles are merged, we can apply the real ETL to the profile as a whole...

                    head = raw_data[0];

                    List<int> key_vns = new List<int>();
                    foreach (string target_profile_var_name in target_profile_var_names)
                    {
                        // Example: with the measurement at variable 3 and the weights of B and C
                        // at 10 and 15 in the merged sheet, the formula becomes "=V3 * (V10 / V11)
                        // * (V15 / V16)". Each ratio divides a weight by the variable directly
                        // after it.
                        string frac_formula = string.Format("={0}", MakeVarRef(target_profile_var_name, current_spreadsheet));

                        for (int idx = 1; idx < raw_data.Count; idx++)
                        {
                            RawData next = raw_data[idx];

                            int next_weight_vn = current_spreadsheet.VariableNumber(next._weight_column_name);
                            if (next_weight_vn == 0)
                            {
                                throw new Exception(string.Format(PTLib.NoWeightColumnSelected, next._prof_name));
                            }

                            // A missing weight for any later profile throws above, so each term
                            // always refers to a weight found in the merged sheet.
                            frac_formula += string.Format(" * ({0} / {1})", MakeVarRef(next_weight_vn), MakeVarRef(next_weight_vn + 1));
                        }

                        string fracName = string.Format(PTLib.FractionalContribution, target_profile_var_name);

                        // The new variable goes after the last one, so its number is
                        // NumberOfVariables right after the call, and that number is recorded as a
                        // key for the final aggregation.
                        current_spreadsheet.AddVariables(fracName, current_spreadsheet.NumberOfVariables, 1, VariableType.scDouble, Missing.Value, Missing.Value, Missing.Value, frac_formula);

                        key_vns.Add(current_spreadsheet.NumberOfVariables);
                    }

                    // Recalculation is needed because RunProcessDataExplorer turns automatic
                    // recalculation off for the whole run.
                    current_spreadsheet.Recalculate();

                    current_spreadsheet.Name = string.Format(PTLib.MergedData, head._prof_name);
                    current_spreadsheet.Header.Value = "";

                    current_spreadsheet.AutoFitVariables(true, true, false);

                    // Removing _ORIGINAL_VAR_NAME means the later name-restoring loop leaves the
                    // merged sheet's prefixed names as they are.
                    for (int idx = 1; idx <= current_spreadsheet.NumberOfVariables; idx++)
                    {
                        var props = current_spreadsheet.get_VariableProperties(idx);

                        if (props.Exists("_ORIGINAL_VAR_NAME"))
                        {
                            props.Remove("_ORIGINAL_VAR_NAME");
                        }
                    }

                    merged_spreadsheets.Add(current_spreadsheet);

                    // The final aggregation groups by the batch ID of the last profile in the
                    // chain.
                    int id_vn_2 = current_spreadsheet.VariableNumber(raw_data[raw_data.Count - 1]._batch_id_column_name);
                    current_spreadsheet = RunETLForWeightedFinal(app, current_spreadsheet, id_vn_2, key_vns);

                    current_spreadsheet.Name = PTLib.AggregatedData;
                    current_spreadsheet.Header.Value = "";

                    foreach (var target_profile_var_name in target_profile_var_names)
                    {
                        string frac_name = string.Format(PTLib.FractionalContribution, target_profile_var_name);

                        // Fractional contribution variables still present after aggregation are
                        // renamed to weighted-average names; missing ones are skipped.
                        int frac_vn = current_spreadsheet.VariableNumber(frac_name);

                        if (frac_vn > 0)
                        {
                            current_spreadsheet[frac_vn] = string.Format(PTLib.WeightedAverage, target_profile_var_name);
                        }
                    }

                    current_spreadsheet.AutoFitVariables(true, true, false);

                    // The first pass's sheet becomes the result. Later ones are joined
                    // relationally on variable 1 of each side, with missing values filled in.
                    if (null == result_spreadsheet)
                    {
                        result_spreadsheet = current_spreadsheet;
                    }
                    else
                    {
                        result_spreadsheet = result_spreadsheet.MergeVariablesMatchingEx(current_spreadsheet, SpreadsheetType1.scMergeRelational,
                                                                                         SpreadsheetType2.scMergeFillWithMD, SpreadsheetType2.scMergeFillWithMD,
                                                                                         SpreadsheetType3.scMergeAuto, "1", "1");
                    }
                }

                // Removing the head shortens raw_data, so the loop ends after one pass per
                // profile.
                raw_data.RemoveAt(0);
            }

            result_spreadsheet.LoggingReason = PTLib.ProcessDataExplorer;
            result_spreadsheet.Header.Value = "";

            result_spreadsheet.Name = PTLib.AggregatedData;
            result_spreadsheet.Header.Value = "";
            return result_spreadsheet;
        }

        /// <summary>
        /// Builds a sheet relating every reached batch to its primary batch. For each profile, it
        /// duplicates variables that need several aggregations, renames them with an aggregation
        /// suffix and joins the profile with the relationship sheet on batch ID, so every row gains
        /// its primary batch. It then stores metadata on the window and passes all profiles, with
        /// their variable-to-aggregation maps, to RunETL.
        /// </summary>
        private _Spreadsheet RunUnweightedAggregation(STATISTICA.Application app, ObjectManager om, List<RawData> raw_data,
                                                      SortedSet<Tuple<Batch, Batch>> batch_and_primary_batch, bool debugMode,
                                                      out List<_Spreadsheet> output_spreadsheets)
        {
            output_spreadsheets = new List<_Spreadsheet>();

            List<Dictionary<int, AggregationType>> profiles_agg_var_map = new List<Dictionary<int, AggregationType>>();

            // The relationship sheet is always the first output spreadsheet, whatever the profiles
            // produce.
            _Spreadsheet batch_merge_ss = CreateBatchMergeSpreadsheet(app, batch_and_primary_batch);
            batch_merge_ss.LoggingReason = PTLib.ProcessDataExplorer;
            batch_merge_ss.Header.Value = batch_merge_ss.Name;

            output_spreadsheets.Add(batch_merge_ss);

            foreach (var raw in raw_data)
            {
                Dictionary<int, int> vars_counts;
                // Example: in a five-variable sheet, a column at variable 3 with Mean and Max
                // gives the list 1,2,3,3,4,5. The subset then holds two adjacent copies at 3 and
                // 4, which the var_idx + idx2 indexing below depends on.
                if (AnyColumnsAreDuplicated(om, raw._ss_data, raw._prof_name, raw._prof_desc, out vars_counts))
                {
                    List<int> profile_vars = new List<int>();

                    for (int idx = 0; idx < raw._ss_data.NumberOfVariables; idx++)
                    {
                        profile_vars.Add(idx + 1);
                    }

                    // A variable with n aggregation types gets n − 1 extra copies.
                    foreach (var var_count in vars_counts)
                    {
                        for (int c = 1; c < var_count.Value; c++)
                        {
                            profile_vars.Add(var_count.Key);
                        }
                    }

                    profile_vars.Sort(); // SORT IS CRITICAL FOR THE NAMED CELL USAGE LATER

                    raw._ss_data = raw._ss_data.get_Subset(Support.VarListToString(profile_vars), "", "", "", "");
                    raw._ss_data.LoggingReason = PTLib.ProcessDataExplorer;
                }

                CheckProgressBarCancelled();

                List<int> include_vars = new List<int>();
                Dictionary<int, AggregationType> vars_to_agg_types = new Dictionary<int, AggregationType>();

                foreach (var col_item in raw._prof_desc.ColumnItems)
                {
                    string var_name = string.Format("{0}.{1}", raw._prof_name, GetColumnName(om, col_item));
                    int var_idx = raw._ss_data.VariableNumber(var_name);

                    // A column missing from the extracted data (number 0) is skipped and takes no
                    // part in aggregation.
                    if (var_idx != 0)
                    {
                        // Measurements, annotations and any column with several aggregations get
                        // one variable per aggregation, named like Line1.Temp_Mean and
                        // Line1.Temp_Max. Copies after the first are flagged _DELETE_VARIABLE, so
                        // they are dropped from the raw output later.
                        if (col_item.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Measurement ||
                            col_item.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Annotation ||
                            col_item.AggregationTypes.Count > 1)
                        {
                            for (int idx2 = 0; idx2 < col_item.AggregationTypes.Count; idx2++)
                            {
                                include_vars.Add(var_idx + idx2);

                                if (idx2 > 0)
                                {
                                    raw._ss_data.get_VariableProperties(var_idx + idx2).Add("_DELETE_VARIABLE", true);
                                }

                                raw._ss_data[var_idx + idx2] = string.Format("{0}_{1}", raw._ss_data[var_idx + idx2], col_item.AggregationTypes[idx2].ToString());

                                vars_to_agg_types[var_idx + idx2] = col_item.AggregationTypes[idx2];
                            }
                        }
                        else
                        {
                            // Other columns keep their name and use only their first aggregation
                            // type.
                            include_vars.Add(var_idx);
                            vars_to_agg_types[var_idx] = col_item.AggregationTypes[0];
                        }
                    }
                }

                include_vars.Sort();

                // Hierarchical relational merge: the profile's batch-ID column (quoted name) is
                // matched against variable 1 of the relationship sheet. The primary batch variable
                // is then taken to be the last variable, which is what the dictionary entry below
                // records.
                raw._ss_data = raw._ss_data.MergeVariablesMatchingEx(batch_merge_ss, SpreadsheetType1.scMergeRelationalHierarchical,
                                                                     SpreadsheetType2.scMergeDelete, SpreadsheetType2.scMergeDelete,
                                                                     SpreadsheetType3.scMergeAuto, Support.QuoteString(raw._batch_id_column_name), "1",
                                                                     null, null, "", "", "", "", "", "", "", "", false, false, false,
                                                                     false, false, true, false, false, true);
                raw._ss_data.LoggingReason = PTLib.ProcessDataExplorer;
                // The primary batch column number, the included variable list and the profile name
                // are stored in the spreadsheet window's dictionary before RunETL receives the
                // spreadsheet.
                raw._ss_data.Window.Dictionary.Set("_PRIMARY_BATCH_ID_COLUMN", raw._ss_data.NumberOfVariables);
                raw._ss_data.Window.Dictionary.Set("_INCLUDED_VARS", Support.VarListToString(include_vars));
                raw._ss_data.Window.Dictionary.Set("_PROFILE_NAME", raw._prof_name);

                raw._ss_data.Name = raw._ss_data.Header.Text;

                profiles_agg_var_map.Add(vars_to_agg_types);

                CheckProgressBarCancelled();
            }

            // profiles_agg_var_map holds one map per profile, in the same order as raw_data.
            _Spreadsheet agg_data = RunETL(app, raw_data, profiles_agg_var_map, debugMode, output_spreadsheets);

            CheckProgressBarCancelled();

            // A null aggregation result is returned as it is; only a real result is marked as
            // input and gets the aggregated-data header line.
            if (null != agg_data)
            {
                agg_data.LoggingReason = PTLib.ProcessDataExplorer;
                agg_data.InputSpreadsheet = true;
                agg_data.Header.Value = string.Concat(PTLib.AggregatedData, "\r\n", agg_data.Header.Text);
            }

            return agg_data;
        }

        /// <summary>
        /// Core local run. It saves the state, starts the progress bar and its timer, turns off
        /// automatic recalculation, walks the batch genealogy, orders the profiles by unit op and
        /// extracts them. It aggregates in the chosen mode, restores the original names on raw
        /// outputs, tags every output with the state XML and writes an audit entry. The finally
        /// block always undoes the recalculation, timer and progress bar changes, including on
        /// cancel.
        /// </summary>
        private void RunProcessDataExplorer(STATISTICA.Application app, ObjectManager om, ProcessDataExplorerState state, out _Spreadsheet result_out, out List<_Spreadsheet> rawDataSpreadsheetsOut)
        {
            // Saved before the run, so the settings are still there for LaunchExplorer to restore
            // even if the run fails.
            try
            {
                var xml = state.SaveXML();
                app.Dictionary.Set("_PROCESS_DATA_EXPLORER", xml);
            }
            catch (Exception) { }

            // The timer fires every 200 ms at render priority and advances the progress bar by one
            // step per tick.
            DispatcherTimer timer = new DispatcherTimer(DispatcherPriority.Render);

            // _pb is shared with CheckProgressBarCancelled and timer_Tick, and it is non-null only
            // while this method runs.
            _pb = app.AddProgressBar(PTLib.Working, 1, 100, true, true);
            if (app.Visible)
            {
                // Pump polling is enabled only when the application is visible.
                _pb.EnablePumpPolling(true);
            }

            // The user's setting is saved so finally can restore it. While it is off, computed
            // variables need an explicit Recalculate.
            bool saved_auto_recalc = app.Option.Spreadsheet.AutoRecalculate;

            try
            {
                app.Option.Spreadsheet.AutoRecalculate = false;

                timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
                timer.Tick += timer_Tick;
                timer.Start();

                rawDataSpreadsheetsOut = new List<_Spreadsheet>();

                Dictionary<int, HashSet<Batch>> unit_op_to_batches = new Dictionary<int, HashSet<Batch>>();
                SortedSet<Tuple<Batch, Batch>> batch_and_primary_batch = new SortedSet<Tuple<Batch, Batch>>();
                LinkedList<int> unitOpOrder = new LinkedList<int>();

                // Upstream unit ops are added at the front of unitOpOrder and downstream ones at
                // the back, so the order runs from upstream to downstream with the primary unit op
                // in between.
                GetBatchRelationships(om, state.BatchSpec.UnitOp, state.BatchSpec.Batches, unit_op_to_batches, batch_and_primary_batch, unitOpOrder);

                List<RawData> raw_data;

                // order the profiles by the position of their unit op in the batch relationships
                var unitOpIdxMap = new Dictionary<int, int>();
                // Example: an order of 12, 7, 30 gives the map 12→0, 7→1, 30→2.
                int unitOpCnt = 0;

                foreach (var unitOpId in unitOpOrder)
                {
                    unitOpIdxMap[unitOpId] = unitOpCnt++;
                }

                // Profiles are sorted by their unit op's position in the chain. The weighted path
                // depends on this, because its chain starts at the first profile.
                state.Profiles = state.Profiles.OrderBy(x => x, new ProfileComparerByUnitOp(om, unitOpIdxMap)).ToList();

                CheckProgressBarCancelled();

                raw_data = ExtractRawData(om, app, unit_op_to_batches, state.Profiles /* ALREADY FILTERED*/, state.ShowFiltering);

                // The extracted sheets are collected before aggregation replaces each profile's
                // _ss_data, so this list keeps the original extraction results.
                if (state.IncludeRawData)
                {
                    foreach (RawData resultRaw in raw_data)
                    {
                        rawDataSpreadsheetsOut.Add(resultRaw._ss_data);
                    }
                }

                result_out = null;
                // Aggregated mode aggregates per batch; any other mode runs the weighted chain.
                if (state.OperationMode == OperationModeEnum.Aggregated)
                {
                    List<_Spreadsheet> processed_data;
                    result_out = RunUnweightedAggregation(app, om, raw_data, batch_and_primary_batch, state.DebugMode, out processed_data);
                    if (state.IncludeRawData)
                    {
                        foreach (_Spreadsheet ss in processed_data)
                        {
                            rawDataSpreadsheetsOut.Add(ss);
                        }
                    }
                }
                else
                {
                    List<_Spreadsheet> processed_ssses;
                    result_out = RunWeightedAggregation(app, om, raw_data, state.DebugMode, out processed_ssses);
                    if (state.IncludeRawData)
                    {
                        foreach (_Spreadsheet ss in processed_ssses)
                        {
                            rawDataSpreadsheetsOut.Add(ss);
                        }
                    }
                }

                // Walking variables from last to first means a deletion never shifts a variable
                // still to be visited. Flagged copies are removed and prefixed names go back to
                // their saved originals.
                if (state.IncludeRawData)
                {
                    foreach (_Spreadsheet ss in rawDataSpreadsheetsOut)
                    {
                        for (int idx = ss.NumberOfVariables; idx > 0; idx--)
                        {
                            NamedProperties props = ss.get_VariableProperties(idx);

                            if (props.Exists("_DELETE_VARIABLE"))
                            {
                                ss.DeleteVariables(idx, idx);
                            }
                            else
                            {
                                object orig_name;

                                if (props.Lookup("_ORIGINAL_VAR_NAME", out orig_name))
                                {
                                    ss[idx] = (string)orig_name;
                                }
                            }
                        }
                    }
                }

                // Metadata tagging and audit logging come after the results exist, and any failure
                // in them is swallowed.
                try
                {
                    var xml = state.SaveXML();

                    // Remember that the dictionary is SO much more efficent than the window.dictionary for large-case database serialization
                    //    and challenges of that nature.                   
                    app.Dictionary.Set("_PROCESS_DATA_EXPLORER", xml);

                    if (null != result_out)
                    {
                        // Clearing the logging reason marks the end of the run's own edits on each
                        // output.
                        result_out.LoggingReason = "";

                        AddMetadata(result_out, xml);
                    }

                    foreach (var ss in rawDataSpreadsheetsOut)
                    {
                        ss.LoggingReason = "";
                        AddMetadata(ss, xml);
                    }

                    // The audit entry passes an empty profile list and a batch count of 0; only
                    // the message names the unit op and the batches.
                    if (om.SystemOptions.AuditLog.MonitorRun)
                    {
                        ICssSPC spc = (ICssSPC)app.get_Parm2Ex(2039);

                        var unitOpFolderName = om.FindFolder(state.BatchSpec.UnitOp).Name;
                        var unitOpID = state.BatchSpec.UnitOp;
                        var profIDList = "";
                        var batchCount = 0;

                        var batchIdsList = new List<String>();

                        foreach (Batch batch in state.BatchSpec.Batches)
                        {
                            batchIdsList.Add(batch.DisplayText);
                        }

                        var batchIdsConcat = Support.ListToString(batchIdsList);

                        var message = string.Format("Unit Op: [{0}] Batches: [{1}]", unitOpFolderName, batchIdsConcat);

                        spc.AddLogEntry("run", "", "pde", "", "success", profIDList, "", "", batchCount, unitOpID, message);
                    }
                }
                catch (Exception) { }
            }
            finally
            {
                // Runs on every path, including cancellation. The timer is stopped before _pb is
                // nulled, because timer_Tick dereferences it.
                app.Option.Spreadsheet.AutoRecalculate = saved_auto_recalc;
                timer.Stop();
                _pb.Remove();
                _pb = null;
            }
        }

        /// <summary>
        /// Writes the state XML and a feature code into the spreadsheet window's dictionary.
        /// LaunchExplorer reads that key from an active spreadsheet, so reopening the feature from
        /// a result restores its settings.
        /// </summary>
        private void AddMetadata(_Spreadsheet ss, string xml)
        {
            var dict = ss.Window.Dictionary;
            dict.Set("_PROCESS_DATA_EXPLORER", xml);
            dict.Set("_FEATURE_CODE", "TRAX");
        }

        /// <summary>
        /// With a result, it routes the result to a workbook and each raw sheet to non-workbook
        /// output, then selects the result's workbook item again. Without a result, it routes only
        /// the raw sheets, labeling each output with its header text.
        /// </summary>
        private void RoutePDEOutput(_Application app, _Spreadsheet result, List<_Spreadsheet> rawDataSpreadsheets)
        {
            if (null != result)
            {
                ApplicationOutput resOut = app.RouteOutput(result, PTLib.ProcessDataExplorer, /* bWorkbook */ true,/* lrArtmIfWorkbook*/
                                                           "", /* bExist */ false, Missing.Value, Missing.Value);

                resOut.Visible = true;

                Workbook workbook = null;
                WorkbookItem workbookItem = null;

                // The active item is captured right after the result is routed, before the raw
                // sheets go out, so the result item can be selected again afterwards.
                if (resOut.HasWorkbook)
                {
                    workbook = resOut.Workbook;
                    workbookItem = workbook.ActiveItem;
                }

                // Raw sheets are routed with the workbook flag false, so they are kept apart from
                // the result's workbook.
                foreach (var ss in rawDataSpreadsheets)
                {
                    ApplicationOutput rawDataOut = app.RouteOutput(ss, PTLib.ProcessDataExplorer, /* bWorkbook */ false,/* lrArtmIfWorkbook*/
                                                               "", /* bExist */ false, Missing.Value, Missing.Value);
                    rawDataOut.Visible = true;
                }

                if (null != workbookItem)
                {
                    workbook.set_ActiveInput(workbookItem);
                    workbookItem.Activate();
                    workbookItem.Select(true, WorkbookSelectionMode.scWorkbookSelectSingle);
                }
            }
            else
            {
                // Without a result, the raw sheets are the only output; the run may still have
                // produced them when aggregation returned null.
                foreach (_Spreadsheet ss in rawDataSpreadsheets)
                {
                    CheckProgressBarCancelled();
                    ApplicationOutput rawDataOut = app.RouteOutput(ss, PTLib.ProcessDataExplorer, /* bWorkbook */ false,
                                                                   /* lrArtmIfWorkbook*/ "", /* bExist */ false, Missing.Value, ss.Header.Text);
                    rawDataOut.Visible = true;
                }
            }
        }

        /// <summary>
        /// Adds a variable named "&lt;timestamp&gt;_batchid" after the last variable. It recodes
        /// that variable with one condition per batch, pairing a 0 in the value list with the
        /// batch's display text as the comment. Returns the new variable's name for use as the
        /// profile's batch-ID column.
        /// </summary>
        private string AddPseudoBatchId(_Spreadsheet ss, string timestamp_column_name, HashSet<Batch> batches)
        {
            List<int> vars = new List<int>();
            List<string> formulas = new List<string>();
            List<string> comments = new List<string>();
            string new_var_name = timestamp_column_name + "_batchid";

            ss.AddVariables(new_var_name, ss.NumberOfVariables, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            foreach (Batch batch in batches)
            {
                vars.Add(0);

                // start and stop are reset for every batch, so each condition uses only that
                // batch's own times.
                DateTime? start = null;
                DateTime? stop = null;

                if (null != batch.StartTime)
                {
                    if (false == start.HasValue)
                    {
                        start = batch.StartTime;
                    }
                    else if (start.Value > batch.StartTime.Value)
                    {
                        start = batch.StartTime;
                    }
                }

                if (null != batch.StopTime)
                {
                    if (false == stop.HasValue)
                    {
                        stop = batch.StopTime;
                    }
                    else if (stop.Value < batch.StopTime.Value)
                    {
                        stop = batch.StopTime;
                    }
                }

                // A batch with neither time throws. A missing start falls back to a fixed early
                // date, and a missing stop falls back to the current time.
                if (null == start && null == stop)
                {
                    throw new Exception(string.Format(PTLib.MissingStartOrStop, batch.DisplayText, batch.UnitOpId));
                }
                else if (null == start)
                {
                    start = new DateTime(1900, 1, 1);
                }
                else if (null == stop)
                {
                    stop = DateTime.Now;
                }

                // Example: a batch from 08:00 to 10:30 on day D gives "T >= DTDate(Y, M, D, 8, 0,
                // 0) AND T < DTDate(Y, M, D, 10, 30, 0)". The window includes its start and
                // excludes its stop.
                string formula = string.Format("{0} >= DTDate({1}, {2}, {3}, {4}, {5}, {6}) AND {0} < DTDate({7}, {8}, {9}, {10}, {11}, {12})",
                                                timestamp_column_name,
                                                start.Value.Year, start.Value.Month, start.Value.Day, start.Value.Hour, start.Value.Minute, start.Value.Second,
                                                stop.Value.Year, stop.Value.Month, stop.Value.Day, stop.Value.Hour, stop.Value.Minute, stop.Value.Second);

                formulas.Add(formula);
                comments.Add(batch.DisplayText);
            }

            // The new variable is found by name, because its number is the old NumberOfVariables
            // plus one only if nothing else changed.
            ss.Recode(ss.VariableNumber(new_var_name), SpreadsheetRecodeOtherType.scRecodeOtherValue, "", vars.ToArray(), formulas.ToArray(), comments.ToArray());
            return new_var_name;
        }

        /// <summary>
        /// Set only while RunProcessDataExplorer runs, and null otherwise.
        /// </summary>
        private STATISTICA.ProgressBar _pb;

        /// <summary>
        /// When no run is active (_pb is null) this does nothing. Otherwise cancellation surfaces
        /// as OperationCanceledException, which ReportError hides.
        /// </summary>
        private void CheckProgressBarCancelled()
        {
            if (null != _pb && _pb.Cancelled)
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// Runs only between timer.Start and timer.Stop, which bracket the time _pb is set.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            _pb.IncreaseCounter(1);
        }

        /// <summary>
        /// Given an aggregation type, figure out how to aggregate it from the server.
        /// </summary>
        /// <param name="aggType"></param>
        /// <returns></returns>
        private STAETL.AggregationStatisticsType GetETLAggregationType(AggregationType aggType)
        {
            // Maps each aggregation choice to its ETL statistic one to one, except All, which maps
            // to none. Any value not listed falls back to means.
            switch (aggType)
            {
                case AggregationType.All:
                    // really the count is all
                    return STAETL.AggregationStatisticsType.scAggregateNone;
                    
                case AggregationType.Max:
                    return STAETL.AggregationStatisticsType.scAggregateMaximum;
                case AggregationType.Mean:
                    return STAETL.AggregationStatisticsType.scAggregateMeans;
                case AggregationType.Median:
                    return STAETL.AggregationStatisticsType.scAggregateMedians;
                case AggregationType.Min:
                    return STAETL.AggregationStatisticsType.scAggregateMinimum;
                case AggregationType.Mode:
                    return STAETL.AggregationStatisticsType.scAggregateMode;
                case AggregationType.StdDev:
                    return STAETL.AggregationStatisticsType.scAggregateStdDev;
                case AggregationType.Sum:
                    return STAETL.AggregationStatisticsType.scAggregateSum;
                case AggregationType.First:
                    return STAETL.AggregationStatisticsType.scAggregateFirst;
                case AggregationType.Last:
                    return STAETL.AggregationStatisticsType.scAggregateLast;

                // default is means
                default:
                    return STAETL.AggregationStatisticsType.scAggregateMeans;
            }
        }

        /// <summary>
        /// Builds one row per (batch, primary batch) pair, in the SortedSet's order, with display
        /// text in both columns. Variable 1 is the key the unweighted merge matches against.
        /// </summary>
        private _Spreadsheet CreateBatchMergeSpreadsheet(STATISTICA.Application app, SortedSet<Tuple<Batch, Batch>> batch_and_primary_batch)
        {
            _Spreadsheet ss = (_Spreadsheet)app.Spreadsheets.New(PTLib.BatchRelationships);
            ss.SetSize(batch_and_primary_batch.Count, 2);

            ss[1] = PTLib.batch_id;
            ss[2] = PTLib.primary_batch_id;

            int row = 1;

            // Rows start at 1, matching the size set above, so the sheet has no empty rows.
            foreach (var rec in batch_and_primary_batch)
            {
                ss.set_Value(row, 1, rec.Item1.DisplayText);
                ss.set_Value(row, 2, rec.Item2.DisplayText);
                row++;
            }

            ss.AutoFitVariables(true, true, false);
            return ss;
        }

        /// <summary>
        /// Runs one profile through the current monitor service with data-only options and the
        /// given criteria. It polls in 300 ms waits, checking for cancellation between them, and
        /// returns the result spreadsheet. The run status is then deleted without purging.
        /// </summary>
        private _Spreadsheet ExtractData(STATISTICA.Application app, ObjectManager om, object profile, bool runSilent, string sqlCriteria, string lblCriteria, string dtCriteria)
        {
            MonitorService monitorService = new MonitorServiceCreator().get_CurrentServiceEx(app);
            MonitorRunOption runOptions = new MonitorRunOption();

            bool allowDataDialog = false;

            // The data dialog is allowed for standard profiles when not silent, and for external
            // profiles only when they have a timestamp or label column. SVB profiles never allow
            // it.
            if (profile is TalreRix.StandardProfile)
            {
                allowDataDialog = !runSilent;
            }
            else if (profile is TalreRix.ExternalProfile)
            {
                allowDataDialog = !runSilent && (HasTimestamp(profile as TalreRix.ExternalProfile) || HasLabel(profile as TalreRix.ExternalProfile));
            }

            runOptions.Add("TargetSpreadsheetFileName", "NoFile");
            runOptions.Add("DisableAutoTransfer", true);
            runOptions.Add("StopOnSVBRunError", true);
            runOptions.Add("CollectRunInfo", true);
            runOptions.Add("CheckMonitorRunEntryExist", false);
            runOptions.Add("DataOnly", true);

            // The criteria dialog is still forced whenever required fields need values, even in
            // silent mode.
            runOptions.Add("Force_Display_SQLCriteria_Dialog_If_Required_Fields_Need_Values", true);

            if (!runSilent)
            {
                runOptions.Add("AlwaysDisplaySQLCriteriaDialog", true);
                runOptions.Add("AlwaysDisplayParameterDialog", true);
            }

            if (allowDataDialog)
            {
                runOptions.Add("AlwaysDisplayDDDialog", true);
            }

            // Null or empty criteria strings are not passed at all, so the profile runs without
            // that filter.
            if (null != sqlCriteria && sqlCriteria.Length > 0)
            {
                runOptions.Add("SQLCriteria", sqlCriteria);
            }

            if (null != lblCriteria && lblCriteria.Length > 0)
            {
                runOptions.Add("monitor.criteria", lblCriteria);
            }
            if (null != dtCriteria && dtCriteria.Length > 0)
            {
                runOptions.Add("monitor.datetime", dtCriteria);
            }

            // The ID is read through late binding, because the profile arrives as a plain object
            // of any profile kind.
            int profID = (int)profile.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, profile, null);

            MonitorRunStatus status = monitorService.RunProfile(profID, runOptions);

            // A null status is reported with a plain exception, not OperationCanceledException, so
            // ReportError shows its message.
            if (null == status)
            {
                throw new Exception("Operation cancelled");
            }

            WaitResult result;
            do
            {
                // Timeouts keep the loop going. Any result other than completed throws the
                // status's error message.
                result = status.WaitForComplete(300);
                CheckProgressBarCancelled();
            }
            while (result == WaitResult.swcTimedOut);

            if (result != WaitResult.swcCompleted)
            {
                throw new Exception(status.ErrorMessage);
            }

            // The result is taken before the status is deleted.
            _Spreadsheet output = (_Spreadsheet)status.Result;

            status.Delete(/* bPurge */ false);
            return output;
        }

        /// <summary>
        /// Returns true once any column in any query targets a timestamp. Both collections are
        /// 1-based.
        /// </summary>
        private bool HasTimestamp(TalreRix.ExternalProfile prof)
        {
            ExternalQueries queries = prof.Queries;

            for (int i = 1; i <= queries.Count; i++)
            {
                ExternalColumns columns = queries[i].Columns;

                for (int j = 1; j <= columns.Count; j++)
                {
                    if (columns[j].TargetType == ExternalColumnTargetType.swcTimeStampColumn)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same 1-based scan as HasTimestamp, looking for a label column instead.
        /// </summary>
        private bool HasLabel(TalreRix.ExternalProfile prof)
        {
            ExternalQueries queries = prof.Queries;

            for (int i = 1; i <= queries.Count; i++)
            {
                ExternalColumns columns = queries[i].Columns;

                for (int j = 1; j <= columns.Count; j++)
                {
                    if (columns[j].TargetType == ExternalColumnTargetType.swcLabelColumn)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first column with the role, in query order then column order, or null when
        /// none has it.
        /// </summary>
        private TalreRix.ExternalColumn GetColumnByRole(ObjectManager om, ProcessDataExplorer.Model.ExternalProfile prof_desc, ProductTraceabilityRole role)
        {
            foreach (ExternalQuery query in ((TalreRix.ExternalProfile)om.Profiles.get_ItemByID(prof_desc.Id)).Queries)
            {
                foreach (TalreRix.ExternalColumn col in query.Columns)
                {
                    if (col.ProductTraceabilityRole == role)
                    {
                        return col;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first timestamp-target column across the queries, or null.
        /// </summary>
        private TalreRix.ExternalColumn GetTimestampColumn(ObjectManager om, ProcessDataExplorer.Model.ExternalProfile prof_desc)
        {
            foreach (ExternalQuery query in ((TalreRix.ExternalProfile)om.Profiles.get_ItemByID(prof_desc.Id)).Queries)
            {
                foreach (TalreRix.ExternalColumn col in query.Columns)
                {
                    if (col.TargetType == ExternalColumnTargetType.swcTimeStampColumn)
                    {
                        return col;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the profile's external SQL criteria from the current monitor service, or from one
        /// created from session values read from the application. It adds one OR equality on the
        /// batch query column per non-empty customer batch ID and returns the criteria content.
        /// Null criteria means batch-ID filtering is unavailable, and that throws.
        /// </summary>
        private string GetSQLCriteria(STATISTICA.Application app, ObjectManager om, TalreRix.ExternalProfile prof, HashSet<Batch> batches, TalreRix.ExternalColumn batch_id_column)
        {
            MonitorServiceCreator monSvcCrtr = (MonitorServiceCreator) new SWLMonitorService.MonitorServiceCreator();
            MonitorService monSvc = monSvcCrtr.get_CurrentServiceEx(app);
            if (null == monSvc)
            {
                // The session values are read from the application as strings; the second is
                // parsed as an int, which throws if it is not numeric.
                monSvc = monSvcCrtr.CreateBySession(app[2037, ""], int.Parse(app[2038, ""]), app, false);
            }

            // A null result here is reported as the batch ID needing to be filterable.
            ExtSQLCriteria criteria = monSvc.get_ProfileExtSQLCriteria(prof.ID);

            if (null == criteria)
            {
                throw new Exception(string.Format(PTLib.BatchIdMustBeFilterable, batch_id_column.Name, prof.Name));
            }

            ExtColumn extCol = new ExtColumn();
            extCol.ColumnName = batch_id_column.Name;
            extCol.QueryName = batch_id_column.Parent.Name;

            // Batches with an empty customer ID add no criterion; if all are empty, the criteria
            // carry no batch condition.
            foreach (var batch in batches)
            {
                if (batch.CustomerBatchId.Length > 0)
                {
                    ExtCriteria extCrit = new ExtCriteria();
                    extCrit.AndOr = "or";
                    extCrit.Operator = "=";
                    // Quotes are doubled inside the literal; for example, O'Neil becomes
                    // 'O''Neil'.
                    extCrit.Value = string.Format("'{0}'", batch.CustomerBatchId.Replace("'", "''"));

                    criteria.AddCriteria(extCol, extCrit);
                }
            }

            return (string)criteria.get_Content(0);
        }

        /// <summary>
        /// Takes the earliest start and the latest stop over all batches; for example, 08:00–10:00
        /// and 09:00–12:00 give 08:00–12:00. If either end is missing on every batch, it returns
        /// null and no date filter is applied. No owner is set, unlike the external variant.
        /// </summary>
        private string GetDateTimeCriteria(STATISTICA.Application app, ObjectManager om, HashSet<Batch> batches)
        {
            DateTime? start = null;
            DateTime? stop = null;

            foreach (Batch batch in batches)
            {
                if (null != batch.StartTime)
                {
                    if (false == start.HasValue)
                    {
                        start = batch.StartTime;
                    }
                    else if (start.Value > batch.StartTime.Value)
                    {
                        start = batch.StartTime;
                    }
                }

                if (null != batch.StopTime)
                {
                    if (false == stop.HasValue)
                    {
                        stop = batch.StopTime;
                    }
                    else if (stop.Value < batch.StopTime.Value)
                    {
                        stop = batch.StopTime;
                    }
                }
            }

            // Unlike the external variant, this overload never fills in a missing end.
            if (null == start || null == stop)
            {
                return null;
            }

            DateTimeCriterion dt = new DateTimeCriterion();
            dt.Type = DateTimeCriteriaType.swcFixedRange;
            dt.FixedFrom = start.Value;
            dt.FixedTo = stop.Value;

            return (string)dt.get_Content(0);
        }

        /// <summary>
        /// The external variant: it needs a filterable timestamp column, computes the same
        /// earliest-start and latest-stop range, and sets the query name as owner.
        /// </summary>
        private string GetDateTimeCriteria(STATISTICA.Application app, ObjectManager om, HashSet<Batch> batches, TalreRix.ExternalColumn timestamp_column)
        {
            if (false == timestamp_column.Filterable)
            {
                return null;
            }

            DateTime? start = null;
            DateTime? stop = null;

            foreach (Batch batch in batches)
            {
                if (null != batch.StartTime)
                {
                    if (false == start.HasValue)
                    {
                        start = batch.StartTime;
                    }
                    else if (start.Value > batch.StartTime.Value)
                    {
                        start = batch.StartTime;
                    }
                }

                if (null != batch.StopTime)
                {
                    if (false == stop.HasValue)
                    {
                        stop = batch.StopTime;
                    }
                    else if (stop.Value < batch.StopTime.Value)
                    {
                        stop = batch.StopTime;
                    }
                }
            }

            // Both ends missing returns null. A missing start falls back to a fixed early date,
            // and a missing stop falls back to the current time.
            if (null == start && null == stop)
            {
                return null;
            }
            else if (null == start)
            {
                start = new DateTime(1900, 1, 1);
            }
            else if (null == stop)
            {
                stop = DateTime.Now;
            }

            DateTimeCriterion dt = new DateTimeCriterion();
            // The owner ties the criterion to the query that holds the timestamp column.
            dt.Owner = timestamp_column.Parent.Name;
            dt.Type = DateTimeCriteriaType.swcFixedRange;
            dt.FixedFrom = start.Value;
            dt.FixedTo = stop.Value;

            return (string)dt.get_Content(0);
        }

        /// <summary>
        /// Builds label criteria owned by the batch column's query, with one entry per non-empty
        /// customer batch ID under the column's target name.
        /// </summary>
        private string GetExtLabelCriteria(STATISTICA.Application app, ObjectManager om, TalreRix.ExternalProfile prof, HashSet<Batch> batches, TalreRix.ExternalColumn batch_id_column)
        {
            LabelCriteria criteria = new LabelCriteria();
            criteria.Owner = batch_id_column.Parent.Name;

            foreach (var batch in batches)
            {
                if (batch.CustomerBatchId.Length > 0)
                {
                    criteria.Add(batch_id_column.TargetName, batch.CustomerBatchId);
                }
            }

            return (string)criteria.get_Content(0);
        }

        /// <summary>
        /// SVB counterpart of the external lookup: returns the first profile column with the role,
        /// or null.
        /// </summary>
        private TalreRix.SVBProfileColumn GetColumnByRole(ObjectManager om, ProcessDataExplorer.Model.SVBProfile prof_desc, ProductTraceabilityRole role)
        {
            foreach (TalreRix.SVBProfileColumn col in ((TalreRix.SVBProfile)om.Profiles.get_ItemByID(prof_desc.Id)).Columns)
            {
                if (col.ProductTraceabilityRole == role)
                {
                    return col;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first SVB column whose target type is a timestamp, or null.
        /// </summary>
        private TalreRix.SVBProfileColumn GetTimestampColumn(ObjectManager om, ProcessDataExplorer.Model.SVBProfile prof_desc)
        {
            foreach (TalreRix.SVBProfileColumn col in ((TalreRix.SVBProfile)om.Profiles.get_ItemByID(prof_desc.Id)).Columns)
            {
                // The SVB target type is compared through a cast to the external column enum.
                if ((ExternalColumnTargetType)col.TargetType == ExternalColumnTargetType.swcTimeStampColumn)
                {
                    return col;
                }
            }

            return null;
        }

        /// <summary>
        /// Same shape as GetSQLCriteria, but using the profile's SVB filtering object, with one
        /// value criterion per non-empty customer batch ID on the named column.
        /// </summary>
        private string GetSVBProfileCriteria(STATISTICA.Application app, ObjectManager om, ProcessDataExplorer.Model.SVBProfile prof_desc, HashSet<Batch> batches, string batch_id_column_name)
        {
            MonitorServiceCreator monSvcCrtr = (MonitorServiceCreator) new SWLMonitorService.MonitorServiceCreator();
            MonitorService monSvc = monSvcCrtr.get_CurrentServiceEx(app);
            if (null == monSvc)
            {
                monSvc = monSvcCrtr.CreateBySession(app[2037, ""], int.Parse(app[2038, ""]), app, false);
            }

            // Null means filtering is not enabled for the profile, which throws below.
            SVBDataMonitorFiltering criteria = monSvc.get_ProfileSVBDataMonitorFiltering(prof_desc.Id, 0);

            if (null == criteria)
            {
                // The profile name is needed only for the error message. A failed lookup leaves
                // "unknown" in place, so the intended error is still thrown.
                string prof_name = "unknown";
                try
                {
                    object prof = om.Profiles.get_ItemByID(prof_desc.Id);
                    prof_name = (string)prof.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, prof, null);
                }
                catch (Exception) { }
                throw new Exception(string.Format(PTLib.FilteringNotEnabled, batch_id_column_name, prof_name));
            }

            foreach (var batch in batches)
            {
                if (batch.CustomerBatchId.Length > 0)
                {
                    SVBDataMonitorCriteria svbCrit = new SVBDataMonitorCriteria();
                    svbCrit.Value = batch.CustomerBatchId;

                    criteria.AddCriteria(batch_id_column_name, svbCrit);
                }
            }

            return (string)criteria.get_Content(0);
        }

        /// <summary>
        /// Finds the current name of the label or characteristic holding a traceability role. It
        /// checks the state's column items first, then the profile's input description, comparing
        /// roles by casting between the two enums. Returns null when no item has the role.
        /// </summary>
        private string GetStdProfInputItemNameByRole(ObjectManager om, ProcessDataExplorer.Model.StandardProfile prof_desc, BatchGenealogy.Web.TraceabilityRole role)
        {
            // Null is the "not found" signal that ExtractRawData uses to try the fallback role or
            // to throw.
            string col_name = null;

            foreach (ProcessDataExplorer.Model.ColumnItem col_item in prof_desc.ColumnItems)
            {
                if (col_item is ProcessDataExplorer.Model.Label)
                {
                    if (col_item.TraceabilityRole != role)
                    {
                        continue;
                    }

                    TalreRix.Label lbl = om.Labels.get_ItemByID(col_item.Id); // THIS NAME CAN BE CHANGED VIA SPC SO WE NEED TO SNAG THE CURRENT NAME TO DECLARE THIS INSTANCE

                    col_name = lbl.Name;
                    break;
                }
                else if (col_item is ProcessDataExplorer.Model.Characteristic && col_item.TraceabilityRole == role)
                {
                    TalreRix.Characteristic cht = om.Characteristics.get_ItemByID(col_item.Id); // THIS NAME CAN BE CHANGED VIA SPC SO WE NEED TO SNAG THE CURRENT NAME TO DECLARE THIS INSTANCE

                    col_name = cht.Name;
                    break;
                }
            }

            // The input description is searched only when the chosen column items had no item with
            // the role.
            if (null == col_name)
            {
                foreach (StandardProfileInputItem item in ((TalreRix.StandardProfile)om.Profiles.get_ItemByID(prof_desc.Id)).InputDescription)
                {
                    if (item.IsLabel)
                    {
                        TalreRix.Label lbl = item.Object as TalreRix.Label;
                        if (lbl.ProductTraceabilityRole != (ProductTraceabilityRole)role)
                        {
                            continue;
                        }

                        col_name = lbl.Name;
                        break;
                    }
                    else if (item.IsCharacteristic)
                    {
                        TalreRix.Characteristic cht = item.Object as TalreRix.Characteristic;
                        if (cht.ProductTraceabilityRole == (ProductTraceabilityRole)role)
                        {
                            col_name = cht.Name;
                            break;
                        }
                    }
                }
            }

            return col_name;
        }

        /// <summary>
        /// Adds every label column that does not hold a batch-ID or reference-batch-ID role with an
        /// empty value. Then adds the batch-ID label once per non-empty customer batch ID.
        /// </summary>
        private string GetLabelCriteria(ObjectManager om, ProcessDataExplorer.Model.StandardProfile prof_desc, HashSet<Batch> batches, string batch_id_label_name)
        {
            LabelCriteria criteria = new LabelCriteria();

            // Names come from the object manager rather than the saved state, so renamed labels
            // are matched by their current names.
            foreach (ProcessDataExplorer.Model.ColumnItem col_item in prof_desc.ColumnItems)
            {
                if (col_item is ProcessDataExplorer.Model.Label &&
                    col_item.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.BatchId &&
                    col_item.TraceabilityRole != BatchGenealogy.Web.TraceabilityRole.ReferenceBatchId)
                {
                    TalreRix.Label lbl = om.Labels.get_ItemByID(col_item.Id); // THIS NAME CAN BE CHANGED VIA SPC SO WE NEED TO SNAG THE CURRENT NAME TO DECLARE THIS INSTANCE

                    criteria.Add(lbl.Name, "");
                }
            }

            // With a null label name, only the empty-value entries for the other labels are added.
            if (null != batch_id_label_name)
            {
                foreach (var batch in batches)
                {
                    if (batch.CustomerBatchId.Length > 0)
                    {
                        criteria.Add(batch_id_label_name, batch.CustomerBatchId);
                    }
                }
            }

            return (string)criteria.get_Content(0);
        }
       
       

        /// <summary>
        /// Seeds the primary unit op with the primary batches and places it first in the order. It
        /// then walks each primary batch's genealogy both ways, filling unit_op_to_batches, the
        /// batch-to-primary pairs and unitOpOrder as shared output.
        /// </summary>
        private void GetBatchRelationships(ObjectManager om, int primaryUnitOp, List<Batch> primary_batches, Dictionary<int, HashSet<Batch>> unit_op_to_batches,
                                           SortedSet<Tuple<Batch, Batch>> batch_and_primary_batch, LinkedList<int> unitOpOrder)
        {
            HashSet<Batch> batch_set = new HashSet<Batch>();
            foreach (Batch b in primary_batches)
            {
                batch_set.Add(b);
            }

            unit_op_to_batches[primaryUnitOp] = batch_set;
            unitOpOrder.AddLast(primaryUnitOp);

            // fill in customer batch id..
            foreach (Batch batch in primary_batches)
            {
                // A batch with Id 0 but a customer ID is initialized from the first found item
                // whose unit op is the primary one, so the lookup by ID below can succeed.
                if (batch.Id == 0 && batch.CustomerBatchId.Length > 0)
                {
                    object[] spcBatchItems = om.ProductTraceabilityHelper.FindBatches(batch.CustomerBatchId);
                    if (null != spcBatchItems && spcBatchItems.Length > 0)
                    {
                        foreach (TalreRix.BatchItem spcBatchItem in spcBatchItems)
                        {
                            if (spcBatchItem.Parent.UnitOperation.ID == primaryUnitOp)
                            {
                                batch.Init(spcBatchItem);
                                break;
                            }
                        }
                    }
                }

                // A batch whose ID is still unknown here stops the whole run with the not-found
                // message.
                TalreRix.Batch spcBatch = om.ProductTraceabilityHelper.FindBatchById(batch.Id);
                if (null == spcBatch)
                {
                    throw new Exception(string.Format(PTLib.BatchIdNotFound, batch.DisplayText));
                }

                // Each item of the primary batch starts both walks. Cancellation is checked per
                // item, because the walks can be long.
                foreach (object obj in spcBatch.Items)
                {
                    CheckProgressBarCancelled();
                    BatchItem batch_item = obj as BatchItem;

                    GetNextBatchIds(batch, batch_item, unit_op_to_batches, batch_and_primary_batch, unitOpOrder);
                    GetPrevBatchIds(batch, batch_item, unit_op_to_batches, batch_and_primary_batch, unitOpOrder);
                }
            }
        }

        /// <summary>
        /// Records the item's batch under its unit op, appending a newly seen unit op to the end of
        /// the order. It pairs the batch with its primary batch and recurses into every item of
        /// every next batch.
        /// </summary>
        private void GetNextBatchIds(Batch primary_batch, BatchItem batch_item, Dictionary<int, HashSet<Batch>> unit_op_to_batches,
                                     SortedSet<Tuple<Batch, Batch>> batch_and_primary_batch, LinkedList<int> unitOpOrder)
        {
            TalreRix.Batch batch = batch_item.Parent;
            int unit_op_id = batch.UnitOperation.ID;

            // A unit op seen for the first time gets an empty set; downstream ones go to the back
            // of unitOpOrder.
            if (false == unit_op_to_batches.ContainsKey(unit_op_id) || null == unit_op_to_batches[unit_op_id])
            {
                unit_op_to_batches[unit_op_id] = new HashSet<Batch>();
                unitOpOrder.AddLast(unit_op_id);
            }

            var b = new Batch(batch_item);
            unit_op_to_batches[unit_op_id].Add(b);
            batch_and_primary_batch.Add(new Tuple<Batch, Batch>(b, primary_batch));

            // The next batches are iterated dynamically, and each of their items is walked with
            // the same primary batch.
            foreach (dynamic next_batch in batch.NextBatches)
            {
                foreach (BatchItem item in next_batch.Items)
                {
                    GetNextBatchIds(primary_batch, item, unit_op_to_batches, batch_and_primary_batch, unitOpOrder);
                }
            }
        }

        /// <summary>
        /// Mirror of GetNextBatchIds going upstream, with a newly seen unit op placed at the front.
        /// For example, a primary at Fill with previous Mix and next Pack gives the order Mix,
        /// Fill, Pack.
        /// </summary>
        private void GetPrevBatchIds(Batch primary_batch, BatchItem batch_item, Dictionary<int, HashSet<Batch>> unit_op_to_batches,
                                     SortedSet<Tuple<Batch, Batch>> batch_and_primary_batch, LinkedList<int> unitOpOrder)
        {
            TalreRix.Batch batch = batch_item.Parent;
            int unit_op_id = batch.UnitOperation.ID;

            // Upstream unit ops go to the front, so the earliest step comes first.
            if (false == unit_op_to_batches.ContainsKey(unit_op_id) || null == unit_op_to_batches[unit_op_id])
            {
                unit_op_to_batches[unit_op_id] = new HashSet<Batch>();
                unitOpOrder.AddFirst(unit_op_id);
            }

            var b = new Batch(batch_item);
            unit_op_to_batches[unit_op_id].Add(b);
            batch_and_primary_batch.Add(new Tuple<Batch, Batch>(b, primary_batch));

            foreach (dynamic prev_batch in batch.PreviousBatches)
            {
                foreach (BatchItem item in ((TalreRix.Batch)prev_batch).Items)
                {
                    GetPrevBatchIds(primary_batch, item, unit_op_to_batches, batch_and_primary_batch, unitOpOrder);
                }
            }
        }
    }
}
