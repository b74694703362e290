/*
 * COM-visible entry point that embeds a Client.ProcessTreeView in a host analysis dialog and ties
 * it to the host application. AttachToDialog reconnects the shared ObjectManager and builds the
 * tree with this object as its XML source. It wraps the tree in an HwndSource under the dialog
 * window and returns that native handle. After that, loaded documents feed PTImageManager and the
 * tree label, and double-clicking the label edits the document title. On first render, a visible
 * host gets a batch selection prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProcessDataExplorer
{
    using Client = AlreRen.BatchGenealogy.Client;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.IO;
    using System.Drawing;
    using System.Windows;
    using System.Runtime.InteropServices;
    using STATISTICA;
    using TalreRix;

    /// <summary>
    /// Exposed to COM under this ProgId and fixed GUID, which are the identifiers by which it is
    /// created.
    /// </summary>
    [ComVisible(true)]
    [ProgId("AlreRen.ProductTraceability.ProcessTreeViewerLauncher")]
    [Guid("8e8df9e7-1a8e-402b-b1ec-dac0dac7405b")]
    public class ProcessTreeViewerLauncher : Client.IBatchXmlRequest
    {
        /// <summary>
        /// Native help entry point in stl_tab.dll, called with stdcall; CallHelp is its only caller
        /// here.
        /// </summary>
        [DllImport("stl_tab.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void WinHelpSTATISTICA(int dwData, int nCmd);

        /// <summary>
        /// Created with the launcher but unconnected until AttachToDialog reconnects it to the host
        /// application. Every batch lookup and XML generation here goes through it.
        /// </summary>
        ObjectManager m_ObjectManager = new TalreRix.ObjectManager();
        Client.ProcessTreeView m_ProcessTreeView;
        /// <summary>
        /// Kept so the one-shot ContentRendered subscription can be removed; it is null once fired
        /// or when never attached.
        /// </summary>
        EventHandler m_ContentRenderedHandler;

        /// <summary>
        /// Native handle of the analysis dialog, used as the owner of the label dialog and of batch
        /// selection.
        /// </summary>
        int m_hwndAnalysisWindow;
        STATISTICA.Analysis m_Analysis;

        public ProcessTreeViewerLauncher()
        {
        }

        public STATISTICA.Analysis Analysis {
            get { return m_Analysis; }
            set { m_Analysis = value; }
        }
        /// <summary>
        /// Reads through m_Analysis, so it throws until Analysis has been set, which AttachToDialog
        /// does first.
        /// </summary>
        internal STATISTICA._Application Application
        {
            get { return m_Analysis.Application; }
        }
        internal int AnalysisWindow
        {
            get { return m_hwndAnalysisWindow; }
        }

        /// <summary>
        /// Implements Client.IBatchXmlRequest for the tree built in AttachToDialog. It relies on
        /// the launcher's ObjectManager having been reconnected there.
        /// </summary>
        public string GetBatchXml(string sId)
        {
            BatchXmlGenerator bxg = new BatchXmlGenerator(ObjectManager);
            return bxg.Generate(sId);
        }

        internal ObjectManager ObjectManager
        {
            get { return m_ObjectManager;  }
        }

        /// <summary>
        /// Analysis is set first because Application reads through it for Reconnect. The dialog
        /// handle is stored before the tree exists, since later dialogs use it as owner.
        /// </summary>
        public IntPtr AttachToDialog(object Analysis, int iWindowHandle)
        {
            this.Analysis = (STATISTICA.Analysis)Analysis;
            m_ObjectManager.Reconnect(Application);
            m_ObjectManager.set_Param("objects.allow_all", true);
            m_hwndAnalysisWindow = iWindowHandle;
            Client.ProcessTreeView control = new Client.ProcessTreeView(this);
            // Measuring with unbounded space gives the control's natural DesiredSize, the starting
            // point for the host size.
            System.Windows.Size availsize = new System.Windows.Size(System.Double.MaxValue, System.Double.MaxValue);
            control.Measure(availsize);

            // look for the parent window in an attempt to get the device
            // context, which will allow for display on high DPI monitors
            double designWidth = control.DesiredSize.Width;
            double designHeight = control.DesiredSize.Height;
            using (System.Drawing.Graphics grx = System.Drawing.Graphics.FromHwnd(new IntPtr(iWindowHandle)))
                designWidth = designWidth * grx.DpiX / 96;

            HwndSource source = new HwndSource(new HwndSourceParameters()
            {
                PositionX = 0,
                PositionY = 0,
                Width = (int)designWidth,
                Height = (int)designWidth * 3 / 4,
                ParentWindow = new IntPtr(iWindowHandle),
                WindowStyle = 1342177280
            });

            source.RootVisual = control;
            // Set through the BatchButton type itself, not this control, before any document is
            // loaded into the tree.
            Client.BatchButton.ButtonType = typeof(EnterpriseAwareBatchButton);
            m_ProcessTreeView = control;
            m_ProcessTreeView.RawDocumentLoaded += new EventHandler(ProcessTreeView_RawDocumentLoaded);
            m_ProcessTreeView.DoubleClickLabel += new EventHandler(ProcessTreeView_DoubleClickLabel);
            // EnterpriseAwareBatchButton.UpdateTemplate casts the diagram DataContext to
            // ProcessTreeViewViewModel and reads MaxImageDimension from it.
            control.DataContext = new ProcessTreeViewViewModel(control, this);
            // The selection prompt is scheduled only when the host application is visible;
            // otherwise no selection dialog opens on first render.
            if (Application.Visible)
            {
                m_ContentRenderedHandler = new EventHandler(source_ContentRendered);
                source.ContentRendered += m_ContentRenderedHandler;
            }

            return source.Handle;
        }

        public void CallHelp()
        {
            int iHelpId = 16100;
            System.Diagnostics.Trace.WriteLine("Help ID " + iHelpId.ToString());
            WinHelpSTATISTICA(iHelpId, 1);
        }

        /// <summary>
        /// Adds the document's icons to the shared cache and shows the document title on the tree's
        /// label.
        /// </summary>
        private void ProcessTreeView_RawDocumentLoaded(object sender, EventArgs e)
        {
            AlreRen.BatchGenealogy.Client.RawDocumentLoadedArgs args = e as AlreRen.BatchGenealogy.Client.RawDocumentLoadedArgs;
            PTImageManager.GlobalManager.InitImages(args.Document);
            m_ProcessTreeView.SetLabelName(args.Document.DocTitle);
        }

        /// <summary>
        /// The sender must be the tree's Label. The dialog opens with the current text fully
        /// selected. The label and BatchDocument.DocTitle change only on OK, so later report titles
        /// built from DocTitle use the new name.
        /// </summary>
        private void ProcessTreeView_DoubleClickLabel(object sender, EventArgs e)
        {
            System.Windows.Controls.Label la = (System.Windows.Controls.Label)sender;
            BatchLabelEditDlg dlg = new BatchLabelEditDlg();
            dlg.textBox1.Text = la.Content.ToString();
            dlg.textBox1.Select(0, dlg.textBox1.Text.Length);
            if ( DisplayDialog(dlg))
            {
                string sContent = dlg.textBox1.Text;
                la.Content = sContent;
                m_ProcessTreeView.BatchDocument.DocTitle = sContent;
            }
        }

        /// <summary>
        /// Collects every batch matching the string into a ProcessDataExplorerState, taking the
        /// unit operation from the first match's parent, then opens the process data explorer. An
        /// empty match makes First throw, which is shown in a message box like any other error.
        /// ReleaseInstance runs on every exit path.
        /// </summary>
        private void ExploreClicked(object sender, EventArgs e)
        {
            try
            {
                Client.ProcessTreeView tree = (Client.ProcessTreeView)sender;
                Client.StringEventsArgs args = (Client.StringEventsArgs)e;
                STATISTICA.Application app = Application as STATISTICA.Application;

                ProcessDataExplorer.Model.ProcessDataExplorerState state = new Model.ProcessDataExplorerState();
                object[] res = (object[])ObjectManager.ProductTraceabilityHelper.FindBatches(args.String);
                state.BatchSpec.UnitOp = (res.First() as TalreRix.BatchItem).Parent.UnitOperation.ID;
                foreach (TalreRix.BatchItem bi in res)
                    state.BatchSpec.Batches.Add(new BatchGenealogy.Web.Batch(bi));
                ProcessDataExplorer.Model.IBatchGenealogyServiceProxy gs = new Model.BatchGenealogyServiceProxy(app, ObjectManager);
                System.Windows.Window win = tree.Parent as System.Windows.Window;
                if(win != null )
                    win.WindowState = WindowState.Minimized;
                ProductTraceabilityLauncher explorerLauncher = new ProductTraceabilityLauncher();
                explorerLauncher.ProcessDataExplorerUI(app, ObjectManager, app.Handle, gs, state);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                ProcessDataExplorer.ViewModel.LaunchTraceabilityViewModel.ReleaseInstance();
            }
        }

        /// <summary>
        /// Reads through to the loaded BatchDocument, so it reflects label edits.
        /// </summary>
        string DocTitle
        {
            get { return m_ProcessTreeView.BatchDocument.DocTitle; }
        }
        /// <summary>
        /// Routes up to three outputs into one folder: a report with the tree's image, a summary
        /// spreadsheet with one row per batch, and an annotation spreadsheet when tagged
        /// annotations exist. It then minimizes the active analysis. Any exception ends the export
        /// silently and leaves outputs already routed.
        /// </summary>
        private void OutputClicked(object sender, EventArgs e)
        {
            try
            {
                Client.ProcessTreeView tree = (Client.ProcessTreeView)sender;

                string sFolder = PTResourceLib.PTLib.FolderTitle;

                STATISTICA._Application app = Application;

                string sReportTitle = string.Format(PTResourceLib.PTLib.DocTitle, DocTitle);

                STATISTICA._Report report = app.Reports.New(sReportTitle) as STATISTICA._Report;
                report.TreeVisible = false;

                string fileName = null;
                // The temporary image file is deleted in finally even if InsertFile fails. A null
                // or empty name means no file was produced, so nothing is deleted.
                try
                {
                    fileName = tree.GetImageFileForReport();
                    report.InsertFile(fileName);
                }
                finally
                {
                    if (!String.IsNullOrEmpty(fileName))
                        File.Delete(fileName);
                }

                dynamic reportOutput = app.RouteOutput(report, sFolder, false, "", false);
                reportOutput.Visible = true;

                // get all the batch ids in use
                List<Client.Batch> batches = tree.GetAllBatches();

                sReportTitle = string.Format(PTResourceLib.PTLib.SummaryFormatString, DocTitle);

                STATISTICA._Spreadsheet summary = app.Spreadsheets.New(sReportTitle) as STATISTICA._Spreadsheet;
                summary.InputSpreadsheet = false;
                summary.Header.Value = sReportTitle;
                // Rows and columns are 1-based: one row per batch and four columns. Columns 3 and
                // 4 hold start and stop times, hence the date format.
                summary.SetSize(batches.Count, 4);
                summary[1] = PTResourceLib.PTLib.UnitOperation;
                summary[2] = PTResourceLib.PTLib.UserBatchID;
                summary[3] = PTResourceLib.PTLib.StartTime;
                summary[4] = PTResourceLib.PTLib.StopTime;
                summary.set_VariableFormatString(3, PTResourceLib.PTLib.DateFormatString);
                summary.set_VariableFormatString(4, PTResourceLib.PTLib.DateFormatString);

                int i = 1;
                foreach (Client.Batch batch in batches)
                {
                    // Each row shows only the batch's first BatchItem. A batch with no items makes
                    // First throw and ends the export.
                    Client.BatchItem bi = batch.BatchItems.First();
                    summary.SetData(i, 1, batch.UnitOperation);
                    summary.SetData(i, 2, bi.UserDefinedBatchId);
                    summary.SetData(i, 3, bi.StartTime);
                    summary.SetData(i, 4, bi.StopTime);
                    i++;
                }

                summary.EntireRange.AutoFit();

                dynamic batchOutput = app.RouteOutput(summary, sFolder, false, "", false);
                batchOutput.Visible = true;

                List<Client.BatchItemAnnotationRecord> annotations = tree.GetTaggedAnnotations();

                if (annotations.Count > 0)
                {
                    sReportTitle = string.Format(PTResourceLib.PTLib.AnnotationsFormatString, DocTitle);
                    STATISTICA._Spreadsheet annotationSheet = (STATISTICA._Spreadsheet)app.Spreadsheets.New(sReportTitle);
                    annotationSheet.InputSpreadsheet = false;
                    annotationSheet.Header.Value = sReportTitle;
                    annotationSheet[1] = PTResourceLib.PTLib.UserBatchID;
                    annotationSheet[2] = PTResourceLib.PTLib.Name;
                    annotationSheet[3] = PTResourceLib.PTLib.Value;
                    annotationSheet.SetSize(annotations.Count, 3);
                    i = 1;
                    foreach (Client.BatchItemAnnotationRecord rec in annotations)
                    {
                        annotationSheet.SetData(i, 1, rec.UserDefinedBatchId);
                        annotationSheet.SetData(i, 2, rec.Name);
                        annotationSheet.SetData(i, 3, rec.Value);
                        i++;
                    }

                    annotationSheet.EntireRange.AutoFit();

                    dynamic annotationOutput = app.RouteOutput(annotationSheet, sFolder, false, "", false);
                    annotationOutput.Visible = true;
                }

                app.ActiveAnalysis.Minimize = true;
            }
            catch( Exception )
            {
            }
        }

        /// <summary>
        /// Shows w modally, owned by the analysis window, with AutoMinimize off meanwhile. The
        /// saved value is restored in finally even if ShowDialog throws. It returns true only for a
        /// true dialog result, so cancel or null give false.
        /// </summary>
        internal bool DisplayDialog(System.Windows.Window w)
        {
            bool isMinimized = Analysis.AnalysisOption.AutoMinimize;
            try
            {
                WindowInteropHelper helper = new WindowInteropHelper(w);
                helper.Owner = new IntPtr(AnalysisWindow);
                Analysis.AnalysisOption.AutoMinimize = false;
                bool? bRet = w.ShowDialog();
                return true == bRet;
            }
            finally
            {
                Analysis.AnalysisOption.AutoMinimize = isMinimized;
            }
        }

        /// <summary>
        /// Loads the tree only when exactly one batch is picked and its CustomerBatchId finds a
        /// TalreRix.BatchItem. The XML is generated for that item's Parent. Cancelling, picking
        /// several or finding nothing leaves the tree as it was. AutoMinimize is restored in
        /// finally, and errors go to a message box.
        /// </summary>
        private void SelectBatchForView(object sender, EventArgs e)
        {
            ProcessDataExplorer.Model.BatchSpecification batchSpec = new Model.BatchSpecification();

            object oApplication = null;
            ProductTraceabilityLauncher.GetApplicationForDotNet(ref oApplication);
            STATISTICA.Application app = oApplication as STATISTICA.Application;
            Model.IBatchGenealogyServiceProxy gs = new Model.BatchGenealogyServiceProxy(app, ObjectManager);

            ProductTraceabilityLauncher launcher = new ProductTraceabilityLauncher();
            bool isMinimized = Analysis.AnalysisOption.AutoMinimize;
            Analysis.AnalysisOption.AutoMinimize = false;
            try
            {
                bool bSelected = launcher.SelectBatches(m_hwndAnalysisWindow, app, ObjectManager, gs, batchSpec, false, false);
                if (bSelected && batchSpec.Batches.Count == 1)
                {
                    object[] res = (object[])ObjectManager.ProductTraceabilityHelper.FindBatches(batchSpec.Batches[0].CustomerBatchId);
                    if (res.Count() > 0)
                    {
                        BatchXmlGenerator bxg = new BatchXmlGenerator(ObjectManager);
                        TalreRix.BatchItem bi = res.First() as TalreRix.BatchItem;
                        if (bi != null)
                        {
                            string xml = bxg.Generate(bi.Parent);
                            m_ProcessTreeView.DoLoadDocument(xml);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Analysis.AnalysisOption.AutoMinimize = isMinimized;
            }
        }

        /// <summary>
        /// Detaches itself and clears the stored handler before selecting, so batch selection runs
        /// only on the first render, and the null check stops a repeat event from running it again.
        /// </summary>
        void source_ContentRendered(object sender, System.EventArgs e)
        {
            HwndSource source = sender as HwndSource;
            if (source != null && m_ContentRenderedHandler != null)
            {
                source.ContentRendered -= m_ContentRenderedHandler;
                m_ContentRenderedHandler = null;
                SelectBatchForView(sender, e);
            }
        }

        /// <summary>
        /// Returns the DialogName resource string under dispatch id 2 for late-bound COM callers.
        /// </summary>
        [DispId(2)]
        public object DialogName
        {
            get
            {
                return PTResourceLib.PTLib.DialogName;
            }
        }
    }
}
