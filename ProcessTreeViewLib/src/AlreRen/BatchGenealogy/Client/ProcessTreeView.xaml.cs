/*
 * A WPF control that hosts a batch genealogy diagram and wraps its Diagram and Diagram.Logic.
 * Documents arrive as XML strings, either from the logic's RootBatchChanged event or from a file
 * the user opens, and each load clears the diagram before loading the new XML. The diagram can be
 * saved as XML, as a metafile or as a PNG, JPG or BMP image; it can also be copied to the
 * clipboard or printed. A printout has the scaled diagram on its first page, followed by table
 * pages that list every batch. OutputPrepper changes the container's alignment, background,
 * focus-rectangle stroke and scroll position while a bitmap is rendered, and puts them back when
 * it is disposed. Events from the diagram, the batch combo and the header label are re-raised as
 * this control's own events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml;
using Microsoft.Win32;
using ProcessTreeViewLib;
using PTResourceLib;
using Path = System.IO.Path;
using ToolTip = System.Windows.Controls.ToolTip;
using MessageBox = System.Windows.MessageBox;

namespace AlreRen.BatchGenealogy.Client
{
    /// <summary>
    /// Interaction logic for ProcessTreeView.xaml
    /// </summary>
    [ComVisible(true)]
    [Guid("c8984f0a-5a91-4dc8-8844-67c0726eef7e")]
    [ProgId("ProcessTreeView.Window")]
    public partial class ProcessTreeView : ProcessTreeViewBaseClass
    {
        /// <summary>
        /// A public delegate field rather than an event, so outside code can also assign or invoke
        /// it directly. FireDoubleClickLabel invokes it with the double-clicked Label as sender.
        /// </summary>
        public EventHandler DoubleClickLabel;

        /// <summary>
        /// InitializeComponent must run first so that the named elements exist before their
        /// handlers are attached. The request interface is passed to the diagram logic, and the
        /// RootBatchChanged subscription makes root changes driven by the logic reload the view.
        /// </summary>
        public ProcessTreeView(IBatchXmlRequest BatchXmlRequestItfc)
        {
            this.InitializeComponent();
            InitializeVersionSpecific();
            InitializeDoc();
            this.Diagram.Logic.SetBatchXmlRequest(BatchXmlRequestItfc);
            this.Diagram.Logic.RootBatchChanged += new EventHandler(Logic_RootBatchChanged);
        }

        /// <summary>
        /// Reloads only when the args are StringEventsArgs carrying a non-empty string, which is
        /// treated as document XML; any other args are ignored.
        /// </summary>
        void Logic_RootBatchChanged(object sender, EventArgs e)
        {
            StringEventsArgs sea = e as StringEventsArgs;
            if (sea != null && !string.IsNullOrEmpty(sea.String))
            {
                DoLoadDocument(sea.String);
            }
        }
        
        /// <summary>
        /// Flattens the lists from BuildBatchLists into one list, keeping their order; a batch that
        /// appears in two sublists appears twice.
        /// </summary>
        public List<Batch> GetAllBatches()
        {
            List<Batch> ret = new List<Batch>();
            foreach (List<Batch> list in Diagram.Logic.BuildBatchLists())
            {
                ret.AddRange(list);
            }
            return ret;
        }

        public string DiagramXml
        {
            get { return Diagram.GetXml(); }
        }

        public Size DiagramMaxRenderSize
        {
            get { return Diagram.MaxRenderSize; }
        }

        public BatchButton FocusedButton
        {
            get { return Diagram.FocusedButton; }
        }

        public void ClearStuff()
        {
            Diagram.Clear();
        }

        /// <summary>
        /// The diagram is cleared first so the new document does not render over the contents of
        /// the previous one.
        /// </summary>
        private void LoadDocument(String sXml)
        {
            ClearStuff();

            Diagram.LoadDocument(sXml);
        }

        public BatchDocument BatchDocument
        {
            get { return Diagram.Logic.BatchDocument; }
        }

        /// <summary>
        /// Only the first BatchItem of each batch contributes annotations; First() throws
        /// InvalidOperationException for a batch with no items.
        /// </summary>
        public List<BatchItemAnnotationRecord> GetTaggedAnnotations()
        {
            List<BatchItemAnnotationRecord> items = new List<BatchItemAnnotationRecord>();
            List<Batch> batches = GetAllBatches();
            foreach (Batch b in batches)
            {
                items.AddRange(b.BatchItems.First().GetTaggedAnnotations());
            }
            return items;
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, since these handlers need the
        /// named controls to exist.
        /// </summary>
        private void InitializeVersionSpecific()
        {
            BatchChoiceCombo.SelectionChanged += BatchChoiceCombo_SelectionChanged;
            Diagram.RawDocumentLoaded += Diagram_RawDocumentLoaded;
            BatchLabelName.MouseDoubleClick += BatchLabelName_MouseDoubleClick;
        }

        /// <summary>
        /// Maps five fixed keys to localized strings using a case-sensitive comparison, so
        /// "starttime" or any other key, including null, is returned unchanged.
        /// </summary>
        public static String GetResourceString(String sRes)
        {
            if (sRes == "StartTime") return ProcessTreeViewLibResources.StartTime;
            if (sRes == "StopTime") return ProcessTreeViewLibResources.StopTime;
            if (sRes == "SampleID") return ProcessTreeViewLibResources.SampleID;
            if (sRes == "UnitOperation") return ProcessTreeViewLibResources.UnitOperation;
            if (sRes == "BatchID") return ProcessTreeViewLibResources.BatchID;
            return sRes;
        }

        /// <summary>
        /// The null check makes a double-click with no handler assigned do nothing.
        /// </summary>
        void FireDoubleClickLabel(Label label)
        {
            if (DoubleClickLabel != null)
            {
                DoubleClickLabel(label, EventArgs.Empty);
            }
        }

        void BatchLabelName_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The cast assumes this handler is attached only to a Label, which holds because it is
            // wired only to BatchLabelName.
            FireDoubleClickLabel((Label)sender);
        }

        /// <summary>
        /// Picks one uniform scale so the whole canvas fits the printer's imageable area. For
        /// example, an imageable area of 720x960 and a visual of 1440x960 give min(0.5, 1.0) = 0.5.
        /// The canvas is then laid out at the imageable origin.
        /// </summary>
        private static void ScaleVisual(Canvas v, PrintDialog pd)
        {
            PrintCapabilities cap = pd.PrintQueue.GetPrintCapabilities(pd.PrintTicket);

            // Calculate the required scaling to fit the printable area
            double scale = Math.Min(cap.PageImageableArea.ExtentWidth / v.ActualWidth,
                                    cap.PageImageableArea.ExtentHeight / v.ActualHeight);

            // Apply the necessary scaling
            v.LayoutTransform = new ScaleTransform(scale, scale);

            // Update the layout based on ONLY the area we want to print - not the actual visual size!
            Size sz = new Size(cap.PageImageableArea.ExtentWidth, cap.PageImageableArea.ExtentHeight);
            v.Measure(sz);
            v.Arrange(new Rect(new Point(cap.PageImageableArea.OriginWidth, cap.PageImageableArea.OriginHeight), sz));
        }

        /// <summary>
        /// Takes away 240 horizontally and 192 vertically, which are both sides of the 120/96
        /// margins that DoPaginatedPrint applies. For example, a printable area of 816x1056 leaves
        /// 576x864; a 1152x864 visual then scales by min(0.5, 1.0) = 0.5. The visual is arranged at
        /// the origin, and the margin set later offsets it.
        /// </summary>
        private static void ScaleVisual2(Canvas v, PrintDialog pd)
        {
            double horzAvail = pd.PrintableAreaWidth - 240.0;
            double vertAvail = pd.PrintableAreaHeight - 192.0;

            // Calculate the required scaling to fit the printable area
            double scale = Math.Min(horzAvail / v.ActualWidth,
                                    vertAvail / v.ActualHeight);

            // Apply the necessary scaling
            v.LayoutTransform = new ScaleTransform(scale, scale);

            // Update the layout based on ONLY the area we want to print - not the actual visual size!
            Size sz = new Size(horzAvail, vertAvail);
            v.Measure(sz);
            v.Arrange(new Rect(new Point(), sz));
        }

        /// <summary>
        /// Makes a separate element tree by writing the container to a XAML string and parsing it
        /// back.
        /// </summary>
        private OuterContainer CloneElement(OuterContainer uiElement)
        {
            string saveString = XamlWriter.Save(uiElement);
            var stringReader = new StringReader(saveString);
            var xmlReader = XmlReader.Create(stringReader);
            return (OuterContainer)XamlReader.Load(xmlReader);
        }

        /// <summary>
        /// Prints the live container rather than a copy, so every change made to it here is undone
        /// at the end. The transform, the margin and the focus-rectangle stroke are saved first,
        /// and the stroke is hidden so the focus outline does not print.
        /// </summary>
        public void DoPaginatedPrint(PrintDialog pd)
        {
            FixedDocument fixedDocument = new FixedDocument();
            Transform tOuter = OuterContainer.LayoutTransform;
            OuterContainer fixedPageContainer = OuterContainer;
            Thickness tMarg = fixedPageContainer.Margin;
            Brush bCurrStroke = Diagram.GetFocusRect().Stroke;
            Diagram.GetFocusRect().Stroke = null;

            ScaleVisual2(fixedPageContainer, pd);
            // An element can have only one parent, so it must be detached from the ScrollViewer
            // before it can be added to the FixedPage.
            ScrollViewer.Content = null;
            FixedPage fixedPage = new FixedPage();
            // Copying the DataContext lets the container's bindings keep resolving while it sits
            // on the page.
            fixedPage.DataContext = ScrollViewer.DataContext;
            // WPF units are 1/96 inch, so this is 1.25 inch left and right and 1 inch top and
            // bottom.
            fixedPageContainer.Margin = new Thickness(120, 96, 120, 96);
            fixedPage.Children.Add(fixedPageContainer);
            AddPageContent(fixedDocument, fixedPage, new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight));
            // The batch-list table pages are appended after the diagram page, within the same
            // print job.
            AddSupplementalContent(pd, fixedDocument);

            // Print the document
            string JOB_DESCRIPTION = ProcessTreeViewLibResources.ProductTraceability;
            pd.PrintDocument(fixedDocument.DocumentPaginator, JOB_DESCRIPTION);

            Diagram.GetFocusRect().Stroke = bCurrStroke;
            // The page must release the container before the ScrollViewer can take it back as its
            // content.
            fixedPage.Children.Clear();
            ScrollViewer.Content = fixedPageContainer;
            OuterContainer.LayoutTransform = tOuter;
            fixedPageContainer.Margin = tMarg;
        }

        /// <summary>
        /// Holds the page margins and printable size that the table-page builders share.
        /// </summary>
        internal class PrintParams
        {
            public Size PrintableSize;
            public Thickness Margin;

            public PrintParams(Thickness margin, Size printableSize)
            {
                Margin = margin;
                PrintableSize = printableSize;
            }
        }

        /// <summary>
        /// Fills the given page with a four-column table holding one row per batch, taken from that
        /// batch's first BatchItem. The table is offset only by the left and top margins, and the
        /// method returns the same page it was given.
        /// </summary>
        private FixedPage CreateBatchListPartialPage(List<Batch> batchRange, FixedPage page, PrintParams printParams)
        {
            UsefulGrid grid = new UsefulGrid();
            String[] headers =
                {
                    ProcessTreeViewLibResources.UnitOperation,
                    ProcessTreeViewLibResources.UserBatchID,
                    ProcessTreeViewLibResources.StartTime,
                    ProcessTreeViewLibResources.StopTime
                };
            grid.SetColumns(headers);

            foreach (Batch b in batchRange)
            {
                BatchItem bi = b.BatchItems.First();
                string[] datarow =
                    {
                        b.UnitOperation,
                        bi.UserDefinedBatchId,
                        bi.StartTime.ToString(),
                        bi.StopTime.ToString()
                    };
                grid.AddDataRow(datarow);
            }
            grid.Margin = new Thickness(printParams.Margin.Left, printParams.Margin.Top, 0, 0);
            page.Children.Add(grid);
            return page;
        }

        /// <summary>
        /// Adds the header text taken from the label's content, so BatchLabelName.Content must not
        /// be null. It then measures, arranges and updates the page at the printable size so the
        /// page has a layout before it is wrapped in a PageContent through IAddChild.
        /// </summary>
        private void AddPageContent(FixedDocument document, FixedPage page, Size printableSize)
        {
            PrintUtils.PrintAddHeader(page, BatchLabelName.Content.ToString());
            page.Measure(printableSize);
            page.Arrange(new Rect(new Point(), printableSize));
            page.UpdateLayout();
            PageContent pageContent = new PageContent();
            ((IAddChild)pageContent).AddChild(page);
            document.Pages.Add(pageContent);
        }

        private void AddBatchListFullPage(FixedDocument fixedDocument, PrintParams printParams, List<Batch> batchRange)
        {
            // Create a FixedPage provides the page layout for the content.
            FixedPage fixedPage = new FixedPage();
            CreateBatchListPartialPage(batchRange, fixedPage, printParams);
            AddPageContent(fixedDocument, fixedPage, printParams.PrintableSize);
        }

        private void AddAnnotations(FixedDocument fixedDocument, PrintParams printParams, List<Batch> batchRange)
        {
            FixedPage fixedPage = new FixedPage();
        }

        /// <summary>
        /// Splits all batches into table pages. Rows per page are the usable height divided by the
        /// grid's default row height, minus one row for the header. For example, a height of 1056
        /// less 2x96 leaves 864; with a row height of 20 that gives 43 - 1 = 42 rows. 100 batches
        /// then make 2 full pages of 42 and a third page with 16 rows.
        /// </summary>
        private void AddSupplementalContent(PrintDialog pd, FixedDocument fixedDocument)
        {
            Size printableSize = new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight);
            Rect printableArea = new Rect(new Point(), printableSize);
            double marginHorz = 120, marginVert = 96;
            PrintParams printParams = new PrintParams(new Thickness(marginHorz, marginVert, marginHorz, marginVert),
                                                      printableSize);
            double pageVertSize = printableSize.Height - marginVert * 2;
            PageContent pageContent = new PageContent();
            List<Batch> allBatches = new List<Batch>();
            foreach (List<Batch> sublist in Diagram.Logic.BuildBatchLists())
            {
                allBatches.AddRange(sublist);
            }
            UsefulGrid temp = new UsefulGrid();
            double rowHeight = temp.DefaultRowHeight;
            int nRowsPerPage = (int)(pageVertSize / rowHeight) - 1;
            int nFullPages = allBatches.Count / nRowsPerPage;
            int leftovers = allBatches.Count % nRowsPerPage;

            for (int i = 0; i < nFullPages; ++i)
            {
                AddBatchListFullPage(fixedDocument, printParams,
                                     allBatches.GetRange(i * nRowsPerPage, nRowsPerPage));
            }

            // The last page is added even when leftovers is zero; it then carries only the header.
            FixedPage lastFixedPage = new FixedPage();
            if (leftovers != 0)
            {
                CreateBatchListPartialPage(allBatches.GetRange(nFullPages * nRowsPerPage, leftovers), lastFixedPage,
                                           printParams);
            }
            AddPageContent(fixedDocument, lastFixedPage, printParams.PrintableSize);
        }

        /// <summary>
        /// Prints the container as a single visual scaled to the imageable area, and afterwards
        /// restores only its layout transform.
        /// </summary>
        private void DoVisualPrint(PrintDialog pd)
        {
            Transform tOuter = OuterContainer.LayoutTransform;
            ScaleVisual(OuterContainer, pd);

            // Print the document
            string JOB_DESCRIPTION = ProcessTreeViewLibResources.WPFPrint;
            pd.PrintVisual(OuterContainer, JOB_DESCRIPTION);
            OuterContainer.LayoutTransform = tOuter;
        }

        /// <summary>
        /// GetValueOrDefault treats a null dialog result the same as a cancel.
        /// </summary>
        private void DoPrint()
        {
            // Create the printer dialog
            PrintDialog pd = new PrintDialog();

            if (pd.ShowDialog().GetValueOrDefault())
            {
                DoPaginatedPrint(pd);
            }
        }

        /// <summary>
        /// Renders at 96 DPI so that pixels equal device-independent units; the Int32 casts drop
        /// any fractional size. The render runs inside OutputPrepper so the alignment, background,
        /// focus stroke and scroll position are restored even if Render throws. Passing true paints
        /// a white background, which formats without alpha need.
        /// </summary>
        public RenderTargetBitmap RenderTargetBitmap(bool bSetBackground)
        {
            Size sizeBmp = Diagram.MaxRenderSize;
            var rtb = new RenderTargetBitmap((Int32)sizeBmp.Width, (Int32)sizeBmp.Height, 96, 96, PixelFormats.Pbgra32);
            // maintain the alignment that is presently being used
            using (OutputPrepper pre = new OutputPrepper(this, bSetBackground))
            {
                rtb.Render(OuterContainer);
            }
            return rtb;
        }

        /// <summary>
        /// Picks the format from the text after the last dot, ignoring case, so "chart.Final.PNG"
        /// gives "png". A name with no dot writes nothing. Only the ptv branch and the
        /// image-encoder branches set the result to true; the emf branch and an unrecognized
        /// extension leave it false. File.Create overwrites any existing file.
        /// </summary>
        public bool DoSave(string sFileName)
        {
            bool bRet = false;
            int n = sFileName.LastIndexOf(".");
            if (n != -1)
            {
                string sExt = sFileName.Substring(n+1);
                if (String.Compare(sExt.ToLower(), "ptv") == 0)
                {
                    FileStream fs = File.Create(sFileName);
                    String sXml = Diagram.GetXml();
                    // The XML is written as UTF-8 bytes with no byte-order mark.
                    byte[] contents = Encoding.UTF8.GetBytes(sXml);
                    fs.Write(contents, 0, contents.Count());
                    fs.Close();
                    bRet = true;
                }
                else if (String.Compare(sExt.ToLower(), "emf") == 0)
                {
                    Stream s = File.Create(sFileName);
                    RenderTargetBitmap bitmapRendered = RenderTargetBitmap(true);
                    MemoryStream ms = null;
                    try
                    {
                        // The stream is disposed and the file closed in the finally block even
                        // when the conversion throws; if the conversion returns null, the created
                        // file stays empty.
                        ms = MetafileUtil.MakeMetafileStream(bitmapRendered);
                        if (ms != null)
                        {
                            byte[] b = ms.GetBuffer();
                            s.Write(b, 0, b.Count());
                        }
                    }
                    finally
                    {
                        if (ms != null)
                        {
                            ms.Dispose();
                        }
                        s.Close();
                    }
                }
                else
                {
                    BitmapEncoder encoder = null;
                    bool bNoAlpha = false;
                    // A PNG keeps alpha, so its background is left unpainted; JPG and BMP set
                    // bNoAlpha, which asks RenderTargetBitmap for a white background.
                    if (String.Compare(sExt.ToLower(), "png") == 0)
                    {
                        encoder = new PngBitmapEncoder();
                    }
                    else if (String.Compare(sExt.ToLower(), "jpg") == 0)
                    {
                        encoder = new JpegBitmapEncoder();
                        ((JpegBitmapEncoder)encoder).QualityLevel = 90;
                        bNoAlpha = true;
                    }
                    else if (String.Compare(sExt.ToLower(), "bmp") == 0)
                    {
                        encoder = new BmpBitmapEncoder();
                        bNoAlpha = true;
                    }
                    else
                    {
                        // This branch leaves the encoder null, so no file is created.
                        MessageBox.Show(ProcessTreeViewLibResources.UnrecognizedFormat);
                    }

                    if (encoder != null)
                    {
                        BitmapFrame bitmapFrame = BitmapFrame.Create(new WriteableBitmap(RenderTargetBitmap(bNoAlpha)));
                        encoder.Frames.Add(bitmapFrame);
                        using (Stream s = File.Create(sFileName))
                        {
                            encoder.Save(s);
                            bRet = true;
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// The returned bool is ignored, and only a true dialog result continues. DefaultExt is
        /// appended when the user types a name with no extension.
        /// </summary>
        private void DoSave()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = ProcessTreeViewLibResources.Filter;
            sfd.DefaultExt = "sptx";
            Nullable<bool> result = sfd.ShowDialog();

            if (result == true)
            {
                string sFileName = sfd.FileName;
                DoSave(sFileName);
            }
        }

        /// <summary>
        /// Reads the whole chosen file as text and loads it as diagram XML, going through
        /// DoLoadDocument so that the root element is set.
        /// </summary>
        private void DoOpen()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = ProcessTreeViewLibResources.Filter2;
            Nullable<bool> result = ofd.ShowDialog();
            if (result == true)
            {
                string sContents;
                using (StreamReader sr = new StreamReader(ofd.FileName))
                {
                    sContents = sr.ReadToEnd();
                }
                DoLoadDocument(sContents);
            }
        }

        public event EventHandler ExploreClicked;

        /// <summary>
        /// Raises nothing unless there is a subscriber and a focused button. It passes the first
        /// batch item's user-defined id as a StringEventsArgs.
        /// </summary>
        void DoExplore()
        {
            BatchButton bb = Diagram.FocusedButton;
            if (ExploreClicked != null && bb != null)
            {
                String sBatchId = bb.Batch.BatchItems.First().UserDefinedBatchId;
                ExploreClicked(this, new StringEventsArgs(sBatchId));
            }
        }

        public event EventHandler OutputClicked;

        void DoOutput()
        {
            if (OutputClicked != null)
            {
                OutputClicked(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectBatchClicked;

        void DoSelectBatch()
        {
            if (SelectBatchClicked != null)
            {
                SelectBatchClicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// FrameworkExtensions.RootElement is static, so when several views exist, the one that
        /// loaded last is the one it refers to.
        /// </summary>
        public void DoLoadDocument(string sXml)
        {
            FrameworkExtensions.RootElement = this;
            LoadDocument(sXml);
        }

        /// <summary>
        /// Forwards the diagram's event with the original sender and args unchanged.
        /// </summary>
        void Diagram_RawDocumentLoaded(object sender, EventArgs e)
        {
            if (RawDocumentLoaded != null)
            {
                RawDocumentLoaded(sender, e);
            }
        }

        public event EventHandler RawDocumentLoaded;

        /// <summary>
        /// Appends to the items already in the combo without clearing them. It then selects index
        /// 0, which raises BatchComboChanged whenever the selection actually changes.
        /// </summary>
        public void LoadMultiBatches(List<String> sBatches)
        {
            foreach (String s in sBatches)
            {
                BatchChoiceCombo.Items.Add(s);
            }
            BatchChoiceCombo.SelectedIndex = 0;
        }

        public void HideBatchCombo()
        {
            BatchChoiceLabel.Visibility = Visibility.Collapsed;
            BatchChoiceCombo.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The BatchChoiceCombo selection has changes.
        /// </summary>
        public event EventHandler BatchComboChanged;

        /// <summary>
        /// The selected item's ToString() text is passed as the event string.
        /// </summary>
        void BatchChoiceCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BatchComboChanged != null)
            {
                BatchComboChanged(this, 
                    new StringEventsArgs(BatchChoiceCombo.SelectedItem.ToString()));
            }
        }

        /// <summary>
        /// Places three formats on the clipboard together: the diagram XML as text, the bitmap, and
        /// a metafile built from that same bitmap.
        /// </summary>
        private void DoCopy()
        {
            DataObject d = new DataObject();
            d.SetText(Diagram.GetXml());
            Size sizeBmp = Diagram.MaxRenderSize;
            var rtb = RenderTargetBitmap(true);
            if (rtb != null)
            {
                d.SetData(DataFormats.Bitmap, rtb);
                MetafileUtil.AddMetafileToDataObject(d, rtb);
            }
            Clipboard.SetDataObject(d);
        }

        /// <summary>
        /// The returned object receives only the metafile from MetafileUtil, with no bitmap or text
        /// format.
        /// </summary>
        public DataObject GetBitmap()
        {
            DataObject d = new DataObject();
            Size sizeBmp = Diagram.MaxRenderSize;
            var rtb = RenderTargetBitmap(true);
            if (rtb != null)
            {
                MetafileUtil.AddMetafileToDataObject(d, rtb);
            }
            return d;
        }

        /// <summary>
        /// Use it only inside a using block. The constructor records the current values and
        /// overrides them so the render starts at the top-left with no focus outline, and Dispose
        /// writes the recorded values back.
        /// </summary>
        private class OutputPrepper : IDisposable
        {
            private HorizontalAlignment _horz;
            private VerticalAlignment _vert;
            private bool _bSetBackground;
            private Brush _OldBackground;
            private Rectangle _FocusRect;
            private Brush _RectStroke;
            private OuterContainer OuterContainer;
            private double _hzOffset;
            private double _vtOffset;
            private ScrollViewer _sv;

            public OutputPrepper(ProcessTreeView ptv, bool bSetBackground)
            {
                OuterContainer = ptv.OuterContainer;
                _horz = OuterContainer.HorizontalAlignment;
                _vert = OuterContainer.VerticalAlignment;
                OuterContainer.HorizontalAlignment = HorizontalAlignment.Left;
                OuterContainer.VerticalAlignment = VerticalAlignment.Top;
                _bSetBackground = bSetBackground;

                if (bSetBackground)
                {
                    _OldBackground = OuterContainer.Background;
                    OuterContainer.Background = Brushes.White ;
                }
                _FocusRect = ptv.Diagram.GetFocusRect();
                _RectStroke = _FocusRect.Stroke;
                _FocusRect.Stroke = null;

                // keep track of the present scroll position
                _sv = (ScrollViewer)OuterContainer.Parent;
                if (_sv != null)
                {
                    _hzOffset = _sv.HorizontalOffset;
                    _vtOffset = _sv.VerticalOffset;
                    _sv.ScrollToHome();
                }
                
                // Forces the alignment and scroll changes to take effect before the caller
                // renders.
                OuterContainer.UpdateLayout();
            }

            /// <summary>
            /// Clearing _sv means a second Dispose does not scroll again, although the other values
            /// are written back again.
            /// </summary>
            public void Dispose()
            {
                OuterContainer.HorizontalAlignment = _horz;
                OuterContainer.VerticalAlignment = _vert;
                if (_bSetBackground)
                {
                    OuterContainer.Background = _OldBackground;
                }
                if (_FocusRect != null)
                {
                    _FocusRect.Stroke = _RectStroke;
                }
                if (_sv != null)
                {
                    _sv.ScrollToHorizontalOffset(_hzOffset);
                    _sv.ScrollToVerticalOffset(_vtOffset);
                }

                _sv = null;
            }
        }

        /// <summary>
        /// GetTempFileName creates an empty .tmp file. The .bmp path is derived from it, the .tmp
        /// is deleted, and the image is saved through DoSave's BMP branch. The path is returned
        /// whether or not the save succeeded, and the caller must delete the file.
        /// </summary>
        public string GetImageFileForReport()
    {
      string fileName = Path.GetTempFileName();
      string b = Path.ChangeExtension(fileName, "bmp");
      if (File.Exists(fileName))
        File.Delete(fileName);
      DoSave(b);
      return b;
    }

      protected void InitializeDoc()
      {
      }

      /// <summary>
      /// This label's text also becomes the printed page header in AddPageContent, and
      /// double-clicking it raises DoubleClickLabel.
      /// </summary>
      public void SetLabelName(string s)
      {
        //batch label on the header
        this.BatchLabelName.Content = s;
      }


    }

    /// <summary>
    /// Carries a BatchDocument through a read-only property; the protected field lets subclasses
    /// replace it.
    /// </summary>
    public class RawDocumentLoadedArgs : EventArgs
    {
        protected BatchDocument _document;

        public RawDocumentLoadedArgs(BatchDocument document)
        {
            _document = document;
        }
        public BatchDocument Document { get { return _document; } }
    }
}
