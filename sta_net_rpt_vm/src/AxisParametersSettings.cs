/*
 * Holds the settings behind one variable (or grand-total) node on a reporting-table row, column or
 * layer axis. These cover the display name, level ordering, missing-data handling, total rows with
 * their labels, level-header placement and three format strings. The constructor seeds total and
 * header placement from the axis type and from ancestor nodes that carry their own settings.
 * WireCommands must then attach the owning tree node, because the name fallbacks, the level-order
 * list and header-placement resolution all read that node. Groups of radio-button booleans are
 * views over the two placement enums, and the object-typed explicit members form the COM surface
 * that converts incoming values. CreateCopy, XML and Macro turn the current state into a copy, an
 * XML string or macro lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.Support;
using STATISTICA;
using ViewModelEventArgs = AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.ViewModelEventArgs;
using System.ComponentModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// This is the option class for either the Grand Total column or a specific variables column 
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a2fe-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)] // IDUAL
    public class AxisParametersSettings : ViewModel, INodeDetail, IAxisParametersSettings, ISVBSerialization
    {
        /// <summary>
        /// Chosen level ordering; which values are offered to the user is decided separately by
        /// LevelOrderlist.
        /// </summary>
        private SortOrderCode m_SortOrder;
        private int m_iNumberofLevels;
        private bool m_bAllowUnlistedLevels;
        private string m_sMissingDataDisplayName;
        /// <summary>
        /// Written only through the ParentNode setter, which only WireCommands calls. Until then it
        /// is null, and Title, LevelOrderlist and HeaderPlacement read through it without a null
        /// check.
        /// </summary>
        private ITreeViewNode m_Parentnode;
        /// <summary>
        /// Null means "no custom name", in which case DisplayName falls back to the variable's own
        /// name.
        /// </summary>
        private string m_sCustomName;
        /// <summary>
        /// Null means "use the default label"; DisplayTotalWithMDLabelName substitutes the resource
        /// text in that case.
        /// </summary>
        private string m_sCustomTotalWithMDLabelName;
        /// <summary>
        /// Same null-means-default rule as the with-missing-data label, resolved by
        /// DisplayTotalWithoutMDLabelName.
        /// </summary>
        private string _mSTotalWithoutMdLabelName;
        /// <summary>
        /// Stored without quotes; HeaderFormat adds quotes around it only while a macro is being
        /// recorded.
        /// </summary>
        private string m_sAxisVariableHeaderStyle;
        private string m_sAxisLevelVariableStyle;
        private string m_sTotalVariableStyle;

        /// <summary>
        /// Leaves both placements at their enum default values and no parent attached.
        /// XmlSerializer-style deserialization needs a public parameterless constructor like this
        /// one.
        /// </summary>
        public AxisParametersSettings()
        {
        }

        /// <summary>
        /// Seeds header and total placement from the axis type, downstream mode and the nearest
        /// ancestor that has its own axis settings. Header placement starts as Spanned and becomes
        /// Inherited when such an ancestor exists. Total placement starts as Suppressed on a layer
        /// axis or in downstream mode and as After otherwise, and is then overwritten by the
        /// ancestor's value on row and column axes.
        /// </summary>
        public AxisParametersSettings(AxisTreeNode parent)
        {
            // check if column axis or if in down stream mode
            m_HeaderPlacement = (parent.AxisType == AxisTreeType.Column || parent.ViewModelObject.DownstreamMode) ?
                                    HeaderPlacementCode.Spanned : HeaderPlacementCode.Spanned;

            // go up the parent chain looking for the first parent that is not grand total
            if (parent.AxisType == AxisTreeType.Row || parent.AxisType == AxisTreeType.Column)
            {
                // The walk starts at the given node itself and climbs through Parent until it runs
                // out. The first VariableAxisTreeNode whose details are an AxisParametersSettings
                // ends it.
                for (ITreeViewNode tn = parent; tn != null; tn = tn.Parent)
                {
                    if (tn is VariableAxisTreeNode && (tn as VariableAxisTreeNode).NodeDetails is AxisParametersSettings)
                    {
                        // Inherited is kept as the raw value here and is resolved against the
                        // ancestor chain each time HeaderPlacement is read.
                        m_HeaderPlacement = HeaderPlacementCode.Inherited;
                        break;
                    }
                }
            }

            // check if column axis or if in down stream mode
            m_TotalPlacement = (parent.AxisType == AxisTreeType.Layers || parent.ViewModelObject.DownstreamMode) ?
                                    TotalPlacementCode.Suppressed : TotalPlacementCode.After;

            // go up the parent chain looking for the first parent that is not grand total
            if (parent.AxisType == AxisTreeType.Row || parent.AxisType == AxisTreeType.Column)
            {
                // This walk copies a concrete value instead of marking it inherited. For example,
                // a node added under a row variable whose total placement is Before starts with
                // Before, even though the default for a row axis is After.
                for (ITreeViewNode tn = parent; tn != null; tn = tn.Parent)
                {
                    if (tn is VariableAxisTreeNode && (tn as VariableAxisTreeNode).NodeDetails is AxisParametersSettings)
                    {
                        // AxisDetails returns the settings object itself, so this reads the
                        // ancestor's raw total placement field directly.
                        m_TotalPlacement = (tn as VariableAxisTreeNode).NodeDetails.AxisDetails.m_TotalPlacement;
                        break;
                    }
                }
            }
        }

       

        [XmlIgnore]
        private ITreeViewNode ParentNode
        {
            get { return m_Parentnode; }
            // Raises a change for ParentNode only; properties derived from the parent, such as
            // Title and DisplayName, are not re-notified here.
            set
            {
                m_Parentnode = value;
                OnPropertyChanged("ParentNode");
            }
        }
        [XmlIgnore]
        private VariableAxisTreeNode VariableParentNode
        {
            // Explicit cast: it yields null while no parent is attached and throws
            // InvalidCastException if the attached node is some other ITreeViewNode type.
            get { return (VariableAxisTreeNode)ParentNode; }
        }
        
        [XmlIgnore]
        public string Title
        {
            // Fills the node's name into the resource format string, so reading Title before
            // WireCommands throws on the null parent.
            get { return string.Format(Resource.ID_RPTVM_PARAMETERS_TITLE, ParentNode.Name); }
        }
        
        /// <summary>
        /// Plain stored name; DisplayName is the property that applies the variable-name fallback.
        /// </summary>
        public string CustomName
        {
            get { return m_sCustomName; }
            set
            {
                m_sCustomName = value;
                // Raises the notification under DisplayName, the name the bound view reads, rather
                // than under CustomName.
                OnPropertyChanged("DisplayName");
            }

        }
        /// <summary>
        /// COM-facing form: any value that is not a string, for example a number, is stored as
        /// null, which switches DisplayName back to the variable name.
        /// </summary>
        [XmlIgnore]
        object IAxisParametersSettings.CustomName
        {
            get { return CustomName as object; }
            set { CustomName = value as string; }
        }
        // used by the treenode axis string accessor which needs to be different for input and output because outputs may not have variables
        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                // The fallback applies only when no custom name is set and the parent is a
                // variable node that has a variable. A custom name of "" is not null, so it is
                // shown as an empty name.
                if (m_sCustomName == null
                    &&
                        ParentNode != null
                        &&
                        ParentNode is VariableAxisTreeNode
                        &&
                        VariableParentNode.Variable != null)
                {
                    // For example, with no custom name and a parent variable named Age, the
                    // display name is Age.
                    return VariableParentNode.Variable.name;
                }
                else
                {
                    return m_sCustomName;
                }
            }
            // used when copy-pasteing VariableAxisTreeNode and we don't actually want to store DispalyName, 
            // but we need DataSerializer to record a settter call as "<CUSTOMNAME>"
            set { CustomName = value as string; }
        }
        /// <summary>
        /// Label used for the missing-data level; stored as given, with no fallback.
        /// </summary>
        public string MissingDataDisplayName
        {
            get
            {
                return m_sMissingDataDisplayName;
            }
            set
            {
                m_sMissingDataDisplayName = value;
                OnPropertyChanged("MissingDataDisplayName");
            }
        }
        /// <summary>
        /// Same conversion as the other COM members: non-string values become null.
        /// </summary>
        object IAxisParametersSettings.MissingDataDisplayName
        {
            get
            {
                return MissingDataDisplayName as object;
            }
            set
            {
                MissingDataDisplayName = value as string;
            }
        }

        /// <summary>
        /// Raw custom label; the view binds to DisplayTotalWithMDLabelName, so that is the name
        /// this setter notifies.
        /// </summary>
        public string TotalWithMDLabelName
        {
            get
            {
                return m_sCustomTotalWithMDLabelName;
            }
            set
            {
                m_sCustomTotalWithMDLabelName = value;
                OnPropertyChanged("DisplayTotalWithMDLabelName");
            }
        }
        object IAxisParametersSettings.TotalWithMDLabelName
        {
            get
            {
                return TotalWithMDLabelName as object;
            }
            set
            {
                TotalWithMDLabelName = value as string;
            }
        }
        [XmlIgnore]
        public string DisplayTotalWithMDLabelName
        {
            get
            {
                // Same fallback rule as DisplayName, but the fallback is the fixed resource text
                // for a total that includes missing data rather than anything taken from the
                // variable.
                if (m_sCustomTotalWithMDLabelName == null
                    &&
                        ParentNode != null
                        &&
                        ParentNode is VariableAxisTreeNode
                        &&
                        VariableParentNode.Variable != null)
                {
                    // When the parent is not a variable node with a variable, the stored label is
                    // returned as is, which may be null.
                    return Resource.ID_STRING_TOTALWITHMISSING;
                }
                else
                {
                    return m_sCustomTotalWithMDLabelName;
                }
            }
            set
            {
                // An emptied text box arrives as "". It is turned into null so the default label
                // reappears; for example, clearing a custom label makes the getter return the
                // resource text again.
                if(value == "")
                {
                    value = null;
                }
                TotalWithMDLabelName = value;
                OnPropertyChanged("DisplayTotalWithMDLabelName");
            }
        }


        public string TotalWithoutMDLabelName
        {
            get
            {
                return _mSTotalWithoutMdLabelName;
            }
            set
            {
                _mSTotalWithoutMdLabelName = value;
                OnPropertyChanged("DisplayTotalWithoutMDLabelName");
            }
        }
        object IAxisParametersSettings.TotalWithoutMDLabelName
        {
            get
            {
                return TotalWithoutMDLabelName as object;
            }
            set
            {
                TotalWithoutMDLabelName = value as string;
            }
        }
        [XmlIgnore]
        public string DisplayTotalWithoutMDLabelName
        {
            get
            {
                // Same fallback rule, using the resource text for a total without missing data.
                if (_mSTotalWithoutMdLabelName == null
                    &&
                        ParentNode != null
                        &&
                        ParentNode is VariableAxisTreeNode
                        &&
                        VariableParentNode.Variable != null)
                {
                    return Resource.ID_STRING_TOTALWITHOUTMISSING;
                }
                else
                {
                    return _mSTotalWithoutMdLabelName;
                }
            }
            set
            {
                // "" is mapped to null so clearing the text restores the default label.
                if (value == "")
                {
                    value = null;
                }
                TotalWithoutMDLabelName = value;
                OnPropertyChanged("DisplayTotalWithoutMDLabelName");
            }
        }

        [XmlIgnore]
        public IEnumerable<SortOrderCode> LevelOrderlist
        {
            // get list of variables and if any are input variables then return the 
            // userder
            get
            {
                // Input variables may use a user-defined order, so they get every SortOrderCode
                // value. This getter needs an attached variable parent and dereferences it
                // unchecked.
                if (VariableParentNode.Variable is InputVariableDescriptor)
                {
                    return m_sLevelOrderlist;
                }
                else
                {
                    // For any other variable, UserOrder is dropped. For example, with three enum
                    // values that include UserOrder, two are offered.
                    return m_sLevelOrderlist.Where(x => x != SortOrderCode.UserOrder);
                }
            }
        }
        /// <summary>
        /// Lazy query over every SortOrderCode value; it is re-enumerated from the enum array each
        /// time the list is read.
        /// </summary>
        private IEnumerable<SortOrderCode> m_sLevelOrderlist = Enum.GetValues(typeof(SortOrderCode)).Cast<SortOrderCode>().Select(x => x);
        
        public SortOrderCode SortOrder
        {
            get { return m_SortOrder; }
            set
            { 
                m_SortOrder = value; 
                OnPropertyChanged("SortOrder"); 
            }
        }

        public int NumberofLevels
        {
            get { return m_iNumberofLevels; }
            set 
            { 
                m_iNumberofLevels = value;
                OnPropertyChanged("NumberofLevels");
            }
        }

        public bool AllowUnlistedLevels
        {
            get { return m_bAllowUnlistedLevels; }
            set 
            { 
                m_bAllowUnlistedLevels = value;
                OnPropertyChanged("AllowUnlistedLevels");
            }
        }

        /// <summary>
        /// Defaults to true for new and deserialized objects alike, since it is a field
        /// initializer.
        /// </summary>
        private bool m_bIncludeAllLevels = true;
        public bool IncludeAllLevels
        {
            get { return m_bIncludeAllLevels; }
            set 
            { 
                m_bIncludeAllLevels = value;
                OnPropertyChanged("IncludeAllLevels");
            }
        }

        /// <summary>
        /// The backing field's name differs from the property it serves, DisplayMissingData, which
        /// defaults to true.
        /// </summary>
        private bool m_bIncludeMissingData = true;
        public bool DisplayMissingData
        {
            get { return m_bIncludeMissingData; }
            set 
            { 
                m_bIncludeMissingData = value;
                OnPropertyChanged("DisplayMissingData");
            }
        }

        private TotalPlacementCode m_TotalPlacement;
        public TotalPlacementCode TotalPlacement // this needs to be auto to support copy/paste via serialize deserialize 
        {
            get { return m_TotalPlacement; }
            set 
            {
                // Returning early on an unchanged value stops the three radio booleans from being
                // re-notified when the same option is set again.
                if (value == m_TotalPlacement)
                {
                    return;
                }
                m_TotalPlacement = value;
                // Notifies the three radio booleans built on this value; no change is raised under
                // the TotalPlacement name itself.
                OnPropertyChanged("Nonetotal");
                OnPropertyChanged("IncludeTotalBefore");
                OnPropertyChanged("IncludeTotalAfter");
            }
        }
        
        // this is here so that we don't have to joint both a radio by itselfs and a button group by itself.
        // now have a single radio button group where we bind each radio to bool property and a certain
        // set of bool properties are bound to the same enum property and we set exactly one of them as 
        // "true" and all other of the bound bool properties get set to "false" 
        // then check for one ("true") if binding the enum back to the bools
        [XmlIgnore]
        public bool IncludeTotalBefore
        {
            get
            {
                return TotalPlacement == TotalPlacementCode.Before;
            }
            set
            {
                // Binding pushes false to a radio that is being unchecked. If that radio was
                // already false, this returns before the throw, so only clearing the selected
                // option reaches the exception below.
                if (value == IncludeTotalBefore)
                {
                    return; 
                }
                if (value==false)
                {
                    // Reached only when false is set on the option that is currently selected. For
                    // example, setting IncludeTotalAfter to false while TotalPlacement is After
                    // throws, whereas setting IncludeTotalBefore to false in that state does
                    // nothing.
                    throw new System.Exception("enum exposed as set of bools can be set to true only"); // would receive false when un-check
                }
                // Going through the property setter raises the notifications for all three radio
                // booleans at once.
                TotalPlacement = TotalPlacementCode.Before; // will update all bool properties that are exposing of TotalPlacement
            }
        }
        [XmlIgnore]
        public bool IncludeTotalAfter
        {
            get
            {
                return TotalPlacement == TotalPlacementCode.After;
            }
            set
            {
                if (value == IncludeTotalAfter)
                {
                    return;
                }
                if (value==false)
                {
                    throw new System.Exception("enum exposed as set of bools can be set to true only"); // would receive false when un-check
                }
                TotalPlacement = TotalPlacementCode.After;
            }
        }
        [XmlIgnore]
        public bool Nonetotal
        {
            get
            {
                // Reads the field rather than the property; both give the same value because
                // TotalPlacement has no resolution logic.
                return m_TotalPlacement == TotalPlacementCode.Suppressed;
            }
            set
            {
                if (value == Nonetotal)
                {
                    return;
                }
                if (value==false)
                {
                    throw new System.Exception("enum exposed as set of bools can be set to true only"); // would receive false when un-check
                }
                TotalPlacement = TotalPlacementCode.Suppressed;
            }
        }

        /// <summary>
        /// Raw header placement, which may be Inherited; the HeaderPlacement getter resolves it and
        /// getTrueHeaderPlacement returns it unresolved.
        /// </summary>
        private HeaderPlacementCode m_HeaderPlacement;
        /// <summary>
        /// Stored flag that is not serialized and has no link to IsCategoricalVariable, which
        /// always returns false here.
        /// </summary>
        [XmlIgnore]
        public bool IsCategorical { get; set; }

        public HeaderPlacementCode HeaderPlacement // this needs to be auto to support copy/paste via serialize deserialize
        {
            // Returns the effective placement, never Inherited. A raw Inherited value is looked up
            // on the parent node's own parent, and falls back to Spanned when that node has no
            // axis settings. This needs an attached parent and dereferences it unchecked.
            get
            {
                // go up the parent chain looking for the first parent that is not grand total
                VariableAxisTreeNode parent = null;
                ITreeViewNode tn2 = ParentNode.Parent; // tn2 is ParentNode's parent
                if (tn2 is VariableAxisTreeNode && (tn2 as VariableAxisTreeNode).NodeDetails is AxisParametersSettings
                    && m_HeaderPlacement == HeaderPlacementCode.Inherited)
                {

                    parent = tn2 as VariableAxisTreeNode;
                    // Recursive: the ancestor's getter applies the same rule to its own wired
                    // parent. For example, if the grandparent is Inherited and the
                    // great-grandparent is Stacked, both descendants resolve to Stacked.
                    return parent.NodeDetails.AxisDetails.HeaderPlacement;
                }

                // leaf node
                return m_HeaderPlacement != HeaderPlacementCode.Inherited ? m_HeaderPlacement : HeaderPlacementCode.Spanned;
            }
            set
            {
                // Writes the raw value, so any explicit set, including one made through the radio
                // booleans, replaces Inherited. The listed notifications are the properties
                // derived from the placement.
                m_HeaderPlacement = value;
                OnPropertyChanged("IsBold");
                OnPropertyChanged("EnableCustomName");
                OnPropertyChanged("SuppressLevelHeader");
                OnPropertyChanged("StackedLevelHeader");
                OnPropertyChanged("UnStackedLevelHeader");
            }
        }
        /// <summary>
        /// Setting false is ignored, so leaving the inherited state happens only by assigning a
        /// concrete placement through HeaderPlacement or one of the radio booleans.
        /// </summary>
        public bool IsHeaderPlacementInherited
        {
            get
            {
                return m_HeaderPlacement == HeaderPlacementCode.Inherited;
            }
            set
            {
                if (!value)
                {
                    return;
                }
                setTruetHeaderPlacement(HeaderPlacementCode.Inherited);
            }
        }
        /// <summary>
        /// Public route for restoring the raw value, Inherited included, which the HeaderPlacement
        /// getter never returns.
        /// </summary>
        public void SerializeHeaderPlacement(HeaderPlacementCode headerCode)
        {
            setTruetHeaderPlacement(headerCode);
        }
        /// <summary>
        /// Gives the unresolved value, so a caller can keep Inherited when copying settings, where
        /// HeaderPlacement would have turned it into a concrete placement.
        /// </summary>
        public HeaderPlacementCode getTrueHeaderPlacement()
        {
            return m_HeaderPlacement;
        }
        /// <summary>
        /// Does the same work as the HeaderPlacement setter: it writes the raw field and raises the
        /// same five notifications.
        /// </summary>
        private void setTruetHeaderPlacement(HeaderPlacementCode headerCode)
        {
            // this needs to be auto to support copy/paste via serialize deserialize
            // also used for setting Inherited when pasting ina place where parent isn't a VariableAxisTreeNode or implements 
            // INodeDetail.  because we always use SerializeHeaderPlacement when paste in place, we only
            m_HeaderPlacement = headerCode;
            OnPropertyChanged("IsBold");
            OnPropertyChanged("EnableCustomName");
            OnPropertyChanged("SuppressLevelHeader");
            OnPropertyChanged("StackedLevelHeader");
            OnPropertyChanged("UnStackedLevelHeader");
        }
        [XmlIgnore]
        public int IsBold
        {
            // Returns -1 whenever the raw value is concrete. When the raw value is Inherited, it
            // maps the resolved placement to 0 for Stacked, 1 for Spanned and 2 for Suppressed.
            get
            {
                // AxisParametersSettings values can be set to undefined if the User says inherit from parent
                // if that has happened then figure out what the value for this is
                int value = -1;
                // For example, with a raw Inherited value and an ancestor set to Suppressed, only
                // the third assignment matches and the result is 2; with a raw Stacked value, all
                // three tests fail and -1 remains.
                value = m_HeaderPlacement == HeaderPlacementCode.Inherited 
                            && (HeaderPlacement == HeaderPlacementCode.Stacked) ? 0 : value;
                value = m_HeaderPlacement == HeaderPlacementCode.Inherited 
                            && (HeaderPlacement == HeaderPlacementCode.Spanned) ? 1 : value;
                value = m_HeaderPlacement == HeaderPlacementCode.Inherited 
                            && (HeaderPlacement == HeaderPlacementCode.Suppressed) ? 2 : value;

                return value;
            }
        }

        // these three are here so that we don't have to joint both a radio by itselfs and a button group by itself.
        // now have a single radio button group where we bind each radio to bool property and a certain
        // set of bool properties are bound to the same enum property and we set exactly one of them as 
        // "true" and all other of the bound bool properties get set to "false" 
        // then check for one ("true") if binding the enum back to the bools
        [XmlIgnore]
        public bool SuppressLevelHeader
        {
            // All three header radio booleans read the resolved placement, so an inherited value
            // shows the ancestor's choice as checked.
            get
            {
                return HeaderPlacement == HeaderPlacementCode.Suppressed;
            }
            set
            {
                // When the inherited value already resolves to the clicked option, this returns
                // early and the raw value stays Inherited rather than being pinned to a concrete
                // placement.
                if (value == SuppressLevelHeader)
                {
                    return;
                }
                if (value==false)
                {
                    throw new System.Exception("enum exposed as set of bools can be set to true only"); // would receive false when un-check
                }
                // Writes a concrete placement, which ends inheritance for this node.
                HeaderPlacement = HeaderPlacementCode.Suppressed;
            }
        }
        [XmlIgnore]
        public bool StackedLevelHeader
        {
            get
            {
                return HeaderPlacement == HeaderPlacementCode.Stacked;
            }
            set
            {
                if (value == StackedLevelHeader)
                {
                    return;
                }
                if (value==false)
                {
                    throw new System.Exception("enum exposed as set of bools can be set to true only"); // would receive false when un-check
                }
                // Same true-only rule as the other header radios: the early return above absorbs
                // an unchanged value, and false on the checked option throws.
                HeaderPlacement = HeaderPlacementCode.Stacked;
            }
        }

        [XmlIgnore]
        public bool UnStackedLevelHeader
        {
            get
            {
                return HeaderPlacement == HeaderPlacementCode.Spanned;
            }
            set
            {
                if (value == UnStackedLevelHeader)
                {
                    return;
                }
                if (value==false)
                {
                    throw new System.Exception("enum exposed as set of bools can be set to true only"); // would receive false when un-check
                }
                // Spanned is the placement shown as "unstacked" in this radio group.
                HeaderPlacement = HeaderPlacementCode.Spanned;
            }
        }

        private bool m_bComputeTotalWithMissingData = true;
        public bool ComputeTotalWithMissingData
        {
            get
            {
                return m_bComputeTotalWithMissingData;
            }
            set
            {
                // Also notifies EnableShowPlacementOptionforTotal, which is computed from this
                // flag and from ComputeTotalWithoutMissingData.
                m_bComputeTotalWithMissingData = value;
                OnPropertyChanged("ComputeTotalWithMissingData");
                OnPropertyChanged("EnableShowPlacementOptionforTotal");
            }
        }

        /// <summary>
        /// Defaults to false, while the with-missing-data total defaults to true, so a new object
        /// computes exactly one total.
        /// </summary>
        private bool m_bComputeTotalWithoutMissingData = false;
        public bool ComputeTotalWithoutMissingData
        {
            get
            {
                return m_bComputeTotalWithoutMissingData;
            }
            set
            {
                m_bComputeTotalWithoutMissingData = value;
                OnPropertyChanged("ComputeTotalWithoutMissingData");
                OnPropertyChanged("EnableShowPlacementOptionforTotal");
            }
        }

        [XmlIgnore]
        public bool EnableShowPlacementOptionforTotal
        {
            get
            {
                // True when at least one kind of total is computed; with both turned off there is
                // no total left to place.
                return ComputeTotalWithMissingData || ComputeTotalWithoutMissingData;
            }            
        }

        /// <summary>
        /// Shows whether the variable has custom name or not.
        /// </summary>
        [XmlIgnore]
        public bool EnableCustomName
        {
            // Uses the resolved placement, so a node inheriting Suppressed also disables the
            // custom name.
            get { return HeaderPlacement != HeaderPlacementCode.Suppressed; }
        }

        /// <summary>
        /// The command properties stay null until WireCommands creates them.
        /// </summary>
        [XmlIgnore]
        public RelayCommand AxisColumnHeaderStyleCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand LabelVariableStyleCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand TotalVariableStyleCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ParametersSettingOkCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ParametersSettingCancelCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand CodesSettingsCommand { get; private set; }
        
        /// <summary>
        /// Double dispatch: the visitor's visit overload for this type does the work.
        /// </summary>
        public void Visit(Visitor v)
        {
            v.visit(this);
        }

        #region Format for the column Header format
        /// <summary>
        /// Contains format for the column header.
        /// </summary>
        public string HeaderFormat
        {
            // Quotes are added only when a style is set and the recording-macro flag is on. For
            // example, a stored format abc is read as "abc" with quotes during recording and as
            // abc otherwise; null is returned unchanged.
            get
            {
                // return "\"...\"" only in Recording Macro.Standard serialization needs plain format string.
                return (m_sAxisVariableHeaderStyle != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                           ? string.Format("\"{0}\"", m_sAxisVariableHeaderStyle)
                           : m_sAxisVariableHeaderStyle;
            }
            set
            {
                m_sAxisVariableHeaderStyle = value;
                OnPropertyChanged("HeaderFormat");
            }
        }
        /* IDUAL start */
        object IAxisParametersSettings.HeaderFormat
        {
            get
            {
                return (HeaderFormat);
            }
            // Accepts a string, a Format object or null, and rejects everything else with a
            // FormatException.
            set
            {
                string formatString;
                // A null value fails the string and Format type tests, so it reaches the explicit
                // null branch.
                if (value is string)
                {
                    formatString = value as string;
                }
                else if (value is Format)
                {
                    // A Format object is stored as its serialized string form.
                    formatString = (value as Format).Serialize;
                }
                else if (value == null)
                {
                    formatString = null;
                }
                else
                {
                    // The error text is built from a resource format with the property's name
                    // filled in.
                    throw new FormatException(String.Format(Resource.ID_ERROR_FORMATTYPE, "HeaderFormat"));
                }
                HeaderFormat = formatString;
            }
        }
        /* IDUAL end */
        #endregion

        #region Format for the level Header format
        /// <summary>
        /// Contains format for the level header.
        /// </summary>
        public string LevelHeaderFormat
        {
            // Same quoting rule as HeaderFormat, applied to the level-header style.
            get
            {
                // return "\"...\"" only in Recording Macro.Standard serialization needs plain format string.
                return (m_sAxisLevelVariableStyle != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                           ? string.Format("\"{0}\"", m_sAxisLevelVariableStyle)
                           : m_sAxisLevelVariableStyle;
            }
            set
            {
                m_sAxisLevelVariableStyle = value;
                OnPropertyChanged("LevelHeaderFormat");
            }
        }
        /* IDUAL start */
        object IAxisParametersSettings.LevelHeaderFormat
        {
            get
            {
                return (LevelHeaderFormat);
            }
            // Same string, Format or null conversion as HeaderFormat; other types throw a
            // FormatException naming LevelHeaderFormat.
            set
            {
                string formatString;
                if (value is string)
                {
                    formatString = value as string;
                }
                else if (value is Format)
                {
                    formatString = (value as Format).Serialize;
                }
                else if (value == null)
                {
                    formatString = null;
                }
                else
                {
                    throw new FormatException(String.Format(Resource.ID_ERROR_FORMATTYPE, "LevelHeaderFormat"));
                }
                LevelHeaderFormat = formatString;
            }
        }
        /* IDUAL end */
        #endregion

        #region Format for the total Header format
        /// <summary>
        /// Contains format for the total header.
        /// </summary>
        public string TotalFormat
        {
            // Same quoting rule as HeaderFormat, applied to the total-row style.
            get
            {
                // return "\"...\"" only in Recording Macro.Standard serialization needs plain format string.
                return (m_sTotalVariableStyle != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                           ? string.Format("\"{0}\"", m_sTotalVariableStyle)
                           : m_sTotalVariableStyle;
            }
            set
            {
                m_sTotalVariableStyle = value;
                OnPropertyChanged("TotalFormat");
            }
        }
        /* IDUAL start */
        object IAxisParametersSettings.TotalFormat
        {
            get
            {
                return (TotalFormat);
            }
            // Same conversion as the other format setters; other types throw a FormatException
            // naming TotalFormat.
            set
            {
                string formatString;
                if (value is string)
                {
                    formatString = value as string;
                }
                else if (value is Format)
                {
                    formatString = (value as Format).Serialize;
                }
                else if (value == null)
                {
                    formatString = null;
                }
                else
                {
                    throw new FormatException(String.Format(Resource.ID_ERROR_FORMATTYPE, "TotalFormat"));
                }
                TotalFormat = formatString;
            }
        }
        /* IDUAL end */
        #endregion

        public object CreateCopy()
        {
            // serialized copy for AxisParametersSettings is identical to varible copy.
            return Serialization.DeserializeObject<AxisParametersSettings>(Serialization.SerializeObject<AxisParametersSettings>(this));
        }

        /// <summary>
        /// Must run before the parent-dependent members are used. The given node must be a
        /// VariableAxisTreeNode, because the cast in VariableParentNode is applied to it on the
        /// next line.
        /// </summary>
        public void WireCommands(ITreeViewNode pParent)
        {
            // Assigned first, since VariableParentNode, and through it the main view model, is
            // reached through this value.
            ParentNode = pParent;
            // Each command binds the main dialog's Execute to fixed arguments that name a method
            // and carry this settings object as its parameter.
            ReportingTableDialog pViewModel = VariableParentNode.AxisTreeObject.ViewModelMain;
            AxisColumnHeaderStyleCommand = new RelayCommand(pViewModel.Execute,
                new ViewModelEventArgs(
                new ViewModelEventArgsParameters
                {
                    Method = Methods.AxisVariableNameStyle,
                    Parameters = this
                }));
            LabelVariableStyleCommand = new RelayCommand(pViewModel.Execute,
                new ViewModelEventArgs(
                new ViewModelEventArgsParameters
                {
                    Method = Methods.LevelsStyle,
                    Parameters = this
                }));
            TotalVariableStyleCommand = new RelayCommand(pViewModel.Execute,
                new ViewModelEventArgs(
                new ViewModelEventArgsParameters
                {
                    Method = Methods.AxisTotalVariableNameStyle,
                    Parameters = this
                }));
            CodesSettingsCommand = new RelayCommand(pViewModel.Execute,
                new ViewModelEventArgs(
                new ViewModelEventArgsParameters
                {
                    Method = Methods.CodesSettings,
                    Parameters = this
                }));
        }

        /// <summary>
        /// Each member matches a Methods value of the same name; ShowFormatEditDetails forwards it
        /// to the main view model.
        /// </summary>
        [XmlRoot(Namespace = "AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.AxisParametersSettings")]
        public enum EditFormatType
        {
            // minimum 2 entries on this list
            AxisVariableNameStyle,
            AxisVariableNameStyleCopyFrom,
            AxisVariableNameStyleClearStyles,
            LevelsStyle,
            LevelsStyleCopyFrom,
            LevelsStyleClearStyles,
            AxisTotalVariableNameStyle,
            AxisTotalVariableNameStyleCopyFrom,
            AxisTotalVariableNameStyleClearStyles
        }

        /// <summary>
        /// Turns the chosen style action into a call to the main view model's Execute, passing the
        /// sender and this settings object. It needs an attached variable parent.
        /// </summary>
        public void ShowFormatEditDetails(object sender, RoutedEventArgs e, EditFormatType fmtType)
        {
            switch (fmtType)
            {
                case EditFormatType.AxisVariableNameStyle:
                      VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                    {
                        Method = Methods.AxisVariableNameStyle,
                        Parameters = this
                    }));
                      break;
                case EditFormatType.AxisVariableNameStyleCopyFrom:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                {
                    Method = Methods.AxisVariableNameStyleCopyFrom,
                    Parameters = this
                }));
                    break;
                case EditFormatType.AxisVariableNameStyleClearStyles:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                {
                    Method = Methods.AxisVariableNameStyleClearStyles,
                    Parameters = this
                }));
                    break;
                case EditFormatType.LevelsStyle:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                    {
                        Method = Methods.LevelsStyle,
                        Parameters = this
                    }));
                    break;
                case EditFormatType.LevelsStyleCopyFrom:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                {
                    Method = Methods.LevelsStyleCopyFrom,
                    Parameters = this
                }));
                    break;
                case EditFormatType.LevelsStyleClearStyles:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                {
                    Method = Methods.LevelsStyleClearStyles,
                    Parameters = this
                }));
                    break;
                case EditFormatType.AxisTotalVariableNameStyle:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                    {
                        Method = Methods.AxisTotalVariableNameStyle,
                        Parameters = this
                    }));
                    break;
                case EditFormatType.AxisTotalVariableNameStyleCopyFrom:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                {
                    Method = Methods.AxisTotalVariableNameStyleCopyFrom,
                    Parameters = this
                }));
                    break;
                case EditFormatType.AxisTotalVariableNameStyleClearStyles:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(sender, new ViewModelEventArgs(
                    new ViewModelEventArgsParameters
                {
                    Method = Methods.AxisTotalVariableNameStyleClearStyles,
                    Parameters = this
                }));
                    break;
                // Any other value is ignored without calling the view model.
                default:
                    break;

            }

        }

        /// <summary>
        /// Serializes a copy instead of this object, so the flag set below never changes the live
        /// object's serialization mode.
        /// </summary>
        public override string XML()
        {
            AxisParametersSettings p = CreateCopy() as AxisParametersSettings;
            // The flag is set on the copy only, before it is serialized.
            p.XMLSerializationFlag = 2;
            return Serialization.SerializeObject<AxisParametersSettings>
                (p);
        }


        public string ObjectName
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Writes one assignment line per setting, in a fixed order. Text values pass through
        /// fmtstring and the three formats through formatformat.
        /// </summary>
        public virtual void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
            mac.AddLine("{0}.CustomName = {1}", parentobject, mac.fmtstring(CustomName));
            mac.AddLine("{0}.MissingDataDisplayName = {1}", parentobject, mac.fmtstring(MissingDataDisplayName));
            mac.AddLine("{0}.SortOrder = {1}", parentobject, SortOrder);
            mac.AddLine("{0}.DisplayMissingData = {1}", parentobject, DisplayMissingData);
            // Writes the resolved placement followed by the inheritance flag. If the lines are
            // applied in this order, the concrete value is set first and a true flag then restores
            // Inherited, while a false flag is ignored by its setter.
            mac.AddLine("{0}.HeaderPlacement = {1}", parentobject, HeaderPlacement);
            mac.AddLine("{0}.IsHeaderPlacementInherited = {1}", parentobject, IsHeaderPlacementInherited);
            mac.AddLine("{0}.TotalPlacement = {1}", parentobject, TotalPlacement);

            mac.AddLine("{0}.ComputeTotalWithMissingData = {1}", parentobject, ComputeTotalWithMissingData);
            mac.AddLine("{0}.ComputeTotalWithoutMissingData = {1}", parentobject, ComputeTotalWithoutMissingData);

            mac.AddLine("{0}.TotalWithMDLabelName = {1}", parentobject, mac.fmtstring(TotalWithMDLabelName));
            mac.AddLine("{0}.TotalWithoutMDLabelName = {1}", parentobject, mac.fmtstring(TotalWithoutMDLabelName));

            // format fields not storable - dual set path for macro gens.
            mac.AddLine("{0}.HeaderFormat = {1}", parentobject, mac.formatformat(HeaderFormat));
            // These format getters return quoted text whenever the recording-macro flag is set at
            // the time of the call.
            mac.AddLine("{0}.LevelHeaderFormat = {1}", parentobject, mac.formatformat(LevelHeaderFormat));
            mac.AddLine("{0}.TotalFormat = {1}", parentobject, mac.formatformat(TotalFormat));
        }
        
        /// <summary>
        /// Always false for these settings; a subclass may override it.
        /// </summary>
        public virtual bool IsCategoricalVariable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the object itself, which lets the constructor and HeaderPlacement reach an
        /// ancestor's settings through NodeDetails.AxisDetails.
        /// </summary>
        public AxisParametersSettings AxisDetails
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Always null, since axis settings carry no statistic details.
        /// </summary>
        public OutputParametersSettings StatisticDetails
        {
            get {
                return null;
            }
        }
    }
}
