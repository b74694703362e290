/*
 * Holds the output settings of one statistic node in a reporting-table axis tree: which basic
 * statistic it shows, what total it is relative to, an optional custom name, header and data
 * format strings, and an ordered list of conditional formats. WireCommands must run first, because
 * it sets the parent VariableAxisTreeNode. The display name, the title, the statistic list and
 * every edit action all reach that node and its main view model. The statistic list is filtered
 * and sorted from the shared static StatisticsValue and cached on first read. Format edits go as
 * ViewModelEventArgs to the main view model's Execute. Copies and XML go through an XmlSerializer
 * round trip, and Macro writes the same settings back as script assignments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Windows;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Windows.Controls;


namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through the interfaces it
    /// implements, such as IOutputParametersSettings.
    /// </summary>
    [ComVisible(true), GuidAttribute("c9e2a300-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class OutputParametersSettings : ViewModel, INodeDetail, IOutputParametersSettings, ISVBSerialization
    {
        /// <summary>
        /// Null means no custom name, so DisplayName builds one from the parent variable and the
        /// statistic.
        /// </summary>
        string m_sCustomName = null;
        ITreeViewNode m_Parentnode;
        /// <summary>
        /// Backing value shared by ParaterizedIndex and RelativeTo; when it is not None,
        /// SelectedStatistisName uses it as an index into the five-entry BasedTotal array.
        /// </summary>
        int m_iParaterizedIndex = 0;
        /// <summary>
        /// Built once on first read of StatisticsNameValue and never rebuilt, so later changes to
        /// StatisticsValue or to the parent's variable are not picked up.
        /// </summary>
        ObservableCollection<StatGetter> m_GetterList;
        /// <summary>
        /// Stays null until SelectedStatistics is read or set; the getter then fills it with the
        /// first entry of StatisticsNameValue.
        /// </summary>
        StatGetter m_SelectedStatGetter = null;

        /// <summary>
        /// EditThisCondition and DeleteThisCondition set this just before they dispatch their
        /// command, so the handler can read which condition to act on.
        /// </summary>
        [XmlIgnore]
        public ConditionalFormatting SelectedCondition = null;
        bool m_bIsOutputNumeric = false;

        string m_sStatisticsVariableNameFormatting = null;
        string m_sBasicFormatSettings = null;
        /// <summary>
        /// A public field, so XmlSerializer includes it. ConditionalFormat tests the entries in
        /// insertion order and the first match wins.
        /// </summary>
        public ObservableCollection<ConditionalFormatting> ConditionalFormattingCollection = new ObservableCollection<ConditionalFormatting>();

        #region --- Serialization ---
        /// <summary>
        /// Values 0 to 5 are handled by the first ShowFormatEditDetails overload and 6 to 8 by the
        /// second; a value given to the other overload matches no case and does nothing.
        /// </summary>
        [XmlRoot(Namespace = "AlreRen.CALTELIX.Solution.ReportingTable.ViewModel.OutputParametersSettings")]
        public enum EditFormatType
        {
            StatisticsVariableNameStyle = 0,
            StatisticsVariableNameCopyFrom = 1,
            StatisticsVariableNameClearStyles = 2,
            StatisticsBasicFormatting = 3,
            StatisticsBasicFormattingCopyFrom = 4,
            StatisticsBasicFormattingClearStyles = 5,
            ConditionalFormatting = 6,
            ConditionalFormattingCopyFrom = 7,
            ConditionalFormattingClearStyles = 8
        };

        /// <summary>
        /// The visitor pattern implementation
        /// </summary>
        /// <param name="v">The visitor. This must derive from the Visitor virtual class</param>
        public void Visit(Visitor v)
        {
            // Double dispatch: the visitor's overload for OutputParametersSettings is chosen at
            // compile time from the static type of this.
            v.visit(this);
        }

        /// <summary>
        /// CustomName - overridden for property changed notification
        /// </summary>
        public string CustomName
        {
            get { return m_sCustomName; }
            set
            {
                m_sCustomName = value;
                // Raises DisplayName rather than CustomName, because the tree shows the derived
                // name, which depends on this field.
                OnPropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// COM-facing form that takes object; any value that is not a string becomes null through
        /// the as cast, which clears the custom name.
        /// </summary>
        object IOutputParametersSettings.CustomName
        {
            get { return this.CustomName; }
            set { this.CustomName = value as string; }
        }

        /// <summary>
        /// Name of this Statistisc Node
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                // Example: parent variable named "Age", statistic description "Mean", no relative
                // total, no custom name gives "Age Mean".
                if (m_sCustomName == null)
                {
                    if (ParentNode != null && ParentNode is VariableAxisTreeNode)
                    {
                        VariableAxisTreeNode p = ParentNode as VariableAxisTreeNode;
                        if (p.Variable != null)
                        {
                            return p.Variable.name + " " + this.SelectedStatistisName;
                        }
                    }
                }
                // With no custom name and no variable parent, or a parent without a variable, this
                // returns null.
                return m_sCustomName;
            }
            set
            {
                // An empty string becomes null, so clearing the text field brings back the
                // generated name instead of showing nothing.
                if (value != null && value == "")
                {
                    value = null;
                }
                this.CustomName = value;
            }
        }

        [XmlIgnore]
        private ITreeViewNode ParentNode
        {
            get { return m_Parentnode; }
            set { m_Parentnode = value; OnPropertyChanged("ParentNode"); }
        }

        /// <summary>
        /// Numerical UpDown Visible - For XAML binding of VariableColumnDialog.
        /// </summary>
        [XmlIgnore]
        public Visibility NumericalUpdownVisible
        {
            // Always Hidden. The setter ignores its value and only raises the notification so that
            // bindings read the property again.
            get { return Visibility.Hidden; }
            set { OnPropertyChanged("NumericalUpdownVisible"); }
        }

        /// <summary>
        /// Combobox Visible - For XAML binding of VariableColumnDialog.
        /// </summary>
        [XmlIgnore]
        public Visibility ComboboxVisible
        {
            get { return Visibility.Visible; }
            set { OnPropertyChanged("ComboboxVisible"); }
        }

        [XmlIgnore]
        VariableAxisTreeNode VariableParentNode
        {
            get
            {
                // A direct cast, so a parent of any other node type throws InvalidCastException
                // here, and the callers that dereference the result need WireCommands to have run
                // first.
                return (VariableAxisTreeNode)ParentNode;
            }
        }

        public string Title
        {
            // Reads ParentNode.Name without a null check, so it needs WireCommands to have run.
            get { return string.Format(Support.Resource.ID_RPTVM_OUTPUTPARAMETER_TITLE, ParentNode.Name); }
        }

        /// <summary>
        /// List of Statitistics Value detail
        /// </summary>
        [XmlIgnore]
        public static IEnumerable<StatGetter> StatisticsValue { get; set; }

        [XmlIgnore]
        public IEnumerable<StatGetter> StatisticsNameValue
        {
            get
            {
                if (m_GetterList == null)
                {
                    // The StatFilter both selects statistics through filter and orders them
                    // through its IComparer implementation, so one object decides both membership
                    // and sort order.
                    VariableDescriptor.StatFilter f = VariableParentNode.Variable.GetStatFilter();
                    var tempColl = StatisticsValue.Where(s => f.filter(s)).OrderBy(s => s, (IComparer<StatGetter>)f);
                    m_GetterList = new ObservableCollection<StatGetter>(tempColl);
                }
                return m_GetterList;
            }
        }

        /// <summary>
        /// Currently selected statistics
        /// </summary>
        [XmlIgnore]
        public StatGetter SelectedStatistics
        {
            get
            {
                // The default goes through the setter, so all the dependent notifications fire.
                // First throws InvalidOperationException if the filtered list is empty.
                if (m_SelectedStatGetter == null)
                {
                    SelectedStatistics = StatisticsNameValue.First();
                }

                return m_SelectedStatGetter;
            }
            set
            {
                // The value is looked up again by ident in StatisticsValue. An ident not found
                // there stores null, and the next getter read falls back to the first listed
                // statistic. A null value throws here.
                m_SelectedStatGetter = LookupStatGetter(value.ident);
                // Raises every property that depends on the statistic, so the name, both
                // visibilities and the parameter value refresh in the combobox dialog.
                OnPropertyChanged("SelectedStatistisName");
                OnPropertyChanged("SelectedStatistics");
                OnPropertyChanged("ComboboxVisible");
                OnPropertyChanged("NumericalUpdownVisible");
                OnPropertyChanged("ParameterValue");

                // When a custom name is set, DisplayName does not depend on the statistic, so no
                // name notification is needed.
                if (CustomName == null)
                    OnPropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// Which Statistics need to be displayed
        /// </summary>
        public STABasicStatistics.BasicStatisticsIdentifier Statistic
        {
            // This identifier is what gets serialized, since SelectedStatistics itself is
            // XmlIgnore; on load the setter resolves it back through LookupStatGetter.
            get { return this.SelectedStatistics.ident; }
            set { SelectedStatistics = LookupStatGetter(value); }
        }

        public static StatGetter LookupStatGetter(STABasicStatistics.BasicStatisticsIdentifier StatID)
        {
            // Returns null when no statistic has that identifier.
            return StatisticsValue.FirstOrDefault(s => s.ident == StatID);
        }

        /// <summary>
        /// RelativeStatistics
        /// </summary>
        public RelativeStatistics RelativeTo
        {
            get { return (RelativeStatistics)this.ParaterizedIndex; }
            set { this.ParaterizedIndex = (int)value; }
        }

        /// <summary>
        /// Selected index from variable combobox
        /// </summary>
        [XmlIgnore]
        public int ParaterizedIndex
        {
            get { return m_iParaterizedIndex; }
            set { m_iParaterizedIndex = value; OnPropertyChanged("ParaterizedIndex"); }
        }

        /// <summary>
        /// Based total value, for binding with combobox
        /// </summary>
        [XmlIgnore]
        public string[] BasedTotal
        {
            get
            {
                // SelectedStatistisName indexes this array with (int)RelativeTo, so the entry
                // order follows the RelativeStatistics numeric values. A new array is built on
                // every read.
                return new string[] { Support.Resource.ID_NONE, Support.Resource.ID_ROWPERCENT, Support.Resource.ID_COLUMNPERCENT, Support.Resource.ID_PAGETOTALPERCENT, Support.Resource.ID_GRANDTOTALPERCENT };
            }
            set
            {
                // The assigned value is discarded; only the change notification is raised.
                OnPropertyChanged("BasedTotal");
            }
        }

        /// <summary>
        /// Statistisc name for binding with combobox
        /// </summary>
        [XmlIgnore]
        public string SelectedStatistisName
        {
            get
            {
                string Themod = this.SelectedStatistics.desc;
                if (RelativeTo != RelativeStatistics.None)
                {
                    // Example: a description of "Count" with RelativeTo equal to 1 gives "Count"
                    // plus a space plus BasedTotal[1], the row-percent resource string.
                    Themod = Themod + " " + BasedTotal[(int)RelativeTo];
                }
                return Themod;
            }
        }

        /// <summary>
        /// Conditional format add - helper method intended to be called from macros.
        /// </summary>
        public void AddConditionalFormat(object Operator, object RefVal, object FormatSpecification)
        {
            string StringFormatSpecification;

            // Accepts a string, a STATISTICA.Format (stored as its Serialize text) or null; any
            // other type throws FormatException.
            if (FormatSpecification is string)
                StringFormatSpecification = FormatSpecification as string;
            else if (FormatSpecification is global::STATISTICA.Format)
                StringFormatSpecification = (FormatSpecification as global::STATISTICA.Format).Serialize;
            else if (FormatSpecification == null)
                StringFormatSpecification = null;
            else
                throw new FormatException(string.Format(Support.Resource.ID_ERROR_FORMATTYPE, Support.ErrorMessages.ERR_CONDITIONAL_FORMAT));

            ConditionalFormatting conFmt = new ConditionalFormatting(Convert.ToDouble(RefVal),
                                                                       SelectedStatistics,
                                                                       (string)Operator,
                                                                       StringFormatSpecification);

            ConditionalFormattingCollection.Add(conFmt);
        }

        /// <summary>
        /// Formats a value based on the style settings collection
        /// </summary>
        /// <param name="val">The value to format</param>
        /// <returns></returns>
        public string ConditionalFormat(double val)
        {
            // Returns the Format of the first condition that matches, so earlier entries take
            // precedence; returns null when none match or the list is empty.
            ConditionalFormatting fmt
                = ConditionalFormattingCollection.FirstOrDefault(c => c.CheckCondition(val));

            if (fmt != null)
                return fmt.Format;
            return null;
        }

        /// <summary>
        /// Is Output Numeric - when user clicks this, all the other binding in VariableColumnDialog happens.
        /// </summary>
        public bool IsOutputNumeric
        {
            get { return m_bIsOutputNumeric; }
            set
            {
                m_bIsOutputNumeric = value;
                // The notification fires only when the value is set to true; setting false changes
                // the field silently.
                if (value == true)
                {
                    OnPropertyChanged("IsOutputNumeric");
                }
            }
        }

        /// <summary>
        /// Format VariableStaion header - string version - used for serialization only.
        /// </summary>
        public string HeaderFormat
        {
            get { return m_sStatisticsVariableNameFormatting; }
            set
            {
                m_sStatisticsVariableNameFormatting = value;
                OnPropertyChanged("HeaderFormat");
            }
        }

        object IOutputParametersSettings.HeaderFormat
        {
            get { return this.HeaderFormat; }
            set
            {
                string SerializedFmt;

                // Same conversion rules as AddConditionalFormat: string, STATISTICA.Format or
                // null, otherwise FormatException naming the property.
                if (value is string)
                    SerializedFmt = value as string;
                else if (value is global::STATISTICA.Format)
                    SerializedFmt = (value as global::STATISTICA.Format).Serialize;
                else if (value == null)
                    SerializedFmt = null;
                else
                    throw new FormatException(string.Format(Support.Resource.ID_ERROR_FORMATTYPE, "HeaderFormat"));

                this.HeaderFormat = SerializedFmt;
            }
        }

        /// <summary>
        /// Format of the data cells - string version - used for serialization only.
        /// </summary>
        public string DataFormat
        {
            get { return m_sBasicFormatSettings; }
            set
            {
                m_sBasicFormatSettings = value;
                OnPropertyChanged("DataFormat");
            }
        }

        object IOutputParametersSettings.DataFormat
        {
            get { return this.DataFormat; }
            set
            {
                string SerializedFmt;

                if (value is string)
                    SerializedFmt = value as string;
                else if (value is global::STATISTICA.Format)
                    SerializedFmt = (value as global::STATISTICA.Format).Serialize;
                else if (value == null)
                    SerializedFmt = null;
                else
                    throw new FormatException(string.Format(Support.Resource.ID_ERROR_FORMATTYPE, "DataFormat"));

                this.DataFormat = SerializedFmt;
            }
        }
        #endregion

        #region --- private methods ---

        /// <summary>
        /// For a deep copy, serializes a this object and then deserializes it. Should be slow, but for now does the job.
        /// </summary>
        public object CreateCopy()
        {
            // Only members XmlSerializer writes survive the copy. XmlIgnore ones, such as the
            // parent node, the commands and the cached statistic list, come back unset, so the
            // copy needs WireCommands before use.
            return Serialization.DeserializeObject<OutputParametersSettings>(Serialization.SerializeObject(this));
        }

        /// <summary>
        /// Sets all the neccessary commands for categorical axis. Called by AxisTreeObject.
        /// </summary>
        public void WireCommands(ITreeViewNode pParent)
        {
            // The parent must be set first, because every command below reaches ViewModelMain
            // through VariableParentNode.
            ParentNode = pParent;
            // Each command carries its own Methods value and this object as its parameter, so one
            // Execute entry point can tell the actions apart.
            ColumnHeaderStyleCommand = new RelayCommand(VariableParentNode.AxisTreeObject.ViewModelMain.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsVariableNameStyle, Parameters = this }));
            StatisticsBasicFormattingCommand = new RelayCommand(VariableParentNode.AxisTreeObject.ViewModelMain.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsBasicFormatting, Parameters = this }));
            FirstConditionalFormattingCommand = new RelayCommand(VariableParentNode.AxisTreeObject.ViewModelMain.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.FirstConditionalFormatting, Parameters = this }));
            SecondConditionalFormattingCommand = new RelayCommand(VariableParentNode.AxisTreeObject.ViewModelMain.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.SecondConditinalFormatting, Parameters = this }));
            NewConditionalFormattingCommand = new RelayCommand(VariableParentNode.AxisTreeObject.ViewModelMain.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.NewConditionalFormatting, Parameters = this }));
        }

        public void ShowFormatEditDetails(
            object sender,
            RoutedEventArgs e,
            EditFormatType fmtType)
        {
            // Each case forwards the sender with this object as the parameter; values 6 to 8 fall
            // through every case and do nothing.
            switch (fmtType)
            {
                case EditFormatType.StatisticsVariableNameStyle:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsVariableNameStyle, Parameters = this })
                    });
                    break;
                case EditFormatType.StatisticsVariableNameCopyFrom:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsVariableNameCopyFrom, Parameters = this })
                    });
                    break;
                case EditFormatType.StatisticsVariableNameClearStyles:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsVariableNameClearStyles, Parameters = this })
                    });
                    break;
                case EditFormatType.StatisticsBasicFormatting:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsBasicFormatting, Parameters = this })
                    });
                    break;
                case EditFormatType.StatisticsBasicFormattingCopyFrom:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsBasicFormattingCopyFrom, Parameters = this })
                    });
                    break;
                case EditFormatType.StatisticsBasicFormattingClearStyles:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.StatisticsBasicFormattingClearStyles, Parameters = this })
                    });
                    break;
            }
        }

        public void ShowFormatEditDetails(
            object sender,
            ConditionalFormattingViewModel parameter,
            RoutedEventArgs e,
            EditFormatType fmtType)
        {
            switch (fmtType)
            {
                // Unlike the other overload, these cases pass the ConditionalFormattingViewModel
                // as the parameter rather than this object.
                case EditFormatType.ConditionalFormatting:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.ConditionalFormatting, Parameters = parameter })
                    });
                    break;
                case EditFormatType.ConditionalFormattingCopyFrom:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.ConditionalFormattingCopyFrom, Parameters = parameter })
                    });
                    break;
                case EditFormatType.ConditionalFormattingClearStyles:
                    VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.ConditionalFormattingClearStyles, Parameters = parameter })
                    });
                    break;
            }
        }

        public void SummarizeBy_Changed(object sender, SelectionChangedEventArgs e)
        {
            // Points every conditional format at the current statistic after the combobox
            // selection changes; the sender and event arguments are not used.
            foreach (ConditionalFormatting item in
                ConditionalFormattingCollection)
            {
                item.SelectedStatistics = SelectedStatistics;
            }
        }

        [XmlIgnore]
        public RelayCommand ParametersSettingOkCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ParametersSettingCancelCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand StatisticsBasicFormattingCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand FirstConditionalFormattingCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SecondConditionalFormattingCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ColumnHeaderStyleCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand NewConditionalFormattingCommand { get; private set; }

        #endregion

        #region --- VBS serialization ---

        public override string XML()
        {
            // The flag is set on a copy, so serializing with XMLSerializationFlag 2 leaves this
            // instance unchanged. Null comes back only if the copy is not an
            // OutputParametersSettings.
            OutputParametersSettings temp = this.CreateCopy() as OutputParametersSettings;
            if (temp == null)
                return null;
            else
            {
                temp.XMLSerializationFlag = 2;
                return Serialization.SerializeObject(temp);

            }
        }

        public string ObjectName
        {
            get
            {
                // No variable name of its own: VariableAxisTreeNode.Macro declares the details
                // variable and calls Macro inside a With block on it.
                return null;
            }
        }

        public virtual void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
            // Called from VariableAxisTreeNode.Macro with an empty parentobject, so each line
            // becomes a member assignment such as ".CustomName = ..." inside the With block.
            mac.AddLine("{0}.CustomName = {1}",
                parentobject, mac.fmtstring(this.CustomName));      // although this could legitimately be null
            // The "F" format writes a flags value as its names joined by ", ", and Replace turns
            // "A, B" into "A Or B" so the script combines them with Or.
            mac.AddLine("{0}.Statistic = {1}",
                parentobject, String.Format("{0:F}", Statistic).Replace(",", " Or"));
            mac.AddLine("{0}.RelativeTo = {1}",
                parentobject, RelativeTo);
            mac.AddLine("{0}.HeaderFormat = {1}",
                parentobject, mac.formatformat(this.HeaderFormat));
            mac.AddLine("{0}.DataFormat = {1}",
                parentobject, mac.formatformat(this.DataFormat));
            // Writes one AddConditionalFormat call per condition in list order, so replaying the
            // script keeps the same precedence in ConditionalFormat.
            foreach (ConditionalFormatting cf in ConditionalFormattingCollection)
            {
                mac.AddLine("{0}.AddConditionalFormat({1}, {2}, {3})\n",
                    parentobject,
                    mac.fmtstring(cf.GetSelectedOperatorStringForMacro),
                    cf.ConditionalValue,
                    mac.formatformat(cf.Format));
            }
        }


        #endregion

        #region -- INodedetails implementation ---
        /// <summary>
        /// An output node has no axis settings; VariableAxisTreeNode reads these two members
        /// through INodeDetail.
        /// </summary>
        public AxisParametersSettings AxisDetails => null;

        public OutputParametersSettings StatisticDetails => this;
        /// <summary>
        /// Edit this condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="selectedCondition"></param>
        public void EditThisCondition(object sender, ConditionalFormatting selectedCondition)
        {
            // set the selected condition, then fire off the command.
            this.SelectedCondition = selectedCondition;
            // SelectedCondition must be set before Execute, because the handler receives this
            // object and reads the condition from it.
            VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.EditSelectedConditionFormatting, Parameters = this })
            });
        }

        /// <summary>
        /// Deletes this condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="selectedCondition"></param>
        public void DeleteThisCondition(object sender, ConditionalFormatting selectedCondition)
        {
            // set the selected condition, then fire off the command.
            this.SelectedCondition = selectedCondition;
            VariableParentNode.AxisTreeObject.ViewModelMain.Execute(new object[] { sender,
                        new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.DeleteSelectedConditionFormatting, Parameters = this })
            });
        }

        #endregion
    }
}
