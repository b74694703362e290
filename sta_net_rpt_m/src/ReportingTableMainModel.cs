using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using STAAnalysis = STATISTICA.Analysis;
using STASpreadsheet = STATISTICA.Spreadsheet;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using STAWPFHost;
using System.Runtime.CompilerServices;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.ReportingTable.View;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;


namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    using STATISTICA = global::STATISTICA;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2c3bd-3d45-11d4-9ff4-00c04fa0d540")]
    public partial class ReportingTableMainModel : ModelBase, AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.IModel
    {
        ReportingTableAnalysisContainer m_ReportingTableAnalysisContainer;
        STABasicStatistics.BasUniqueCombinationBreakdown m_Breakdown;
        STAAnalysis m_bsa;                              // basic statistics analysis
        STATISTICA._Analysis m_OuterAnalysis;           // RT analysis
        STATISTICA.InputSpreadsheet m_iss;              // input spreadsheet 
        int m_referencestackcounter;

        STATISTICA.Formats m_AppFormatFactory;
        Dictionary<string, STATISTICA.Format> m_ActiveFormats;
        int m_NextFormatNumber;

        /// <summary>
        /// Lazily yields one output spreadsheet per table, as executeCode lays them out (one per
        /// layer). Callers must hold a PushReferences while enumerating, because m_Breakdown is
        /// released on the last pop. The preview takes only the first table; Summary takes all.
        /// (The tables of another version, counted by the breakdown and laid out through an ABC
        /// context with a per-page text, have no counterpart in this breakdown.)
        /// </summary>
        private IEnumerable<STASpreadsheet> GenerateOutput(ReportingTableDialog vm)
        {
#if REPORTINGTABLE_ABC_CONTEXT // another version's loop: its ABC context and breakdown table members exist nowhere
            int xtnum;
            string s;
            for (int i = 1; i <= m_Breakdown.TableCount; i++)
            {
                // Queries column and row spec info for each table; the values returned are not
                // used after the loops.
                for (int j = 1; j <= m_Breakdown.ColumnSpecCount; ++j)
                {
                    m_Breakdown.ColumnSpecGetInfo(j, out s, out xtnum);
                }
                for (int j = 1; j <= m_Breakdown.RowSpecCount; ++j)
                {
                    m_Breakdown.RowSpecGetInfo(j, out s, out xtnum);
                }
                // Associated variables are excluded only when no cross types are defined.
                m_Breakdown.ExcludeAssociatedVariables = m_Breakdown.CrossTypeCount != 0 ? 0 : 1;

                STATISTICA.Spreadsheet spreadsheet = vm.WorkInProgressABCContext.Visit_UniqueCombinationBreakDownBreakdown(m_Breakdown, vm, isPreview: false, vm.MainView is AlreRen.STATISTICA.Solution.ReportingTable.DataMiner.MainView);
                // A null spreadsheet ends the enumeration after a message, so tables before it are
                // still returned and later ones are never built.
                if (spreadsheet == null)
                {
                    // this indicates something very wrong
                    // likely recovery is to quit the RT session
                    System.Windows.MessageBox.Show(Resource.ID_ERROR_NOOUTPUTGENERATED, Resource.ID_REPORTINGTABLE, MessageBoxButton.OK);
                    yield break;
                }
                STATISTICA.Format format = GetFormat(mkFormat(m_iStyleHeader));
                // The header format is a cached object shared by every table, so its override
                // parts are saved here and put back before the yield.
                STATISTICA.FormatParts old = format.OverrideParts;           // get the current (presumed) for restore

                ApplyCellSpacingOverride(spreadsheet, m_Breakdown.CrossTypeCount <= 3);

                var monte = vm.WorkInProgressABCContext.TraverseDGMontage(ABCRoot_ReportingTables.XtmSpecToAbc(m_Breakdown, null, true));
                bool PP = vm.WorkInProgressABCContext.Traverse_Contains(monte, ABCDescriptorFlags.USEPERPAGEPLABELNAME);
                if (PP && m_Breakdown.PerPageText.Length>0)
                {                   
                    // Cell text is masked out of the header format's overrides for this table
                    // while the per-page text goes into row 1 across all columns in the info area
                    // style.
                    format.OverrideParts = (STATISTICA.FormatParts)((int)old & ~(int)STATISTICA.FormatParts.CellText);      // disable cell text
                    STATISTICA.Format perpageformat = GetFormat(mkFormat(m_iStyleInfoArea));        // then write out the per-page text with that format
                    spreadsheet.SetStringValue(m_Breakdown.PerPageText, perpageformat, 1, 1, spreadsheet.NumberOfColumns, 1, 1);
                }
                // Restored before yielding because the caller may stop enumerating after this
                // table and the cached format would otherwise keep the masked parts.
                format.OverrideParts = old;                               // single exit point should always restore it cleanly; we don't know if the cache will persist hereafter
                yield return spreadsheet;
            }
#else
            return executeCode(null);
#endif
        }

        /// <summary>
        /// Only valid between PushReferences and PopReferences; outside a push the spreadsheet
        /// reference has been released and the getter throws.
        /// </summary>
        STATISTICA.InputSpreadsheet AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.IModel.iss
        {
            get
            {
                if (m_referencestackcounter < 1)
                {
                    throw new Exception(Resource.ERR_COM_STACKUNDERFLOW);
                }
                return m_iss;
            }
        }
        

        /// <summary>
        /// Counted acquire of the breakdown and its COM objects. Only the first push builds them;
        /// CreateBreakdown sets the counter to 1 and later pushes only count up. Every push must be
        /// matched by a PopReferences, in a finally block as the callers here do.
        /// </summary>
        public void PushReferences()
        {
            if (m_referencestackcounter == 0)
            {
                CreateBreakdown(ReportingTableAnalysisContainer.ContainerAnalysis);
            }
            else
            {
                ++m_referencestackcounter;
            }
        }

        /// <summary>
        /// Releases the COM objects only when the outermost push is undone (counter at 1); nested
        /// pops only count down. ReleaseBreakdown resets the counter to 0, so a further pop on 0
        /// takes the else branch and drives the counter negative.
        /// </summary>
        public void PopReferences()
        {
            if (m_referencestackcounter == 1)
            {
                ReleaseBreakdown(false);
            }
            else
            {
                --m_referencestackcounter;
            }
        }

        /// <summary>
        /// Releases everything CreateBreakdown acquired plus the cached formats and format factory,
        /// then sets the counter to 0. It throws if called while pushes are still nested above the
        /// outermost one. Pass false to keep m_OuterAnalysis referenced, as the constructor does;
        /// the container still uses that analysis after the breakdown is gone.
        /// </summary>
        private void ReleaseBreakdown(bool releaseAnalysis = true)
        {
            if (m_referencestackcounter > 1)
            {
                throw new Exception("COM reference stack pop fault");
            }

            if (m_Breakdown != null)
            {
                // Cancel the breakdown dialog before the final release, so the basic statistics
                // analysis is not left holding an open dialog when it is closed below.
                m_Breakdown.Cancel();
                ComHelper.FinalRelease(m_Breakdown);
                m_Breakdown = null;
            }

            if (m_bsa != null)
            {
                m_bsa.Close();
                ComHelper.FinalRelease(m_bsa);
                m_bsa = null;
            }
            if (releaseAnalysis && m_OuterAnalysis != null)
            {
                ComHelper.Release(m_OuterAnalysis);
                m_OuterAnalysis = null;
            }
            if (m_iss != null)
            {
                ComHelper.Release(m_iss);
                m_iss = null;
            }
            if (m_ActiveFormats != null)
            {
                // Every cached format is released with the dictionary, so Format objects handed
                // out by GetFormat or AllFormats are invalid after the last pop.
                foreach(var format in m_ActiveFormats.Values)
                {
                    ComHelper.Release(format);
                }
                m_ActiveFormats = null;
            }
            if (m_AppFormatFactory != null)
            {
                ComHelper.Release(m_AppFormatFactory);
                m_AppFormatFactory = null;
            }
            m_referencestackcounter = 0;
        }

        /// <summary>
        /// Builds a basic statistics analysis on the same data file without macro recording,
        /// switches it to the unique combination breakdown and copies the RT analysis's case
        /// selection and case weighting into it. Requires the counter to be 0; on success it is 1.
        /// </summary>
        private void CreateBreakdown(STATISTICA._Analysis analysis /* Outer analysis, i.e the RT analysis */)
        {
            if (m_referencestackcounter != 0)
            {
                throw new Exception("COM reference stack pop fault");
            }

            m_OuterAnalysis = analysis;
            m_iss = analysis.DataFile as STATISTICA.InputSpreadsheet;
             // create the basic stats analysis and the uniquecombinationbreakdown dialog
            m_bsa = Funcs.CreateAnalysisNoRecording(analysis.Application, STATISTICA.AnalysisIdentifier.scBasicStatistics, analysis.DataFile as STATISTICA.InputSpreadsheet);
            STABasicStatistics.BasStartup startup = m_bsa.Dialog as STABasicStatistics.BasStartup;
            startup.Statistics = STABasicStatistics.BasicStatisticsConstants.scBasUniqueCombinationBreakdown;
            // Startup dialog is no longer needed once the statistic is chosen; Run replaces
            // m_bsa.Dialog with the breakdown dialog read on the next lines.
            ComHelper.Release(startup);
            m_bsa.Run();
            m_Breakdown = m_bsa.Dialog as STABasicStatistics.BasUniqueCombinationBreakdown;
            m_Breakdown.IncludeMD = 1;
            m_Breakdown.Sorted = 1;

            // apply conditional and weighting
            m_bsa.SelectionConditionSource = this.SelectionConditionSource;
            STATISTICA.SelectionCondition selconRT = this.SelectionCondition;
            STATISTICA.SelectionCondition selconBSA = m_bsa.SelectionCondition;

            // Enabled is copied first so each expression and list below lands on a condition that
            // is already switched on or off.
            selconBSA.Enabled = selconRT.Enabled;           // get enabled state right first


            // Each part is copied on its own; a part that fails to transfer is skipped so the
            // others still apply.
            try { selconBSA.ExcludeExpression = selconRT.ExcludeExpression; }
            catch { }

            try { selconBSA.ExcludeList = selconRT.ExcludeList; }
            catch { }

            try { selconBSA.IncludeExpression = selconRT.IncludeExpression; }
            catch { }

            try { selconBSA.IncludeList = selconRT.IncludeList; }
            catch { }


            ComHelper.FinalRelease(selconRT);
            ComHelper.FinalRelease(selconBSA);

            m_bsa.CaseWeightSource = this.CaseWeightSource;
            STATISTICA.CaseWeight weightRT = this.CaseWeight;
            STATISTICA.CaseWeight weightBSA = m_bsa.CaseWeight;
            weightBSA.Enabled = weightRT.Enabled;
            // Only with weighting on does the breakdown get a weight variable and weighted moments
            // settings. m_vm is null while the constructor runs, so this first build leaves the
            // moments settings at their defaults.
            if (weightBSA.Enabled)
            {
                weightBSA.Variable = weightRT.Variable;
                if (m_vm != null)
                {
                    m_Breakdown.WeightedMoments = m_vm.WeightedMoments ? (short)1 : (short)0;
                    if (m_vm.WeightedMoments)
                    {
                        // Exactly one of the two df options is set to 1; the other is not touched
                        // here.
                        if (m_vm.DfEqualsWMinus1)
                        {
                            m_Breakdown.DfEqualsWMinus1 = 1;
                        }
                        else
                        {
                            m_Breakdown.DfEqualsNMinus1 = 1;
                        }
                    }
                }
            }

            ComHelper.FinalRelease(weightBSA);
            ComHelper.FinalRelease(weightRT);

            // Marks the single outstanding reference that PushReferences and PopReferences count
            // from.
            m_referencestackcounter = 1;
        }

        /// <summary>
        /// Returns a cached Format for a serialized format string, creating and naming it on first
        /// use. Names are ID_FORMAT plus a running number, e.g. the first two distinct strings
        /// become ID_FORMAT1 and ID_FORMAT2. A null string gives a new uncached format named "temp"
        /// with every part excluded, so applying it changes nothing.
        /// </summary>
        public STATISTICA.Format GetFormat(string s)
        {
            if (m_AppFormatFactory == null)
            {
                m_AppFormatFactory = ReportingTableAnalysisContainer.Application.Formats;
            }
            if (m_ActiveFormats == null)
            {
                m_ActiveFormats = new Dictionary<string, STATISTICA.Format>();
                m_NextFormatNumber = 1;
            }
            STATISTICA.Format f;
            // Cache is keyed by the serialized string, so equal strings share one Format object.
            // The cache lives only until ReleaseBreakdown.
            if (s != null && m_ActiveFormats.TryGetValue(s,out f))
            {
                return f;
            }
            string nm = "temp";
            if (s != null)
            {
                nm = string.Concat(Resource.ID_FORMAT, m_NextFormatNumber++);
            }
            f = m_AppFormatFactory.NewFormat(nm, STATISTICA.FormatParts.CellText);
            if (s != null)
            {
                f.Serialize = s;
                m_ActiveFormats.Add(s, f);
            }
            else
            {
                f.IsBlendIncluded  = false;
                f.IsBorderIncluded = false;                
                f.IsEffect3DIncluded = false;
                f.IsFontIncluded = false;
                f.IsHorizontalAlignmentIncluded = false;
                f.IsMergeCellsIncluded = false;
                f.IsNumberFormatIncluded = false;
                f.IsOrientationIncluded = false;
                f.IsVerticalAlignmentIncluded = false;
                f.IsWrapTextIncluded = false;
                f.IsCellTextIncluded = false;
            }
            return f;
        }

        /// <summary>
        /// Never null; creates the cache empty if no format has been requested yet.
        /// </summary>
        public IEnumerable<STATISTICA.Format> AllFormats
        {
            get
            {
                if (m_ActiveFormats == null)
                {
                    m_ActiveFormats = new Dictionary<string, STATISTICA.Format>();
                    m_NextFormatNumber = 1;
                }
                return m_ActiveFormats.Values;
            }
        }
        
        internal ReportingTableAnalysisContainer ReportingTableAnalysisContainer
        {
            get { return m_ReportingTableAnalysisContainer; }
            private set { m_ReportingTableAnalysisContainer = value; }
        }

        string[] m_LayoutNames;
        public string[] LayoutNames
        {
            get { return m_LayoutNames; }
        }

        string m_SelectedLayout;

        /// <summary>
        /// /Whenever we set a new layout, we update the available styles
        /// </summary>
        public string SelectedLayout
        {
            get
            {
                return m_SelectedLayout;
            }
            // Setting a new layout re-reads its style names and finds the index of each area
            // style. An index stays -1 when the layout has no format matching that area, and
            // mkFormat must not be called with it then. Setting the same name again does nothing.
            set
            {
                if (value == m_SelectedLayout) return;
                m_SelectedLayout = value;
                STATISTICA.SpreadsheetLayouts layouts = this.ReportingTableAnalysisContainer.Application.SpreadsheetLayouts;
                STATISTICA.SpreadsheetLayout layout = layouts[(object)SelectedLayout];
                STATISTICA.Formats formats = layout.Formats;
                m_iStyleInfoArea = m_iStyleColHeader = m_iStyleDataArea = m_iStyleRowHeader = m_iStyleHeader = -1;

                m_StyleNames = new string[formats.Count];
                for (int i = 0; i < m_StyleNames.Length; ++i)
                {
                    // Layout formats are 1-based in the COM collection; m_StyleNames and the style
                    // indices are 0-based.
                    STATISTICA.Format format = formats[(object)(i + 1)];
                    m_StyleNames[i] = format.Name;
                    if (format.Name == layout.InfoBoxArea.Name) m_iStyleInfoArea = i;
                    if (format.Name == layout.HeaderArea.Name) m_iStyleHeader = i;
                    if (format.Name == layout.RowHeaderArea.Name) m_iStyleRowHeader = i;
                    if (format.Name == layout.ColumnHeaderArea.Name) m_iStyleColHeader = i;
                    if (format.Name == layout.DataArea.Name) m_iStyleDataArea = i;

                    ComHelper.FinalRelease(format);              // release each format object
                }
                ComHelper.FinalRelease(formats);
                ComHelper.FinalRelease(layout);
                ComHelper.FinalRelease(layouts);
            }
        }

        string[] m_StyleNames;
        public string[] StyleNames
        {
            get { return m_StyleNames; }
        }

        int m_iStyleInfoArea = -1;
        public int InfoAreaStyleNumber
        {
            get { return m_iStyleInfoArea; }
        }

        int m_iStyleColHeader = -1;
        public int ColumnHeaderStyleNumber
        {
            get { return m_iStyleColHeader; }
        }
       
        int m_iStyleDataArea = -1;
        public int DataAreaStyleNumber
        {
            get { return m_iStyleDataArea; }
        }

        int m_iStyleRowHeader = -1;
        public int RowHeaderStyleNumber
        {
            get { return m_iStyleRowHeader; }
        }

        int m_iStyleHeader = -1;
        public int LayerHeaderStyleNumber
        {
            get { return m_iStyleHeader; }
        }


        /// <summary>
        /// Builds a serialized format key as layout name, backslash, style name, e.g.
        /// "Layout1\Header" for layout "Layout1" and style "Header". stylenum must be a valid index
        /// into m_StyleNames.
        /// </summary>
        string mkFormat(int stylenum)
        {
            return SelectedLayout + @"\" + m_StyleNames[stylenum];
        }
        /// <summary>
        /// Make a new Model
        /// </summary>
        /// <param name="analysis">the RT analysis</param>
        /// <param name="windowhandle">Its parent's window handle</param>
        public ReportingTableMainModel(STATISTICA.Analysis analysis, IntPtr windowhandle)
        {
            // Container and analysis are set first, since CreateBreakdown and the selection and
            // weight properties read through ReportingTableAnalysisContainer.
            this.ReportingTableAnalysisContainer = new ReportingTableAnalysisContainer();
            if (this.ReportingTableAnalysisContainer != null)
            {
                this.ReportingTableAnalysisContainer.ContainerWindowHandle = windowhandle;
                this.ReportingTableAnalysisContainer.ContainerAnalysis = analysis;
                (analysis.Dialog as IWPFHost).DefaultFolderName = Resource.ID_RT_MESSAGEBOX_TITLE;
            }
            // need an BSA instance to get in the list of tables and output options
            try
            {
                CreateBreakdown(analysis);
                // The statistic list is read from the breakdown only once and kept in
                // OutputParametersSettings; later models reuse it. Resource text replaces each
                // description when a string exists under the identifier's name.
                if (ViewModel.OutputParametersSettings.StatisticsValue == null)
                {
                    List<StatGetter> aimplegetterlist = new List<StatGetter>();
                    for (int i = 0; i < m_Breakdown.StatGetterCount; i++)
                    {
                        StatGetter g = new StatGetter();
                        m_Breakdown.StatGetterInfo(i, out g.ident, out g.decimals, out g.desc, out g.flagname, out g.parametername);
                        g.index = i;
                        g.desc = Resource.ResourceManager.GetString(g.ident.ToString("G")) ?? g.desc;
                        aimplegetterlist.Add(g);

                    }
                    ViewModel.OutputParametersSettings.StatisticsValue = aimplegetterlist;
                }
            }
            finally
            {
                // Keeps the outer analysis referenced, since it belongs to the container.
                ReleaseBreakdown(false);
            }

            STATISTICA.SpreadsheetLayouts sls = analysis.Application.SpreadsheetLayouts;
            m_LayoutNames = new string[sls.Count];
            for (int i = 0; i < sls.Count; ++i)
            {
                STATISTICA.SpreadsheetLayout sl = sls[(object)(i + 1)];
                m_LayoutNames[i] = sl.Name;
                ComHelper.FinalRelease(sl);
            }
            string defaultname = sls.DefaultReportingTablesName;
            
            ComHelper.FinalRelease(sls);
            // Setting the layout through the property fills StyleNames and the area style indices.
            SelectedLayout = defaultname;
        }

        public static ReportingTableDialog SetupModel(STATISTICA.Analysis analysis, IntPtr windowhandle)
        {
            ReportingTableMainModel med = new ReportingTableMainModel(analysis, windowhandle);
            return med.SetupEvents(analysis, windowhandle);
        }

        public ReportingTableDialog m_vm;

        /// <summary>
        /// Builds the view model, wires its commands and fills the variable list, with the cases
        /// pseudo variable first and then each spreadsheet variable in order.
        /// </summary>
        private ReportingTableDialog SetupEvents(STATISTICA.Analysis analysis , IntPtr windowhandle)
        {
            m_vm = new ReportingTableDialog();
            m_vm.WireCommands(this);
            STATISTICA.InputSpreadsheet iss = analysis.DataFile as STATISTICA.InputSpreadsheet;
            m_vm.SpreadSheetName = iss.Name;
            m_vm.Containerhandle = windowhandle;

            ObservableCollection<VariableDescriptor> varitems = new ObservableCollection<VariableDescriptor>();
            varitems.Add(new CasesPseudoVariable()as VariableDescriptor);
            for (int i = 1; i <= iss.NumberOfVariables; ++i)
            {
                // Measurement type code for the view: 2 absolute frequency, 1 categorized string,
                // 3 nominal, 4 ordinal, 5 scalar, 0 anything else.
                int mt = 0;
                if (iss.get_VariableMeasurementType(i, true) == STATISTICA.MeasurementType.mtAbsoluteFrequency) { mt = 2; }
                else if (iss.get_VariableMeasurementType(i, true) == STATISTICA.MeasurementType.mtCategorizedString) { mt = 1; }
                else if (iss.get_VariableMeasurementType(i, true) == STATISTICA.MeasurementType.mtNominal) { mt = 3; }
                else if (iss.get_VariableMeasurementType(i, true) == STATISTICA.MeasurementType.mtOrdinal) { mt = 4; }
                else if (iss.get_VariableMeasurementType(i, true) == STATISTICA.MeasurementType.mtScalar) { mt = 5; }

                varitems.Add(new InputVariableDescriptor(iss.StripFormatting(iss[i]), i, mt, this));
                
            }
            m_vm.VariableItemCollections = varitems;
            ComHelper.Release(iss);

            return m_vm;
        }
        private void Parameters_event_SelectVariables(object sender, ReportingTableDialog parameters)
        {
            STATISTICA.AnalysisOption opt = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool opterestore = opt.AutoMinimize;
            // Auto-minimize is turned off while the modal window is open and restored to its
            // previous value after it closes.
            opt.AutoMinimize = false;
            ReportingTableAnalysisContainer.ContainerAnalysis.Minimize = false;
            MultivalueGroup rtm = new MultivalueGroup(parameters);
            rtm.WireCommands(this);
            var window = new MultipleResponseTable();
            WindowInteropHelper h = new WindowInteropHelper(window);
            h.Owner = parameters.Containerhandle;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.DataContext = rtm;
            window.ShowDialog();
            opt = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            opt.AutoMinimize = opterestore;
            Marshal.FinalReleaseComObject(opt);
        
          }

        private void Parameters_event_ShowFrequencyTableDialog(object sender, ReportingTableDialog parameters)
        {
            STATISTICA.AnalysisOption opt = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            bool opterestore = opt.AutoMinimize;
            opt.AutoMinimize = false;
            CrossTableGroup ctm = new CrossTableGroup(parameters);
            ctm.WireCommands(this);
            var window = new FrequencyTable();
            WindowInteropHelper h = new WindowInteropHelper(window);
            h.Owner = parameters.Containerhandle;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.DataContext = ctm;
            window.ShowDialog();
            opt = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            opt.AutoMinimize = opterestore;
            Marshal.FinalReleaseComObject(opt);
        }

        public STATISTICA.SelectionConditionSource SelectionConditionSource { set { this.ReportingTableAnalysisContainer.ContainerAnalysis.SelectionConditionSource = value; } get{ return this.ReportingTableAnalysisContainer.ContainerAnalysis.SelectionConditionSource; } }

        public STATISTICA.SelectionCondition SelectionCondition
        {
            get { return this.ReportingTableAnalysisContainer.ContainerAnalysis.SelectionCondition; }
        }

        private void Parameters_event_CaseSelectionCondition(object sender, ReportingTableDialog parameters)
        {
            STATISTICA.SelectionCondition selcon = this.SelectionCondition;
            // Edit opens the selection condition editor; the view's case selection flag then
            // follows the resulting enabled state.
            selcon.Edit();
            if (parameters != null)
            {
                parameters.IsCaseSelection = selcon.Enabled;
            }
            Marshal.FinalReleaseComObject(selcon);
        }

        private void Parameters_event_CancelDailog(object sender, ReportingTableDialog parameters)
        {
            Marshal.FinalReleaseComObject(CaseWeight);
            Marshal.FinalReleaseComObject(SelectionCondition);
            ReportingTableAnalysisContainer.ContainerAnalysis.Close();           
        }

        /// <summary>
        /// Collects every generated table into a spreadsheet document collection. The collection is
        /// returned even when it is empty, after the user has been told no output was produced.
        /// </summary>
        public STATISTICA.StaDocuments Summary(ReportingTableDialog parameters)
        {
            STATISTICA.StaDocCollectionClass docs = new STATISTICA.StaDocCollectionClass();
            STATISTICA.StaFileDocuments ssheets = docs.Spreadsheets as STATISTICA.StaFileDocuments;
            Marshal.ReleaseComObject(docs);
            try
            {
                PushReferences();
                if (ssheets != null)
                {
                    foreach (STATISTICA.Spreadsheet ss in this.GenerateOutput(parameters))
                    {
                        ssheets.Add(ss);
                        // The collection holds the spreadsheet once added, so this wrapper
                        // reference is released here.
                        ComHelper.Release(ss);
                    }
                    if (ssheets.Count == 0)
                    {
                        System.Windows.MessageBox.Show(Resource.ID_ERROR_NOOUTPUTGENERATED, Resource.ID_REPORTINGTABLE, MessageBoxButton.OK); ;
                    }
                }
            }
            finally
            {
                PopReferences();
            }
            return ssheets;
        }

        private void Parameters_event_OkCommand(object sender, ReportingTableDialog parameters)
        {
            // Route the summary documents to the analysis's output and show them.
            m_ReportingTableAnalysisContainer.ContainerAnalysis.get_RouteOutput(Summary(parameters)).Visible = true;
        }

        public STATISTICA.CaseWeightSource CaseWeightSource
        {
            get
            {
                return this.ReportingTableAnalysisContainer.ContainerAnalysis.CaseWeightSource;
            }
            set
            {
                this.ReportingTableAnalysisContainer.ContainerAnalysis.CaseWeightSource = value;
            }
        }

        public STATISTICA.CaseWeight CaseWeight
        {
            get
            {
                return this.ReportingTableAnalysisContainer.ContainerAnalysis.CaseWeight;
            }
        }

        public bool CaseWeightEnabled { get; set; }

        /// <summary>
        /// Opens the case weight editor; the view's weight and weighted moments flags then follow
        /// the weight's enabled state.
        /// </summary>
        private void Parameters_event_Weight(object sender, ReportingTableDialog parameters)
        {  // does its own push and pop
            try
            {
                PushReferences();
                STATISTICA.CaseWeight selcon = this.CaseWeight;
                selcon.Edit();
                if (parameters != null)
                {
                    parameters.IsWeightedMomentsEnabled = selcon.Enabled;
                    parameters.IsWeightSelection = selcon.Enabled;
                }
                Marshal.FinalReleaseComObject(selcon);
            }
            finally
            {
                PopReferences();
            }
        }

        public void ShowDialog()
        {
            this.ReportingTableAnalysisContainer.ContainerAnalysis.Visible = true;
        }
        /// <summary>
        /// Content was changed in view
        /// </summary>
        
        public void Parameters_event_RefreshPreview(object sender, ReportingTableDialog parameters)
        {
            // Sender is either the element itself or routed event args whose original source is
            // the element.
            System.Windows.FrameworkElement fele = sender as System.Windows.FrameworkElement;
            if (fele == null && sender is RoutedEventArgs )
            {
                fele = (System.Windows.FrameworkElement)((RoutedEventArgs)sender).OriginalSource;
            }
            if (fele != null)
            {
                ReportingTableMainView view = Funcs.FindParent<ReportingTableMainView>(fele);
                // Routed refreshes are ignored while the preview is collapsed so the spreadsheet
                // is not built and shown twice.
                if (sender is RoutedEventArgs)
                {
                    if (!view.PreviewIsExpanded())
                    {
                        return; // avoid 'double display' prcess; only when preview is open.
                    }
                }
                STATISTICA.Spreadsheet spreadsheet = null;
                try
                {
                    // Refresh is disabled during generation and always re-enabled in finally, even
                    // if generation throws.
                    parameters.EnableRefreshPreview = false;
                    PushReferences();
                    // Only the first table is built; the enumeration stops after it.
                    spreadsheet = GenerateOutput(parameters).FirstOrDefault();
                }
                finally
                {
                    // The pop comes before the preview is drawn. The spreadsheet is a separate
                    // output document and is still used after it.
                    PopReferences();
                    if (spreadsheet != null)
                    {
                        Typeface typeface = new Typeface(new FontFamily("Arial"), FontStyles.Italic, FontWeights.Normal, FontStretches.Normal);
                        GlyphTypeface gtf;
                        // Advance widths are in em units, so each glyph width is scaled by this
                        // factor; e.g. an advance of 0.5 gives 11 pixels.
                        double longest = 22.0;  // empirically measured, pixel width in theory of the longest char. It may be more than that as a name approaches 22 chars.
                        double maximum = 0.0;
                        for (int i = 1, I = spreadsheet.NumberOfVariables; i <= I; ++i)
                        {
                            if (typeface.TryGetGlyphTypeface(out gtf))
                            {
                                string name = spreadsheet[i];
                                int cnt = name.Length;
                                ushort[] glyphs = new ushort[cnt];
                                double[] widths = new double[cnt];
                                for (int c = 0; c < cnt; c++)
                                {
                                    ushort s;
                                    gtf.CharacterToGlyphMap.TryGetValue(name[c], out s);
                                    glyphs[c] = s;
                                    double w = gtf.AdvanceWidths[s] * longest;
                                    widths[c] = w;
                                    maximum += w;
                                }
                            }
                        }
                        // Height assumes 20 pixels per case plus 100 for headers, e.g. 10 cases
                        // give 300. Width is at least 920 and height at least 240.
                        int mincnt = spreadsheet.NumberOfCases * 20 + 100;     // 20 pixel per line, add space for headers etc.
                        maximum = maximum >= 920.0 ? maximum : 920.0;
                        mincnt = mincnt >= 240 ? mincnt : 240;
                        view.AddDesignSpreadsheet(spreadsheet, (int)(maximum), mincnt);
                        view.ExpandPreview(true);
                    }
                    parameters.EnableRefreshPreview = true;
                }
            }
        }


        private void Parameters_event_GlobalSettings(object sender, ReportingTableDialog parameters)
        {
            var window = new AlreRen.STATISTICA.Solution.ReportingTable.View.GlobalSettings();
            WindowInteropHelper h = new WindowInteropHelper(window);
            h.Owner = parameters.Containerhandle;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.GlobalSettings settings = new AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.GlobalSettings(parameters.ReportingTableGlobalSettings);
            window.DataContext = settings;
            STATISTICA.AnalysisOption opt = ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
            settings.RestoreWindowState = opt.AutoMinimize;
            opt.AutoMinimize = false;
            bool? ok = window.ShowDialog();
            // Settings are kept only when the dialog returns true; auto-minimize is restored
            // either way from RestoreWindowState.
            if (ok.HasValue && ok != false)
            {
                parameters.ReportingTableGlobalSettings = settings;
            }
            opt.AutoMinimize = settings.RestoreWindowState;
            Marshal.FinalReleaseComObject(opt);
        }

        private void Parameters_event_CreateMacro(object sender, ReportingTableDialog parameters)
        {
            AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.MacroBuilder mb = new AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.MacroBuilder(this, 0);
            try
            {
                PushReferences();
                parameters.Macro(mb, null, null, null);
            }
            finally
            {
                PopReferences();
            }


            // the {BeginNodeMacroCode} and {EndNodeMacroCode} keywords are used for all macros, but only if it is a DGM macro do we want them; otherwise
            // we have to remove them
            string mb_string = mb.ToString();
            // For a data miner node the output line placeholder is commented out and the text goes
            // back to the node before its dialog ends with result 1. Otherwise every placeholder
            // is removed and the code opens as a new macro.
            if (parameters.IsDataMinerNode)
            {
                mb_string = mb_string.Replace(@"{CreateOutputLineForDMNode}", @"'{CreateOutputLineForDMNode}");
                parameters.MacroText(mb_string);
                (this.ReportingTableAnalysisContainer.ContainerAnalysis.Dialog as STAWPFHost.IWPFHost).EndDialog(1);
            }
            else
            {
                mb_string = mb_string.Replace(@"{CreateOutputLineForDMNode}", "");
                mb_string = mb_string.Replace(@"'{BeginNodeMacroCode}", "");
                mb_string = mb_string.Replace(@"'{EndNodeMacroCode}", "");
                STATISTICA._Macro macro = this.ReportingTableAnalysisContainer.Application.Macros.New(Type.Missing) as STATISTICA._Macro;
                if (macro != null)
                {
                    macro.Code = mb_string;
                    STATISTICA.AnalysisOption opt = this.ReportingTableAnalysisContainer.ContainerAnalysis.AnalysisOption;
                    if (opt.AutoMinimize)
                    {
                        Parameters_event_Minimize(null, null);
                    }
                    Marshal.FinalReleaseComObject(opt);
                    macro.Visible = true;
                    macro = null;
                }
            }
        }
        private void Parameters_event_Minimize(object sender, ReportingTableDialog parameters)
        {
            ReportingTableAnalysisContainer.ContainerAnalysis.Minimize = true;
        }

        private void DeployToEnteroprise(object sender, ReportingTableDialog parameters)
        {
            if (parameters == null) return;
            // This is a designer type action
            MacroBuilder mb = new MacroBuilder(this, 0);
            try
            {
                PushReferences();
                parameters.Macro(mb, null, null, null);
            }
            finally
            {
                PopReferences();
            }
            // The deployed code has only the output line placeholder removed.
            object code = mb.ToString();
            code = (code as string).Replace(@"{CreateOutputLineForDMNode}", "");
            object analysis = null; 
            Funcs.EnterpriseSVBMonitorDeployment(ref code, ref analysis, parameters.Containerhandle.ToInt32());
        }
    }
}
