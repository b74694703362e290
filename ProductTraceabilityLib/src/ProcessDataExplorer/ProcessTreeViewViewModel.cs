/*
 * Implements the process tree view's open, save, print, copy, explore, output and batch commands
 * by driving the view passed to the base class, the launcher's analysis and its application
 * object. Image-size settings are read on first use through GetSettings from the server's INI
 * option data and cached in fields where zero means "not loaded yet". The print and batch commands
 * switch off the analysis auto-minimize option while a dialog runs and restore it in a finally
 * block. The explore and batch commands look up batch items by batch id through the object
 * manager. Explore hands those items to a separate explorer UI, while batch turns them into
 * diagram XML and loads it into the view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using ProcessTreeViewLib;
using ProcessDataExplorer.Model;
using PTResourceLib;
using SPCLib;
using AlreRen.BatchGenealogy.Client;

namespace ProcessDataExplorer
{
    internal class ProcessTreeViewViewModel : BaseViewModel
    {
        private readonly ProcessTreeViewerLauncher _launcher;
        /// <summary>
        /// Zero means not loaded yet; the getter fills it on the first read. If the stored setting
        /// parses to 0, the field stays zero and the lookup is repeated on the next read.
        /// </summary>
        private int _MaxImageDimension = 0;
        /// <summary>
        /// Fallback used when the PTVMaxImageDimension setting is missing, empty or not an integer.
        /// </summary>
        private int _MaxImageDefault = 128;
        private const int _DefBatchButtonImageWidth = 128;
        /// <summary>
        /// Same lazy scheme as _MaxImageDimension, with a fallback of 128.
        /// </summary>
        private int _BatchButtonImageWidth = 0;
        private const int _DefBatchButtonImageHeight = 64;
        /// <summary>
        /// Same lazy scheme, with a fallback of 64.
        /// </summary>
        private int _BatchButtonImageHeight = 0;

        public ProcessTreeViewViewModel(ProcessTreeView ptv, ProcessTreeViewerLauncher launcher)
            : base(ptv)
        {
            _launcher = launcher;
        }

        /// <summary>
        /// Reads the chosen file as text and passes the raw XML to the view's loader. Cancelling
        /// the dialog does nothing, and a failure in either reading or loading shows the open-error
        /// message.
        /// </summary>
        protected override void DoOpenCommand()
        {
            // Created outside the try so that the catch block can still put the selected file name
            // into the error message.
            var fileDialog = new OpenFileDialog();
            try
            {
                fileDialog.Filter = ProcessTreeViewLibResources.PTVOpenFilesString;
                if (fileDialog.ShowDialog() == true)
                {
                    string rawXml;
                    using (var reader = new StreamReader(fileDialog.FileName))
                    {
                        rawXml = reader.ReadToEnd();
                    }
                    _ptv.DoLoadDocument(rawXml);
                }

            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(ProcessTreeViewLibResources.PTVOpenError, fileDialog.FileName));
            }
        }

        protected override void DoSaveCommand()
        {
            var fileDialog = new SaveFileDialog();
            fileDialog.Filter = ProcessTreeViewLibResources.PTVSaveFilesString;
            // Appended when the user types a name without an extension.
            fileDialog.DefaultExt = "sptx";
            if (fileDialog.ShowDialog() == true)
            {
                var fileName = fileDialog.FileName;
                // Only the save call is guarded. Errors thrown while the dialog itself is shown
                // are not caught here.
                try
                {
                    _ptv.DoSave(fileName);
                }
                catch
                {
                    MessageBox.Show(string.Format(ProcessTreeViewLibResources.SaveFileErrorMsg, fileName));
                }
            }
        }

        protected override void DoPrintCommand()
        {
            // The current value is saved first so the finally block can restore it, whether the
            // user cancels or printing throws.
            bool autoMinimize = _launcher.Analysis.AnalysisOption.AutoMinimize;
            try
            {
                _launcher.Analysis.AnalysisOption.AutoMinimize = false;
                var printer = new PrintDialog();
                if (printer.ShowDialog().GetValueOrDefault())
                {
                    _ptv.DoPaginatedPrint(printer);
                }
            }
            finally
            {
                _launcher.Analysis.AnalysisOption.AutoMinimize = autoMinimize;
            }
        }

        protected override void DoCopyCommand()
        {
            // The clipboard entry carries the diagram XML as text. When rendering succeeds, it
            // also gets a bitmap and a metafile made from the same image.
            var dataObject = new DataObject();
            dataObject.SetText(_ptv.DiagramXml);
            var maxRenderSize = _ptv.DiagramMaxRenderSize;

            var renderedImage = _ptv.RenderTargetBitmap(true);
            if (renderedImage  != null)
            {
                dataObject.SetData(DataFormats.Bitmap, renderedImage);
                MetafileUtil.AddMetafileToDataObject(dataObject, renderedImage);
            }

            // Passing false means the data is not kept on the clipboard after the application
            // exits.
            Clipboard.SetDataObject(dataObject, false);
        }

        /// <summary>
        /// Reads a named value from the SYSTEM/SETTINGS option data of the server object that the
        /// object manager registers as "spcserver". The bytes are decoded as UTF-16, so the bytes
        /// 0x32 0x00 give "2". The method returns null when there are no bytes or when any step
        /// throws, including a failed cast.
        /// </summary>
        private string GetSettings(string sSettingsName)
        {
            // retrieve Process Tree View settings value
            string sRetValue = null;

            try
            {
                var spcServer = (ICssSPC)ObjectManager.get_Param("spcserver");
                byte[] settingBytes = (byte[])(object)spcServer.SPCGetINIOptionData("SYSTEM", "SETTINGS", sSettingsName);
                if (settingBytes.Count() > 0) sRetValue = System.Text.Encoding.Unicode.GetString(settingBytes);
            }
            catch { }

            return sRetValue;
        }

        /// <summary>
        /// MaxImageDimension governs both width and height in pixels
        /// when writing images onto the clipboard or into a report
        /// The smaller value (typically width) is automatically
        /// adjusted to accomodate aspect-ratio.
        /// </summary>

        public int MaxImageDimension
        {
            get
            {
                // On the first read the default of 128 is stored before the try, so an unparsable
                // setting such as "abc" leaves 128, while "256" gives 256.
                if (_MaxImageDimension == 0)
                {
                    _MaxImageDimension = _MaxImageDefault;
                    try
                    {
                        string sMaxImageDimension = GetSettings("PTVMaxImageDimension");
                        if ((sMaxImageDimension != null) && (sMaxImageDimension.Length > 0))
                            _MaxImageDimension = int.Parse(sMaxImageDimension);
                    }
                    catch { }
                }
                return _MaxImageDimension;
            }
        }

        /// <summary>
        /// BatchButtonImageWidth governs the maximum width of an image in a batch button
        /// The height is computed on a proportional basis
        /// </summary>
        public int BatchButtonImageWidth
        {
            get
            {
                // Same pattern: the default of 128 is stored first, then the
                // PTVDefBatchButtonImageWidth setting replaces it if it parses as an integer.
                if (_BatchButtonImageWidth == 0)
                {
                    _BatchButtonImageWidth = _DefBatchButtonImageWidth;
                    try
                    {
                        string sBatchButtonImageWidth = GetSettings("PTVDefBatchButtonImageWidth");
                        if ((sBatchButtonImageWidth != null) && (sBatchButtonImageWidth.Length > 0))
                            _BatchButtonImageWidth = int.Parse(sBatchButtonImageWidth);
                    }
                    catch { }
                }
                return _BatchButtonImageWidth;
            }
        }

        /// <summary>
        /// BatchButtonImageHeight governs the maximum height of an image in a batch button
        /// The width is computed on a proportional basis
        /// </summary>
        public int BatchButtonImageHeight
        {
            get
            {
                // Same pattern with a default of 64, overridden by the
                // PTVDefBatchButtonImageHeight setting.
                if (_BatchButtonImageHeight == 0)
                {
                    _BatchButtonImageHeight= _DefBatchButtonImageHeight;
                    try
                    {
                        string sBatchButtonImageHeight = GetSettings("PTVDefBatchButtonImageHeight");
                        if ((sBatchButtonImageHeight != null) && (sBatchButtonImageHeight.Length > 0))
                            _BatchButtonImageHeight = int.Parse(sBatchButtonImageHeight);
                    }
                    catch { }
                }
                return _BatchButtonImageHeight;
            }
        }

        /// <summary>
        /// Forwards to the launcher's object manager. GetSettings, explore and batch all reach
        /// server data through it.
        /// </summary>
        private TalreRix.ObjectManager ObjectManager
        {
            get
            {
                return _launcher.ObjectManager;
            }
        }

        protected override void DoExploreCommand()
        {
            // With no focused button the command does nothing.
            var button = _ptv.FocusedButton;
            if (button != null)
            {
                // The first batch item's user-defined id is the lookup key, and FindBatches below
                // returns every matching item.
                var userDefinedBatchId = button.Batch.BatchItems.First().UserDefinedBatchId;
                try
                {
                    var stat = _launcher.Application as STATISTICA.Application;
                    var state = new ProcessDataExplorerState();
                    object[] objects = ObjectManager.ProductTraceabilityHelper.FindBatches(userDefinedBatchId);
                    object first = objects.First();
                    // The unit operation comes from the parent of the first item found, and all
                    // found items are then added under that single unit operation.
                    object unitOp = (first as TalreRix.BatchItem).Parent.UnitOperation.ID;
                    state.BatchSpec.UnitOp = (int)unitOp;
                    foreach (TalreRix.BatchItem item in objects)
                    {
                        state.BatchSpec.Batches.Add(new BatchGenealogy.Web.Batch(item));
                    }                    
                    var proxy = new BatchGenealogyServiceProxy(stat, ObjectManager);

                    // The window that hosts the view is minimized before the explorer UI is
                    // opened.
                    var asWindow = ((FrameworkElement)_ptv).Parent as Window;
                    if (asWindow != null)
                    {
                        asWindow.WindowState = WindowState.Minimized;
                    }

                    var launcher = new ProductTraceabilityLauncher();
                    launcher.ProcessDataExplorerUI(stat, ObjectManager, stat.Handle, proxy, state);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // The traceability view model instance is released whether the launch
                    // succeeded or failed.
                    ViewModel.LaunchTraceabilityViewModel.ReleaseInstance();
                }
            }
        }

        /// <summary>
        /// Produces, in order, a report containing the diagram image, a summary spreadsheet of all
        /// batches, and an annotations spreadsheet when any tagged annotations exist. Each one is
        /// routed into the same folder. Any exception ends the sequence silently, and outputs
        /// already routed stay open.
        /// </summary>
        protected override void DoOutputCommand()
        {
            try
            {
                var ptv = _ptv;
                var docTitle = ptv.BatchDocument.DocTitle;
                var folderTitle = PTLib.FolderTitle;
                var application = _launcher.Application;

                // Report
                var title = string.Format(PTLib.DocTitle, docTitle);
                var report = (STATISTICA._Report)application.Reports.New(title);
                report.TreeVisible = false;

                // insert the diagram into the report
                string fileName = null;
                // The temporary image file is deleted in the finally block even if the insert
                // fails. A null or empty name skips the delete.
                try
                {
                    fileName = ptv.GetImageFileForReport();
                    report.InsertFile(fileName);
                }
                finally
                {
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        File.Delete(fileName);
                    }
                }

                application.RouteOutput(report, folderTitle, false, "", false).Visible = true;

                // Summary spreadsheet

                var batches = ptv.GetAllBatches();

                title = string.Format(PTLib.SummaryFormatString, docTitle);

                var summarySpreadsheet = (STATISTICA._Spreadsheet)application.Spreadsheets.New(title);
                summarySpreadsheet.InputSpreadsheet = false;
                summarySpreadsheet.Header.Value = title;

                // There is one row per batch and four columns. Columns and rows are numbered from
                // 1, so three batches fill rows 1 to 3.
                summarySpreadsheet.SetSize(batches.Count, 4);
                
                summarySpreadsheet[1] = PTLib.UnitOperation;
                summarySpreadsheet[2] = PTLib.UserBatchID;
                summarySpreadsheet[3] = PTLib.StartTime;
                summarySpreadsheet[4] = PTLib.StopTime;
                // Columns 3 and 4 hold the start and stop times, so they get the date format.
                summarySpreadsheet.set_VariableFormatString(3, PTLib.DateFormatString);
                summarySpreadsheet.set_VariableFormatString(4, PTLib.DateFormatString);

                int row = 1;
                foreach (var batch in batches)
                {
                    // Only the first item of each batch supplies the id and times shown in its
                    // row.
                    var item = batch.BatchItems.First();

                    summarySpreadsheet.SetData(row, 1, batch.UnitOperation);
                    summarySpreadsheet.SetData(row, 2, item.UserDefinedBatchId);
                    summarySpreadsheet.SetData(row, 3, item.StartTime);
                    summarySpreadsheet.SetData(row, 4, item.StopTime);
                    row++;
                }

                summarySpreadsheet.EntireRange.AutoFit();
                application.RouteOutput(summarySpreadsheet, folderTitle, false, "", false).Visible = true;

                // Annotations spreadsheet

                var annotatons = ptv.GetTaggedAnnotations();
                // With no annotations, no second spreadsheet is created.
                if (annotatons.Count > 0)
                {
                    title = string.Format(PTLib.AnnotationsFormatString, docTitle);
                    
                    // The variable is reused; the summary spreadsheet has already been routed, so
                    // reassigning it does not affect that sheet.
                    summarySpreadsheet = (STATISTICA._Spreadsheet)application.Spreadsheets.New(title);
                    summarySpreadsheet.InputSpreadsheet = false;
                    summarySpreadsheet.Header.Value = title;

                    summarySpreadsheet[1] = PTLib.UserBatchID;
                    summarySpreadsheet[2] = PTLib.Name;
                    summarySpreadsheet[3] = PTLib.Value;

                    summarySpreadsheet.SetSize(annotatons.Count, 3);

                    row = 1;
                    foreach (var item in annotatons)
                    {
                        summarySpreadsheet.SetData(row, 1, item.UserDefinedBatchId);
                        summarySpreadsheet.SetData(row, 2, item.Name);
                        summarySpreadsheet.SetData(row, 3, item.Value);
                        row++;
                    }

                    summarySpreadsheet.EntireRange.AutoFit();
                    application.RouteOutput(summarySpreadsheet, folderTitle, false, "", false).Visible = true;
                }
                // After all outputs are shown, the active analysis is minimized.
                application.ActiveAnalysis.Minimize = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets the user pick batches, and continues only when exactly one is selected. It then
        /// finds the items for that batch id, generates XML from the parent of the first item, and
        /// loads it into the view, replacing the current diagram.
        /// </summary>
        protected override void DoBatchCommand()
        {
            var spec = new BatchSpecification();
            object obj = null;
            // The application object is filled through the ref argument. If it is not a STATISTICA
            // application, the `as` cast yields null.
            ProductTraceabilityLauncher.GetApplicationForDotNet(ref obj);
            var application = obj as STATISTICA.Application;            
            var proxy = new BatchGenealogyServiceProxy(application, ObjectManager);
            var launcher = new ProductTraceabilityLauncher();
            var owner = _launcher.AnalysisWindow;
            var analysis = _launcher.Analysis;

            var autoMinimize = analysis.AnalysisOption.AutoMinimize;
            // Auto-minimize is off while the selection dialog is open, and the finally block
            // restores the saved value.
            analysis.AnalysisOption.AutoMinimize = false;

            try
            {
                if (launcher.SelectBatches(owner, application, ObjectManager, proxy, spec, false, false) && spec.Batches.Count == 1)
                {
                    object[] objects = ObjectManager.ProductTraceabilityHelper.FindBatches(spec.Batches[0].CustomerBatchId);
                    if (objects.Count() > 0)
                    {
                        var gen = new BatchXmlGenerator(ObjectManager);
                        var first = objects.First();
                        var item = first as TalreRix.BatchItem;
                        // If the first found object is not a BatchItem, nothing is loaded and no
                        // message is shown.
                        if (item != null)
                        {
                            var xml = gen.Generate(item.Parent);
                            _ptv.DoLoadDocument(xml);  
                        }                                            
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally 
            {
                analysis.AnalysisOption.AutoMinimize = autoMinimize;
            }
        }
    }
}
