/*
 * Backs the reporting-table dialog as a WPF view model that COM clients can also drive. It holds
 * the variable list, four axis trees (layers, rows, columns, statistics), output options and
 * global settings, and raises change notifications for the view. Each command becomes a
 * RelayCommand that calls Execute with a prebuilt ViewModelEventArgs naming a Methods value, and
 * Execute forwards it to the wired IModel's EventHandlerCall. WireCommands must run first: it
 * creates the commands and sets the model that Summary and the selection and weight properties
 * read. Macro walks the same state to write an SVB script that rebuilds the dialog.
 */
using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// The class is exposed to COM with an automatically generated dual class interface.
    /// IReportingTableDialog is its default interface and IReportingTableEvents its event source.
    /// The fixed Guid is the class id COM clients bind to, so changing it stops those clients from
    /// finding the class.
    /// </summary>
    [ComVisible(true), ComSourceInterfaces(typeof(IReportingTableEvents)), ComDefaultInterface(typeof(IReportingTableDialog)), Guid("c9e2c3c0-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ReportingTableDialog : ViewModel, IReportingTableDialog, ISVBSerialization
    {
        /// <summary>
        /// Stays null until WireCommands assigns it. Execute, OnDoubleClick and UnhandledException
        /// check for null, but Summary, SelectionCondition, CaseWeight, IsWeightedMomentsEnabled
        /// and Macro dereference it directly and throw when it is unwired.
        /// </summary>
        private IModel _ModelInterface = null;
        [XmlIgnore]
        public IModel ModelInterface
        {
            get { return _ModelInterface; }
            protected set { _ModelInterface = value; }
        }

        /// <summary>
        /// Disposes the model before the base close runs, but only when the model implements
        /// IDisposable. The field still holds the disposed model afterwards, so any later call that
        /// routes through ModelInterface reaches a disposed object.
        /// </summary>
        public override void Close()
        {
            if (_ModelInterface is IDisposable)
            {
                (_ModelInterface as IDisposable).Dispose();
            }
            base.Close();
        }

        #region Properties
        #region Datamining Properties

        /// <summary>
        /// Its backing field m_DownstreamMode is declared further down, next to
        /// EnableFrequencyTable. Macro writes this value into the script, and turning
        /// IsDataMinerNode on forces it to true.
        /// </summary>
        public bool DownstreamMode
        {
            get { return m_DownstreamMode; }
            set
            {
                m_DownstreamMode = value;
                OnPropertyChanged("DownstreamMode");
            }
        }

        /// <summary>
        /// A small bit set shared by two properties: bit 0x1 backs IsDataMinerNode and bit 0x2
        /// backs IsRecordMacroForNode. Both setters add or subtract a bit only when its state
        /// actually changes, so the arithmetic acts like a bitwise set or clear. For example, 0
        /// becomes 1 after setting the data-miner flag, 3 after setting record-for-node, and 2
        /// after clearing the data-miner flag.
        /// </summary>
        int m_IsDataMinerNode = 0;

        /// <summary>
        /// Represents if reporting table form is opened from interactive micetree
        /// </summary>
        [XmlIgnore()]
        public bool IsDataMinerNode
        {
            get { return (m_IsDataMinerNode & 0x1) == 1; }
            set
            {
                if (value)
                {
                    // This guard stops a second add. Without it, setting true twice would compute
                    // 1 + 1 = 2, which turns IsDataMinerNode off and IsRecordMacroForNode on.
                    if ((m_IsDataMinerNode & 0x1) != 1)
                    {
                        m_IsDataMinerNode += 0x1;
                        // DownstreamMode is forced on only on the false-to-true change of this
                        // bit. Clearing the bit later does not turn DownstreamMode back off.
                        DownstreamMode = true;
                    }
                }
                else
                {
                    if ((m_IsDataMinerNode & 0x1) == 0x1)
                    {
                        m_IsDataMinerNode -= 0x1;
                    }
                }
                OnPropertyChanged("IsDataMinerNode");
            }
        }

        /// <summary>
        /// When enabled, the statement that generates 
        /// the Reporting Tables node will be recorded
        /// in the SVB for inclusion in the Workspace node.
        /// </summary>
        [XmlIgnore()]
        public bool IsRecordMacroForNode
        {
            // Tests bit 0x2 only, so the data-miner bit has no effect here. A value of 3 reads
            // true, and a value of 1 reads false.
            get { return (m_IsDataMinerNode & 2) == 2; }
            set
            {
                if (value)
                {
                    // The same carry guard as in IsDataMinerNode. Adding 0x2 to a value that
                    // already has it would carry into a higher bit instead of being a no-op.
                    if ((m_IsDataMinerNode & 0x2) != 0x2)
                    {
                        m_IsDataMinerNode += 0x2;
                    }
                }
                else
                {
                    if ((m_IsDataMinerNode & 0x2) == 0x2)
                    {
                        m_IsDataMinerNode -= 0x2;
                    }
                }
                OnPropertyChanged("IsDataMinerNode");
            }
        }

        /// <summary>
        /// For tagging the resulting data-miner node when 
        /// the output is a SVB script text.
        /// </summary>
        public event EventHandler event_NodeMacroText;
        /// <summary>
        /// Wraps the text in MacroEventArgs and raises event_NodeMacroText. The event is typed as a
        /// plain EventHandler, so subscribers must cast the args to read MacroText. With no
        /// subscribers the text is dropped.
        /// </summary>
        public void MacroText(string text)
        {
            if (event_NodeMacroText != null)
            {
                event_NodeMacroText(this, new MacroEventArgs { MacroText = text });
            }
        }
        #endregion

        #region Input Widgets Properties

        string m_sSpreadSheetName;
        public string SpreadSheetName
        {
            get { return m_sSpreadSheetName; }
            set
            {
                m_sSpreadSheetName = value;
                OnPropertyChanged("SpreadSheetName");
            }
        }

        /// <summary>
        /// The list can mix InputVariableDescriptor, MultivalueGroup and CrossTableGroup entries.
        /// FindVar, EnableFrequencyTable, the context-menu properties and Macro all read it.
        /// </summary>
        private ObservableCollection<VariableDescriptor> m_VariableDescriptor = new ObservableCollection<VariableDescriptor>();
        [XmlIgnore()]
        public ObservableCollection<VariableDescriptor> VariableItemCollections
        {
            get { return m_VariableDescriptor; }
            // Notifications fire only when the whole collection is replaced, and this also
            // refreshes EnableFrequencyTable. That is why RefreshVariableItemCollection and
            // UpdateVariableListCollection reassign the property instead of only adding items.
            set
            {
                m_VariableDescriptor = value;
                OnPropertyChanged("VariableItemCollections");
                OnPropertyChanged("EnableFrequencyTable");
            }
        }

        int m_iVariableListSelectedIndex = 0;
        public int VariableListSelectedIndex
        {
            get { return m_iVariableListSelectedIndex; }
            set
            {
                // VisibleContextMenu and EnableContextMenu are derived from this index, so they
                // are re-announced with it.
                m_iVariableListSelectedIndex = value;
                OnPropertyChanged("VariableListSelectedIndex");
                OnPropertyChanged("VisibleContextMenu");
                OnPropertyChanged("EnableContextMenu");
            }
        }

        /// <summary>
        /// Defaults to true while MeanSubtitution defaults to false, so the dialog starts with
        /// exactly one of the two options chosen.
        /// </summary>
        bool m_bCaseWiseDeletion = true;
        public bool CaseWiseDeletion
        {
            get { return m_bCaseWiseDeletion; }
            set
            {
                this.m_bCaseWiseDeletion = value;
                // Turning this on clears MeanSubtitution. That setter does not recurse, because
                // its value is false. Turning this off leaves MeanSubtitution unchanged, so both
                // options can end up false.
                if (value == true)
                {
                    MeanSubtitution = false;
                }
                OnPropertyChanged("CaseWiseDeletion");
                OnPropertyChanged("MeanSubtitution");
            }
        }

        bool m_bMeanSubtitution = false;
        public bool MeanSubtitution
        {
            get { return m_bMeanSubtitution; }
            set
            {
                this.m_bMeanSubtitution = value;
                // The mirror of CaseWiseDeletion: choosing mean substitution clears casewise
                // deletion. Both names are re-announced, because either value may have changed.
                if (value == true)
                {
                    CaseWiseDeletion = false;
                }
                OnPropertyChanged("MeanSubtitution");
                OnPropertyChanged("CaseWiseDeletion");
            }
        }

        /// <summary>
        /// The constructor creates this with the dialog as its owner, and WireCommands later calls
        /// Weights.WireCommands. Replacing it through the setter after wiring leaves the new
        /// instance's commands unwired.
        /// </summary>
        private Weights m_oWeights;
        [XmlIgnore()]
        public Weights Weights
        {
            get { return m_oWeights; }
            set
            {
                m_oWeights = value;
                OnPropertyChanged("Weights");
            }
        }

        [XmlIgnore()]
        public Visibility VisibleContextMenu
        {
            get
            {
                // Visible only when the index is at or past the end of the list. With 3 items,
                // index 3 gives Visible and index 1 gives Hidden. The setter ignores its value and
                // only re-raises the notification.
                if (VariableListSelectedIndex >= VariableItemCollections.Count)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
            set
            {
                OnPropertyChanged("VisibleContextMenu");
            }
        }

        public Boolean EnableContextMenu
        {
            get
            {
                // The bounds checks come before the indexer, so an out-of-range index returns
                // false instead of throwing. For example, index -1, or index 5 with 3 items, both
                // give false. An in-range index is true only when that descriptor is UserDefined.
                return (VariableListSelectedIndex >= 0 && VariableListSelectedIndex < VariableItemCollections.Count &&
                       VariableItemCollections[VariableListSelectedIndex].UserDefined == true);
            }
            set
            {
                OnPropertyChanged("EnableContextMenu");
            }
        }

        public Boolean EnableAxisParameterSettingsContextMenu
        {
            get
            {
                // Constant true, so the axis-parameter context menu is never disabled from here.
                return true;
            }
        }

        #endregion
        #region Result Properties
        /// <summary>
        /// The four axis trees are created in the constructor, and the dialog is passed to each
        /// tree. PreOrderVisit and Macro assume all four are non-null.
        /// </summary>
        [XmlIgnore()]
        public AxisTree Layers
        {
            get { return m_Layer; }
            set
            {
                m_Layer = value;
                OnPropertyChanged("Layers");
            }
        }
        [XmlIgnore()]
        public AxisTree Rows
        {
            get { return m_Rows; }
            set
            {
                m_Rows = value;
                OnPropertyChanged("Rows");
            }
        }
        [XmlIgnore()]
        public AxisTree Columns
        {
            get { return m_Columns; }
            set
            {
                m_Columns = value;
                OnPropertyChanged("Columns");
            }
        }
        [XmlIgnore()]
        public AxisTree Statistics
        {
            get { return m_Statistics; }
            set
            {
                m_Statistics = value;
                OnPropertyChanged("Statistics");
            }
        }

        AxisTree m_Layer;
        AxisTree m_Rows;
        AxisTree m_Columns;
        AxisTree m_Statistics;

        /// <summary>
        /// Visits Layers, Rows, Columns, then Statistics, each from its root. Macro uses this with
        /// FormatCacheVisitor to reach every axis and output setting. A null tree or root makes
        /// this throw.
        /// </summary>
        public void PreOrderVisit(Visitor v)
        {
            Layers.Root.PreOrderVisit(v);
            Rows.Root.PreOrderVisit(v);
            Columns.Root.PreOrderVisit(v);
            Statistics.Root.PreOrderVisit(v);
        }
        #endregion
        #region Common Properties
        [XmlIgnore()]
        public virtual int HelpId { get; set; }
        bool m_VarsSelected = true;
        public bool VarsSelected
        {
            get { return m_VarsSelected; }
            set
            {
                m_VarsSelected = value;
                OnPropertyChanged("VarsSelected");
            }
        }
        #endregion

        #region Output Properties

        /// <summary>
        /// The row and column placement options are one stored flag seen two ways. Both names are
        /// notified together, and only on a real change, so setting the same value twice raises
        /// nothing.
        /// </summary>
        bool m_bSelectRowForPlacingValues = false;
        public bool SelectRowForPlacingValues
        {
            get { return m_bSelectRowForPlacingValues; }
            set
            {
                if (value != m_bSelectRowForPlacingValues)
                {
                    m_bSelectRowForPlacingValues = value;
                    OnPropertyChanged("SelectRowForPlacingValues");
                    OnPropertyChanged("SelectColumnForPlacingValues");
                }
            }
        }

        [XmlIgnore()]
        public bool SelectColumnForPlacingValues
        {
            get { return !m_bSelectRowForPlacingValues; }
            // Stores the inverse, so setting columns to true sets rows to false. The notification
            // comes from the row setter.
            set { SelectRowForPlacingValues = !value; }
        }

        bool m_bSuppressSigmaHeaders = false;
        public bool SuppressSigmaHeaders
        {
            get { return m_bSuppressSigmaHeaders; }
            set
            {
                m_bSuppressSigmaHeaders = value;
                OnPropertyChanged("SuppressSigmaHeaders");
            }
        }

        /// <summary>
        ///  For muliple-form support: Keep control handle number of data miner's container for containing object
        /// </summary>
        private IntPtr m_iContainerhandle;
        [XmlIgnore()]
        public IntPtr Containerhandle
        {
            // Holds the handle of the container window; the class itself does not read it.
            get { return m_iContainerhandle; }
            set
            {
                m_iContainerhandle = value;
                OnPropertyChanged("Containerhandle");
            }
        }

        object m_sItemsCollectionReportFilter;
        [XmlIgnore()]
        public Object ItemsCollectionReportFilter
        {
            get
            {
                return m_sItemsCollectionReportFilter;
            }
            set
            {
                m_sItemsCollectionReportFilter = value;
                OnPropertyChanged("ItemsCollectionReportFilter");
            }
        }
        object m_sItemsCollectionColumn;
        [XmlIgnore()]
        public Object ItemsCollectionColumn
        {
            get
            {
                return m_sItemsCollectionColumn;
            }
            set
            {
                m_sItemsCollectionColumn = value;
                OnPropertyChanged("ItemsCollectionColumn");
            }
        }
        object m_sItemsCollectionRowlabels;
        [XmlIgnore()]
        public Object ItemsCollectionRowLabels
        {
            get
            {
                return m_sItemsCollectionRowlabels;
            }
            set
            {
                m_sItemsCollectionRowlabels = value;
                OnPropertyChanged("ItemsCollectionRowLabels");
            }
        }
        object m_sItemsCollectionValues;
        [XmlIgnore()]
        public Object ItemsCollectionValues
        {
            get
            {
                return m_sItemsCollectionValues;
            }
            set
            {
                m_sItemsCollectionValues = value;
                OnPropertyChanged("ItemsCollectionValues");
            }
        }
        [XmlIgnore()]
        public bool EnableCaseWeightSelection
        {
            // True whenever the variable list object exists, even when it is empty. The setter
            // ignores its value and only re-raises the notification.
            get
            {
                if (VariableItemCollections == null)
                    return false;
                else
                    return true;
            }
            set
            {
                OnPropertyChanged("EnableCaseWeightSelection");
            }
        }
        string[][] m_sVariableCodesListArray;
        [XmlIgnore()]
        public string[][] VariableCodesArray
        {
            get
            {
                return m_sVariableCodesListArray;
            }
            set
            {
                m_sVariableCodesListArray = value;
                OnPropertyChanged("VariableCodesArray");
            }
        }

        /// <summary>
        /// Backing field for DownstreamMode, which is declared near the top of the class.
        /// </summary>
        bool m_DownstreamMode = false;
        [XmlIgnore()]
        public bool EnableFrequencyTable
        {
            get
            {
                // Turns false as soon as any CrossTableGroup is in the list. An empty list gives
                // true. CreateCrossTableGroup therefore disables this through the collection
                // setter's notification.
                return !VariableItemCollections.Any(v => v is CrossTableGroup);
            }
        }
        /// <summary>
        /// Resolves a variable three ways: a descriptor is returned as is, a string matches name,
        /// and an int matches number. Only input descriptors are searched. Any other argument type,
        /// null or no match returns null. Two input descriptors with the same name or number make
        /// SingleOrDefault throw InvalidOperationException. For example, FindVar(4) returns the
        /// input descriptor whose number is 4.
        /// </summary>
        public InputVariableDescriptor FindVar(object VarIdent)
        {
            return
                VarIdent is InputVariableDescriptor ? (InputVariableDescriptor)VarIdent :
                VarIdent is string ? VariableItemCollections.SingleOrDefault(v => v is InputVariableDescriptor && v.name == (string)VarIdent) as InputVariableDescriptor :
                VarIdent is int ? VariableItemCollections.SingleOrDefault(v => v is InputVariableDescriptor && v.number == (int)VarIdent) as InputVariableDescriptor :
                null;
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds the four axis trees and the weights with back-references to this dialog. No model
        /// is set and the commands stay null until WireCommands runs.
        /// </summary>
        public ReportingTableDialog()
        {
            Layers = new AxisTree(this, AxisTreeType.Layers);
            Rows = new AxisTree(this, AxisTreeType.Row);
            Columns = new AxisTree(this, AxisTreeType.Column);
            Statistics = new AxisTree(this, AxisTreeType.Statistics);
            Weights = new Weights(this);
        }
        public override void UnhandledException(object sender, object additionalparameter)
        {
            // Forwards the exception to the model together with this dialog. Before WireCommands
            // has run, the exception is silently dropped.
            if (ModelInterface != null)
            {
                ModelInterface.UnhandledException(sender, this, additionalparameter);
            }
        }
        #region Methods
        /// <summary>
        /// Copies the current items into a new collection and assigns it, so the setter raises
        /// notifications. The descriptors themselves are shared, not cloned. Views bound to the old
        /// instance follow the new one through the property change.
        /// </summary>
        public void RefreshVariableItemCollection()
        {
            ObservableCollection<VariableDescriptor> varCollectionNew = new ObservableCollection<VariableDescriptor>(VariableItemCollections);
            VariableItemCollections = varCollectionNew;
        }

        /// <summary>
        /// Mutates the current collection in place and then reassigns the same instance. The setter
        /// has no equality check, so the property notifications still fire. A MultivalueGroup is
        /// added only when Response or Dichotomy is true, and a CrossTableGroup is always added.
        /// Any other descriptor type is ignored.
        /// </summary>
        public void UpdateVariableListCollection(VariableDescriptor vd)
        {
            ObservableCollection<VariableDescriptor> varCollectionNew = this.VariableItemCollections;
            if (vd is MultivalueGroup)
            {
                if ((vd as MultivalueGroup).Response == true)
                    varCollectionNew.Add(vd);
                else if ((vd as MultivalueGroup).Dichotomy == true)
                    varCollectionNew.Add(vd);
            }
            else if (vd is CrossTableGroup)
            {
                varCollectionNew.Add(vd);
            }

            VariableItemCollections = varCollectionNew;
        }
        #endregion

        #region Command

        /// <summary>
        /// All command properties stay null until WireCommands assigns them. Bindings made before
        /// then see no command.
        /// </summary>
        [XmlIgnore()]
        public RelayCommand SelectVariablesCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand OKCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand CancelCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand WeightCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand SelectCaseCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand RefreshPreviewCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand GlobalSettingsCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand DeployToEnterpriseCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand CMOutputCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand CMDisplayCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand CMCreateMacroCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand CMMinimizeCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand CMCloseAnalysisCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand FrequencyTableCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand DeleteSelectedVariableCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand OpenCorrespondingEditDailogCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand OpenAxisParemterSettingsCommand { get; private set; }

        [XmlIgnore()]
        public RelayCommand ClearLayersCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand ClearColumnCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand ClearRowCommand { get; private set; }
        [XmlIgnore()]
        public RelayCommand ClearStatisticsCommand { get; private set; }

        /// <summary>
        /// Asks the model to show the main dialog. Unlike the wired commands, this request passes
        /// no Parameters.
        /// </summary>
        public void Show(object sender)
        {
            Execute(new Object[] { sender, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.ShowMainDialog }) });
        }

        /// <summary>
        /// The mouse event args are not used. The dialog itself goes as the parameter, so the model
        /// knows whose descriptor settings to open.
        /// </summary>
        public void ShowVarDescriptorSettings(object sender, MouseButtonEventArgs e)
        {
            Execute(new Object[] { sender, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.ShowVarDescritptorSettingsDialog, Parameters = this }) });
        }

        public void Execute(object parameter)
        {
            // Accepts only an object[] of exactly two non-null items whose second item has the
            // exact type ViewModelEventArgs. A subclass fails the GetType check. Any input that
            // fails, or a missing model, is ignored silently with no exception.
            if (parameter != null && ModelInterface != null && parameter is object[] &&
                ((object[])parameter).Length == 2 && ((object[])parameter)[0] != null && ((object[])parameter)[1] != null && ((object[])parameter)[1].GetType() == typeof(ViewModelEventArgs))
            {
                ModelInterface.EventHandlerCall(((object[])parameter)[0], ((object[])parameter)[1] as ViewModelEventArgs);
            }
        }

        /// <summary>The same as Execute(new object[] { sender, e }).</summary>
        public void Execute(object sender, ViewModelEventArgs e)
        {
            // Lets callers pass sender and args separately while still going through the same
            // validation.
            Execute(new object[] { sender, e });
        }

        /// <summary>
        /// Unlike Execute, this passes any EventArgs straight to the model without the
        /// ViewModelEventArgs type check. Only a missing model stops it.
        /// </summary>
        public void OnDoubleClick(object Sender, EventArgs e)
        {
            object[] parameter = new object[] { Sender, e };
            if (parameter != null && ModelInterface != null && parameter != null && parameter.Length == 2)
            {
                ModelInterface.EventHandlerCall(parameter[0], parameter[1] as EventArgs);
            }
        }

        /// <summary>
        /// Sets the model first, because every command routes through Execute, which ignores calls
        /// while ModelInterface is null. Each command's argument object is built once here and
        /// reused on every invocation, all carrying this dialog as Parameters. Calling this again
        /// rebuilds every command against the new model. It ends by wiring the Weights commands.
        /// </summary>
        public virtual void WireCommands(IModel pModel)
        {
            this.ModelInterface = pModel;
            SelectVariablesCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.SelectVariable, Parameters = this }));
            // OK uses the summary-specific parameter type, so it carries ShowSpreadsheet as well
            // as the Ok method.
            OKCommand = new RelayCommand(Execute, SummaryArgument(true));
            CancelCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.Cancel, Parameters = this }));
            WeightCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.Weight, Parameters = this }));
            SelectCaseCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.SelectCase, Parameters = this }));
            RefreshPreviewCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.RefreshPreview, Parameters = this }));
            GlobalSettingsCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.GlobalSettings, Parameters = this }));
            CMOutputCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.CMOutput, Parameters = this }));
            CMDisplayCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.CMDisplay, Parameters = this }));
            CMCreateMacroCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.CMCreateMacro, Parameters = this }));
            CMMinimizeCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.CMMinimize, Parameters = this }));
            CMCloseAnalysisCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.CMCloseAnalysis, Parameters = this }));
            FrequencyTableCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.FrequencyTable, Parameters = this }));
            DeleteSelectedVariableCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.DeleteSeletedItem, Parameters = this }));
            OpenCorrespondingEditDailogCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.OpenCorrespondingDialog, Parameters = this }));
            OpenAxisParemterSettingsCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.OpenAxisParameterSettingsDialog, Parameters = this }));
            DeployToEnterpriseCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.DeployToEnterprise, Parameters = this }));
            ClearLayersCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.ClearLayersAxis, Parameters = this }));
            ClearColumnCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.ClearColumnLabelAxis, Parameters = this }));
            ClearRowCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.ClearRowLabelAxis, Parameters = this }));
            ClearStatisticsCommand = new RelayCommand(Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.ClearStatisticsAxis, Parameters = this }));

            this.Weights.WireCommands();
        }

        /// <summary>
        /// Builds the Ok request with a ViewModelEventArgsParameterForSummary. ShowSpreadsheet
        /// carries bShowOutput, which defaults to true, as WireCommands uses it.
        /// </summary>
        ViewModelEventArgs SummaryArgument(bool bShowOutput = true)
        {
            return new ViewModelEventArgs(new ViewModelEventArgsParameterForSummary { Method = Methods.Ok, Parameters = this, ShowSpreadsheet = bShowOutput });
        }
        #endregion

        /// <summary>
        /// Asks the model each time it is read, so every read produces a fresh result. It throws
        /// when the model is unwired.
        /// </summary>
        public StaDocuments Summary { get { return ModelInterface.Summary(this); } }

        /// <summary>
        /// Serializes this dialog with the Serialization helper and deserializes the text into a
        /// new ReportingTableDialog. The copy is a separate object built from whatever that round
        /// trip carries.
        /// </summary>
        public object CreateCopy()
        {
            return Serialization.DeserializeObject<ReportingTableDialog>(Serialization.SerializeObject(this));
        }
        /// <summary>
        /// Despite the name, nothing is returned. The dialog is written to the given file through
        /// the Serialization helper.
        /// </summary>
        public void CreateCopy(string filename)
        {
            Serialization.SerializeObjectToFile(this, filename);
        }
        /// <summary>
        /// Local caches behind IsCaseSelection and IsWeightSelection. The SelectionConditionSource,
        /// CaseWeightSource and WeightedMoments setters reload them from the model.
        /// </summary>
        bool m_bIsCaseSelection = false;
        bool m_bIsWeightSelection = false;

        public SelectionConditionSource SelectionConditionSource
        {
            // The getter dereferences the model without a null check, while the setter returns
            // early when no model is wired.
            get { return _ModelInterface.SelectionConditionSource; }
            set
            {
                if (_ModelInterface == null) return;
                _ModelInterface.SelectionConditionSource = value;
                // Changing the selection source refreshes the weight flag, not the case-selection
                // flag, from the model's CaseWeight.
                if (this._ModelInterface.CaseWeight != null)
                {
                    m_bIsWeightSelection = this._ModelInterface.CaseWeight.Enabled;
                    OnPropertyChanged("IsWeightSelection");
                }
            }
        }

        public SelectionCondition SelectionCondition
        {
            get { return _ModelInterface.SelectionCondition; }
        }

        public CaseWeightSource CaseWeightSource
        {
            // Works like SelectionConditionSource but crosswise: changing the weight source
            // reloads the case-selection flag from the model's SelectionCondition.
            get { return _ModelInterface.CaseWeightSource; }
            set
            {
                if (_ModelInterface == null) return;
                _ModelInterface.CaseWeightSource = value;
                if (this._ModelInterface.SelectionCondition != null)
                {
                    m_bIsCaseSelection = this._ModelInterface.SelectionCondition.Enabled;
                    OnPropertyChanged("IsCaseSelection");
                }
            }
        }
        public CaseWeight CaseWeight
        {
            get { return _ModelInterface.CaseWeight; }
        }

        [XmlIgnore()]
        public bool IsCaseSelection
        {
            get { return m_bIsCaseSelection; }
            set
            {
                // Only clearing the flag is pushed to the model, as SelectionCondition.Enabled =
                // false. Setting it true changes just the local cache and leaves the model's
                // condition as it was.
                if (value == false && this.SelectionCondition != null)
                {
                    this.SelectionCondition.Enabled = value;
                }
                m_bIsCaseSelection = value;
                OnPropertyChanged("IsCaseSelection");
            }
        }
        [XmlIgnore()]
        public bool IsWeightSelection
        {
            get { return m_bIsWeightSelection; }
            set
            {
                // Trace for clearing the flag: the model's CaseWeight.Enabled becomes false, the
                // cache becomes false, and then WeightedMoments = false reloads both caches from
                // the model. The weight flag therefore stays false, and the case flag takes the
                // model's value. Setting true only changes the cache.
                if (value == false && this.CaseWeight != null)
                {
                    this.CaseWeight.Enabled = value;
                }
                m_bIsWeightSelection = value;
                OnPropertyChanged("IsWeightSelection");
                if (m_bIsWeightSelection == false)
                {
                    WeightedMoments = false;
                    OnPropertyChanged("IsWeightedMomentsEnabled");
                }
            }
        }

        bool m_WeightedMoments = false;
        public bool WeightedMoments
        {
            get { return m_WeightedMoments; }
            set
            {
                m_WeightedMoments = value;
                OnPropertyChanged("WeightedMoments");
                // IsDFEqualsOptionsEnabled depends on WeightedMoments, so it is re-announced here.
                OnPropertyChanged("IsDFEqualsOptionsEnabled");
                // Setting WeightedMoments reloads both cached selection flags from the model. This
                // overwrites any local change that was not pushed to the model. Without a wired
                // model the reload is skipped.
                if (this._ModelInterface == null) return;
                if (this._ModelInterface.SelectionCondition != null)
                {
                    m_bIsCaseSelection = this._ModelInterface.SelectionCondition.Enabled;
                    OnPropertyChanged("IsCaseSelection");
                }
                if (this._ModelInterface.CaseWeight != null)
                {
                    m_bIsWeightSelection = this._ModelInterface.CaseWeight.Enabled;
                    OnPropertyChanged("IsWeightSelection");
                }

            }
        }
        /// <summary>
        /// Defaults to true, which means the W-minus-one option. WMinusOne and NMinusOne are two
        /// opposite views of this one flag for a radio pair, so both are announced on every change.
        /// </summary>
        bool m_DfEqualsWMinus1 = true;
        public bool DfEqualsWMinus1
        {
            get { return m_DfEqualsWMinus1; }
            set
            {
                m_DfEqualsWMinus1 = value;
                OnPropertyChanged("WMinusOne");
                OnPropertyChanged("NMinusOne");
            }
        }


        public bool WMinusOne
        {
            get { return DfEqualsWMinus1; }
            set { DfEqualsWMinus1 = value; }
        }

        public bool NMinusOne
        {
            get { return !DfEqualsWMinus1; }
            // Setting NMinusOne to true stores false, which flips WMinusOne off.
            set { DfEqualsWMinus1 = !value; }
        }

        public bool IsDFEqualsOptionsEnabled
        {
            // The degrees-of-freedom options are enabled only when case weights are enabled in the
            // model and weighted moments are on.
            get { return IsWeightedMomentsEnabled && WeightedMoments; }
        }

        public bool IsWeightedMomentsEnabled
        {
            // Read live from the model, so it throws before WireCommands. The setter ignores its
            // value and only re-announces this property and the one derived from it.
            get { return ModelInterface.CaseWeightEnabled; }
            set
            {
                OnPropertyChanged("IsWeightedMomentsEnabled");
                OnPropertyChanged("IsDFEqualsOptionsEnabled");
            }
        }

        bool bEnableRefreshPreview = true;
        public bool EnableRefreshPreview
        {
            get { return bEnableRefreshPreview; }
            set
            {
                bEnableRefreshPreview = value;
                OnPropertyChanged("EnableRefreshPreview");
            }
        }

        /// <summary>
        /// Null means the defaults: the scalar getters below return fixed values, and Macro skips
        /// the whole global-settings block. The getter of ReportingTableGlobalSettings, and every
        /// setter that goes through it, create the object.
        /// </summary>
        public GlobalSettings m_ReportingTableGlobalSettings;
        public GlobalSettings ReportingTableGlobalSettings
        {
            get
            {
                // Created on first read with the dialog as owner. After that the same instance is
                // returned until the setter replaces it, and setting null brings back the
                // defaults.
                if (m_ReportingTableGlobalSettings == null)
                {
                    m_ReportingTableGlobalSettings = new GlobalSettings(this);
                } return m_ReportingTableGlobalSettings;
            }
            set { m_ReportingTableGlobalSettings = value; }
        }

        /// <summary>
        /// Static, so one counter is shared by every dialog instance. Macro resets it to 0 before
        /// numbering the groups, giving VarGroup1, VarGroup2 and so on in list order.
        /// </summary>
        static int s_scriptvarno = 0;

        /// <summary>The macro variable that holds the dialog (see Macro).</summary>
        public string ObjectName { get { return "oReportingTable"; } }

        /// <summary>
        /// Export to Basic
        /// </summary>
        public virtual void Macro(MacroBuilder rmac, string parentobject, object parameters, object returnvalues)
        {
            MacroBuilder mc = rmac.Indent();
            // The same literal that ObjectName returns. Every generated statement addresses this
            // script variable.
            string dialogname = "oReportingTable";
            mc.AddLine("{0}.{1} = {2}", dialogname, "DownstreamMode", DownstreamMode);
            mc.AddLine("{0}.{1} = {2}", dialogname, "SuppressSigmaHeaders", SuppressSigmaHeaders);
            mc.AddLine("{0}.{1} = {2}", dialogname, "SelectRowForPlacingValues", SelectRowForPlacingValues);
            //GlobalSettings
            if (m_ReportingTableGlobalSettings != null)
            {
                // Written only when global settings exist. The string is quoted through fmtstring,
                // while the numeric settings are formatted directly by AddLine.
                mc.AddLine("{0}.{1} = {2}", dialogname, "InfoBoxText", mc.fmtstring(InfoBoxText));
                mc.AddLine("{0}.{1} = {2}", dialogname, "ConfidenceLevelSD", ConfidenceLevelSD);
                mc.AddLine("{0}.{1} = {2}", dialogname, "ConfidenceLevel", ConfidenceLevel);
                mc.AddLine("{0}.{1} = {2}", dialogname, "FirstPercentile", FirstPercentile);
                mc.AddLine("{0}.{1} = {2}", dialogname, "SecondPercentile", SecondPercentile);
                mc.AddLine("{0}.{1} = {2}", dialogname, "TrimPercentCasesForTrimmedMean", TrimPercentCasesForTrimmedMean);
                mc.AddLine("{0}.{1} = {2}", dialogname, "TrimPercentCasesForWinsorizedMean", TrimPercentCasesForWinsorizedMean);
            }

            mc.AddLine();

            // miscellaneous variables
            mc.AddLine("' Special variables");
            // Resetting here keeps repeated Macro calls numbering from VarGroup1 again instead of
            // continuing from the last run.
            s_scriptvarno = 0;
            foreach (VariableDescriptor varDecriptor in VariableItemCollections)
            {
                // Input descriptors without Codes are skipped entirely, and every other
                // ISVBSerialization descriptor is numbered and writes its own lines. For example,
                // in the list [group A, input descriptor with null Codes, group B], A becomes
                // VarGroup1 and B becomes VarGroup2.
                if (varDecriptor is InputVariableDescriptor && (varDecriptor as InputVariableDescriptor).Codes == null)
                    continue;
                if (varDecriptor is ISVBSerialization)
                {
                    // The prefix increment makes the first numbered group VarGroup1, not
                    // VarGroup0. The name is stored on the descriptor so that later script lines
                    // can refer to it.
                    varDecriptor.scriptname = String.Format("VarGroup{0}", ++s_scriptvarno);
                    (varDecriptor as ISVBSerialization).Macro(mc, dialogname);
                }
            }
            FormatCacheVisitor fcv = new FormatCacheVisitor(mc.m_model); // To collect all references formats
            // This visit only triggers lookups through addformat. The list to write is then read
            // from the model via AllFormats.
            PreOrderVisit(fcv);
            // The Formats With block is written only when the model reports at least one format,
            // so a table with no formats gets no empty block.
            if (fcv.AllFormats.Any())
            {
                mc.AddLine("' Fomats");
                mc.AddLine("With Application.Formats");
                // Two indent levels: formatsBlock holds the Dim, Set and With lines for each
                // format, and formatBody holds the property assignments inside that With.
                MacroBuilder formatsBlock = mc.Indent();
                MacroBuilder formatBody = formatsBlock.Indent();
                foreach (global::STATISTICA.Format f in fcv.AllFormats)
                {
                    int iborderflags;
                    long lformatflags, lfontflags;
                    // Three flag words come back: one for borders, one for format properties and
                    // one for font properties. The font and border lines below each test one bit
                    // of the matching word, and a clear bit leaves that property out of the
                    // script.
                    f.GetFlags(out iborderflags, out lformatflags, out lfontflags);

                    formatsBlock.AddLine("Dim {0} as Format", f.DisplayName());
                    // The format's display name serves both as the script variable and as the name
                    // passed to NewFormat, so names must be usable as Basic identifiers.
                    formatsBlock.AddLine("Set {0} = .NewFormat(\"{0}\")", f.DisplayName());
                    formatsBlock.AddLine("With {0}", f.DisplayName());

                    // Each property is written only when the format reports it as included.
                    // Strings go through fmtstring, while enums and booleans use their default
                    // text.
                    if (f.IsNumberFormatIncluded) formatBody.AddLine(".NumberFormat = {0}", formatBody.fmtstring(f.NumberFormat));
                    if (f.IsHorizontalAlignmentIncluded) formatBody.AddLine(".HorizontalAlignment = {0}", f.HorizontalAlignment);
                    if (f.IsVerticalAlignmentIncluded) formatBody.AddLine(".VerticalAlignment = {0}", f.VerticalAlignment);
                    if (f.IsOrientationIncluded) formatBody.AddLine(".Orientation = {0}", f.Orientation);
                    if (f.IsEffect3DIncluded) formatBody.AddLine(".Effect3D = {0}", f.Effect3D);
                    if (f.IsWrapTextIncluded) formatBody.AddLine(".WrapText = {0}", f.WrapText);
                    if (f.IsMergeCellsIncluded) formatBody.AddLine(".MergeCells = {0}", f.MergeCells);
                    // Font lines need both IsFontIncluded and their own bit in the font flag word.
                    // Colours are written through fmtcolor.
                    if (f.IsFontIncluded)
                    {
                        if ((lfontflags & 0x20000000) != 0) formatBody.AddLine(".Font.Name = {0}", formatBody.fmtstring(f.Font.Name));
                        if ((lfontflags & 0x80000000) != 0) formatBody.AddLine(".Font.Size = {0}", f.Font.Size);
                        if ((lfontflags & 1) != 0) formatBody.AddLine(".Font.Bold = {0}", f.Font.Bold);
                        if ((lfontflags & 2) != 0) formatBody.AddLine(".Font.Italic = {0}", f.Font.Italic);
                        if ((lfontflags & 8) != 0) formatBody.AddLine(".Font.StrikeThrough = {0}", f.Font.StrikeThrough);
                        if ((lfontflags & 4) != 0) formatBody.AddLine(".Font.Underline = {0}", f.Font.Underline);
                        if ((lfontflags & 0x40000000) != 0) formatBody.AddLine(".Font.Color = {0}", formatBody.fmtcolor(f.Font.Color));
                        if ((lfontflags & 0x4000000) != 0) formatBody.AddLine(".Font.Background = {0}", formatBody.fmtcolor(f.Font.Background));
                    }
                    if (f.IsBlendIncluded) formatBody.AddLine(".Blend = {0}", f.Blend);

                    if (f.IsBorderIncluded)
                    {
                        // Border parts are written in a fixed order: left, diagonal 1, top,
                        // bottom, right, diagonal 2. Each part has one bit that gates its
                        // LinePattern and another that gates its Color.
                        BorderPart bt = BorderPart.LeftBorder;
                        if ((iborderflags & 0x00100) != 0) formatBody.AddLine(".Border({0}).LinePattern = {1}", bt, f.get_Border(bt).LinePattern);
                        if ((iborderflags & 0x00200) != 0) formatBody.AddLine(".Border({0}).Color = {1}", bt, formatBody.fmtcolor(f.get_Border(bt).Color));
                        bt = BorderPart.Diagonal1Border;
                        if ((iborderflags & 0x01000) != 0) formatBody.AddLine(".Border({0}).LinePattern = {1}", bt, f.get_Border(bt).LinePattern);
                        if ((iborderflags & 0x02000) != 0) formatBody.AddLine(".Border({0}).Color = {1}", bt, formatBody.fmtcolor(f.get_Border(bt).Color));
                        bt = BorderPart.TopBorder;
                        if ((iborderflags & 0x00001) != 0) formatBody.AddLine(".Border({0}).LinePattern = {1}", bt, f.get_Border(bt).LinePattern);
                        if ((iborderflags & 0x00002) != 0) formatBody.AddLine(".Border({0}).Color = {1}", bt, formatBody.fmtcolor(f.get_Border(bt).Color));
                        bt = BorderPart.BottomBorder;
                        if ((iborderflags & 0x00004) != 0) formatBody.AddLine(".Border({0}).LinePattern = {1}", bt, f.get_Border(bt).LinePattern);
                        if ((iborderflags & 0x00008) != 0) formatBody.AddLine(".Border({0}).Color = {1}", bt, formatBody.fmtcolor(f.get_Border(bt).Color));
                        bt = BorderPart.RightBorder;
                        if ((iborderflags & 0x00010) != 0) formatBody.AddLine(".Border({0}).LinePattern = {1}", bt, f.get_Border(bt).LinePattern);
                        if ((iborderflags & 0x00020) != 0) formatBody.AddLine(".Border({0}).Color = {1}", bt, formatBody.fmtcolor(f.get_Border(bt).Color));
                        bt = BorderPart.Diagonal2Border;
                        if ((iborderflags & 0x00040) != 0) formatBody.AddLine(".Border({0}).LinePattern = {1}", bt, f.get_Border(bt).LinePattern);
                        if ((iborderflags & 0x00080) != 0) formatBody.AddLine(".Border({0}).Color = {1}", bt, formatBody.fmtcolor(f.get_Border(bt).Color));
                    }

                    formatsBlock.AddLine("End With");
                }
                mc.AddLine("End With");
            }

            mc.AddLine();
            mc.AddLine("' Rows");
            // Each axis writes its own lines under a path such as oReportingTable.Rows. The order
            // is rows, columns, layers, then statistics.
            Rows.Macro(mc, String.Format("{0}.{1}", dialogname, "Rows"));
            mc.AddLine();
            mc.AddLine("' Columns");
            Columns.Macro(mc, String.Format("{0}.{1}", dialogname, "Columns"));
            mc.AddLine();
            mc.AddLine("' Layers (sheets)");
            Layers.Macro(mc, String.Format("{0}.{1}", dialogname, "Layers"));
            mc.AddLine();
            mc.AddLine("' Statistics (sigma)");
            Statistics.Macro(mc, String.Format("{0}.{1}", dialogname, "Statistics"));
            mc.AddLine();
            mc.AddLine("'Global settings");
            // The condition object is taken from the model, used for the lines below, and then
            // released at 930. It is not used after that release.
            SelectionCondition sel = this._ModelInterface.SelectionCondition;
            mc.AddLine("{0}.SelectionConditionSource = {1}", dialogname, _ModelInterface.SelectionConditionSource);
            mc.AddLine("{0}.SelectionCondition.Enabled = {1}", dialogname, sel.Enabled);
            // The include and exclude expressions are written only while the condition is enabled.
            // The lists are always written, and a null value becomes an empty string. For example,
            // with Enabled false and IncludeExpression "v1>3", the script sets IncludeExpression
            // to an empty string.
            mc.AddLine("{0}.SelectionCondition.IncludeExpression = {1}", dialogname, sel.Enabled ? mc.fmtstring(sel.IncludeExpression ?? "") : mc.fmtstring(""));
            mc.AddLine("{0}.SelectionCondition.IncludeList = {1}", dialogname, mc.fmtstring(sel.IncludeList ?? ""));
            mc.AddLine("{0}.SelectionCondition.ExcludeExpression = {1}", dialogname, sel.Enabled ? mc.fmtstring(sel.ExcludeExpression ?? "") : mc.fmtstring(""));
            mc.AddLine("{0}.SelectionCondition.ExcludeList = {1}", dialogname, mc.fmtstring(sel.ExcludeList ?? ""));
            ComHelper.Release(sel);
            mc.AddLine();
            mc.AddLine("{0}.CaseWeightSource = {1}", dialogname, this.CaseWeightSource);
            // These lines read through the CaseWeight property, which asks the model on each
            // access.
            mc.AddLine("{0}.CaseWeight.Enabled = {1}", dialogname, this.CaseWeight.Enabled);
            mc.AddLine("{0}.CaseWeight.Variable = {1}", dialogname, this.CaseWeight.Variable);
            mc.AddLine("{0}.WeightedMoments = {1}", dialogname, this.WeightedMoments);
            mc.AddLine("{0}.DfEqualsWMinus1 = {1}", dialogname, DfEqualsWMinus1);

            string sPureMacro = null;
            if (!IsRecordMacroForNode)
            {
                using (System.IO.Stream s = this.GetType().Assembly.GetManifestResourceStream("AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.SVBTemplate.txt"))
                {
                    using (StreamReader sr = new StreamReader(s))
                    {
                        sPureMacro = sr.ReadToEnd();
                    }
                }
                sPureMacro = sPureMacro.Replace("{ToDoCodeHere}", mc.ToString());
                int iMajor = Assembly.GetExecutingAssembly().GetName().Version.Major;
                // The assembly's major version is written in hexadecimal with ".0" appended. For
                // example, major 13 gives "d.0" and major 10 gives "a.0". This replaces
                // {ReferenceVersionTag} in the template.
                string sVersion = string.Format("{0}.0", iMajor.ToString("x"));
                sPureMacro = sPureMacro.Replace("{ReferenceVersionTag}", sVersion);
            }
            else
            {
                // When recording for a data-miner node, only the raw body is kept, without the
                // template around it.
                sPureMacro = mc.ToString();
            }

            rmac.Reset(sPureMacro);
        }

        /// <summary>
        /// Reading returns an empty string without creating the settings object. Writing always
        /// creates it, which also makes Macro emit the global-settings block from then on.
        /// </summary>
        public string InfoBoxText
        {
            get
            {
                if (m_ReportingTableGlobalSettings == null)
                    return "";
                else
                    return ReportingTableGlobalSettings.Info;
            }
            set
            {
                ReportingTableGlobalSettings.Info = value;
            }
        }

        object IReportingTableDialog.InfoBoxText
        {
            get
            {
                return InfoBoxText;
            }
            set
            {
                // The COM-facing property is typed object. A non-string value becomes null through
                // the as cast before it is stored.
                InfoBoxText = value as string;
            }
        }

        /// <summary>
        /// The group is wired with the model, not the dialog. UpdateVariableListCollection adds it
        /// only if Response or Dichotomy is already true, but the group is returned either way.
        /// </summary>
        public MultivalueGroup CreateMultiValueGroup(string Name)
        {
            MultivalueGroup mg = new MultivalueGroup(this);
            mg.DisplayName = Name;
            mg.WireCommands(this.ModelInterface);
            UpdateVariableListCollection(mg);
            return mg;
        }

        /// <summary>
        /// Unlike the multivalue group, this group is wired with the dialog itself. It is always
        /// added, which makes EnableFrequencyTable false from then on.
        /// </summary>
        public CrossTableGroup CreateCrossTableGroup(string Name)
        {
            CrossTableGroup ctg = new CrossTableGroup(this);
            ctg.DisplayName = Name;
            ctg.WireCommands(this);
            UpdateVariableListCollection(ctg);
            return ctg;
        }
        /// <summary>
        /// A virtual entry point over FindVar that returns the interface type, so derived dialogs
        /// can change the lookup.
        /// </summary>
        public virtual IVariableDescriptor InputVariable(object VarIdent)
        {
            return FindVar(VarIdent);
        }
        /// <summary>
        /// Without a settings object this getter reports 95. The getters that follow report 95, 10,
        /// 90, 5 and 5 in the same way. Every setter goes through ReportingTableGlobalSettings and
        /// so creates the object.
        /// </summary>
        public double ConfidenceLevelSD
        {
            get
            {
                if (m_ReportingTableGlobalSettings == null)
                    return 95;
                else
                    return m_ReportingTableGlobalSettings.ConfidenceLevelSD;
            }
            set
            {
                ReportingTableGlobalSettings.ConfidenceLevelSD = value;
            }
        }
        public double ConfidenceLevel
        {
            get
            {
                if (m_ReportingTableGlobalSettings == null)
                    return 95;
                else
                    return m_ReportingTableGlobalSettings.ConfidenceLevel;
            }
            set
            {
                ReportingTableGlobalSettings.ConfidenceLevel = value;
            }
        }
        public double FirstPercentile
        {
            get
            {
                if (m_ReportingTableGlobalSettings == null)
                    return 10;
                else
                    return m_ReportingTableGlobalSettings.FirstPercentile;
            }
            set
            {
                ReportingTableGlobalSettings.FirstPercentile = value;
            }
        }
        /// <summary>
        /// The default second percentile of 90 pairs with the first percentile's 10 while no
        /// settings object exists.
        /// </summary>
        public double SecondPercentile
        {
            get
            {
                if (m_ReportingTableGlobalSettings == null)
                    return 90;
                else
                    return m_ReportingTableGlobalSettings.SecondPercentile;
            }
            set
            {
                ReportingTableGlobalSettings.SecondPercentile = value;
            }
        }
        public double TrimPercentCasesForTrimmedMean
        {
            get
            {
                if (m_ReportingTableGlobalSettings == null)
                    return 5;
                else
                    return m_ReportingTableGlobalSettings.TrimPercentCasesForTrimmedMean;
            }
            set
            {
                ReportingTableGlobalSettings.TrimPercentCasesForTrimmedMean = value;
            }
        }

        /// <summary>
        /// Matches the trimmed-mean default of 5 until a settings object is created.
        /// </summary>
        public double TrimPercentCasesForWinsorizedMean
        {
            get
            {
                if (m_ReportingTableGlobalSettings == null)
                    return 5;
                else
                    return m_ReportingTableGlobalSettings.TrimPercentCasesForWinsorizedMean;
            }
            set
            {
                ReportingTableGlobalSettings.TrimPercentCasesForWinsorizedMean = value;
            }
        }
        /// <summary>
        /// The three layout hooks are raised through the Call methods. Each one does nothing when
        /// it has no subscriber.
        /// </summary>
        public event PreLayoutDelegate PreLayout;
        public void CallPreLayout(IReportingTableMetadata info)
        {
            if (PreLayout != null)
                PreLayout(info);
        }

        public event CellLayoutDelegate CellLayout;
        /// <summary>
        /// Subscribers get the output spreadsheet as well as the metadata, unlike PreLayout, which
        /// gets the metadata alone.
        /// </summary>
        public void CallCellLayout(Spreadsheet ss, IReportingTableMetadata info)
        {
            if (this.CellLayout != null)
                this.CellLayout(ss, info);
        }

        public event PostLayoutDelegate PostLayout;
        public void CallPostLayout(Spreadsheet ss, IReportingTableMetadata info)
        {
            if (this.PostLayout != null)
                this.PostLayout(ss, info);
        }

        /// <summary>
        /// Delegate shapes for the layout events. The pre-layout shape carries no spreadsheet.
        /// </summary>
        public delegate void PreLayoutDelegate(IReportingTableMetadata Metadata);
        public delegate void CellLayoutDelegate(Spreadsheet OutputSpreadsheet, IReportingTableMetadata Metadata);
        public delegate void PostLayoutDelegate(Spreadsheet OutputSpreadsheet, IReportingTableMetadata Metadata);
        /// <summary>
        /// Collects format names from every axis and output setting that PreOrderVisit reaches.
        /// Each non-null name is looked up through the model, and the result of that lookup is
        /// discarded. AllFormats is read back from the model, not from anything this visitor
        /// stores.
        /// </summary>
        public class FormatCacheVisitor : Visitor
        {
            IModel m_model;
            public FormatCacheVisitor(IModel _m) { m_model = _m; }
            public IEnumerable<global::STATISTICA.Format> AllFormats { get { return m_model.AllFormats; } }
            void addformat(string s) { if (s != null) m_model.GetFormat(s); }

            public override void visit(AxisParametersSettings aps)
            {
                // The header, level-header and total formats of each axis setting are looked up,
                // and null names are skipped by addformat.
                addformat(aps.HeaderFormat);
                addformat(aps.LevelHeaderFormat);
                addformat(aps.TotalFormat);
            }

            public override void visit(OutputParametersSettings ops)
            {
                addformat(ops.HeaderFormat);
                addformat(ops.DataFormat);
                // Besides the header and data formats, the format of each conditional formatting
                // rule is looked up as well.
                foreach (ConditionalFormatting cf in ops.ConditionalFormattingCollection)
                {
                    addformat(cf.Format);
                }
            }
        }
        /// <summary>
        /// For data-miner node, record the script used to generate the output and store it into the node.
        /// </summary>
        public void RecordMacroForNode()
        {
            // Calls the model directly with a null sender, so Execute's argument checks do not
            // apply. It throws when no model is wired.
            ModelInterface.EventHandlerCall(null,
                new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.CMCreateMacro, Parameters = this }));
        }
    }

   
}
