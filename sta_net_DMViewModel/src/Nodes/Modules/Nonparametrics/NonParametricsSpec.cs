/*
 * Holds the option state shared by nonparametric analysis dialogs, plus a 2×2 table variant of it,
 * and raises a property-change notification on every set so bound views update. The three sort
 * flags keep each other exclusive through their setters. The ShouldSerialize methods tell
 * XmlSerializer which options are written to the saved XML. Commands are created only in
 * WireCommands, which must run before a view binds to them, and each command only raises a
 * matching event, leaving the work to subscribers. The 2×2 subclass adds four cell counts and a
 * summary flag, and stops writing the inherited sort, enable, output and grouping-display options.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    /// <summary>
    /// Base for nonparametric option sets. Every ShouldSerialize method here returns true, so all
    /// of these options are written unless a subclass overrides one to return false, as
    /// TwoCrossTwoTableSpecification does.
    /// </summary>
    public class NonparametricsSpecifications : Specifications
    {
        #region Private Fields
        virtual public bool ShouldSerializeUnSorted()
        {
            return true;
        }
        virtual public bool ShouldSerializeAscending()
        {
            return true;
        }
        virtual public bool ShouldSerializeDescending()
        {
            return true;
        }
        virtual public bool ShouldSerializeEnable()
        {
            return true;
        }
        virtual public bool ShouldSerializeOutputtoSingleFolder()
        {
            return true;
        }
        virtual public bool ShouldSerializeLabelOutputs()
        {
            return true;
        }
        virtual public bool ShouldSerializeOutputAllGroups()
        {
            return true;
        }
        virtual public bool ShouldSerializeAccumulateTabularResults()
        {
            return true;
        }
        virtual public bool ShouldSerializeGroupingvariableDisplay()
        {
            return true;
        }

        /// <summary>
        /// Starts as an empty TextDisplay rather than null, so a binding to the display has an
        /// object before any grouping variable is chosen.
        /// </summary>
        private TextDisplay m_GroupingvariableDisplay = new TextDisplay();
        private bool m_bEnable = true;
        private bool m_bLabelOutputs = true;
        private bool m_bOutputAllGroups = true;
        /// <summary>
        /// Of the three sort flags only this one starts true, so a new instance is unsorted; from
        /// that state the setters keep at most one of the three true.
        /// </summary>
        private bool m_bUnSorted = true;
        /// <summary>
        /// Null until a grouping is assigned; the Groupingvariable getter also reports an empty
        /// array as null.
        /// </summary>
        private string[] m_Groupingvariable;
        private bool m_bOutputtoSingleFolder;
		private bool m_bAccumulateTabularResults;
        private bool m_bAscending;
		private bool m_bDescending;
		#endregion

		#region Events
		/// <summary>
		/// Raised by the command methods below, with the command parameter as sender and a
		/// ViewModelEventArgs wrapping this instance; if no handler is attached, nothing is raised.
		/// </summary>
		public event EventHandler event_GroupVariableSelection;
        public event EventHandler event_OkButton;
        public event EventHandler event_OpenByGroupDialog;

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Setting true clears Ascending and Descending through their setters; those calls pass
        /// false, so they do not cascade back here. Setting false clears nothing, so all three
        /// flags can end up false. All three names are notified because any of them may have
        /// changed.
        /// </summary>
        public bool UnSorted
        {
            get
            {
                return m_bUnSorted;
            }
            set
            {
                m_bUnSorted = value;
                if (value)
                {
                    Ascending = false;
                    Descending = false;
                }
                OnPropertyChanged("UnSorted");
                OnPropertyChanged("Ascending");
                OnPropertyChanged("Descending");
            }
        }

        /// <summary>
        /// Example: with UnSorted true, setting Ascending = true stores true, then runs UnSorted =
        /// false and Descending = false (each notifying all three names), and finally notifies
        /// again, leaving only Ascending true.
        /// </summary>
        public bool Ascending
        {
            get
            {
                return m_bAscending;
            }
            set
            {
                m_bAscending = value;
                if (value)
                {
                    UnSorted = false;
                    Descending = false;
                }
                OnPropertyChanged("Ascending");
                OnPropertyChanged("UnSorted");
                OnPropertyChanged("Descending");
            }
        }

        /// <summary>
        /// Mirrors Ascending: true clears the other two sort flags through their setters, false
        /// leaves them as they are.
        /// </summary>
        public bool Descending
        {
            get
            {
                return m_bDescending;
            }
            set
            {
                m_bDescending = value;
                if (value)
                {
                    Ascending = false;
                    UnSorted = false;
                }
                OnPropertyChanged("Descending");
                OnPropertyChanged("Ascending");
                OnPropertyChanged("UnSorted");
            }
        }

        public bool Enable
        {
            get
            {
                return m_bEnable;
            }
            set
            {
                m_bEnable = value;
                OnPropertyChanged("Enable");
            }
        }

        public bool OutputtoSingleFolder
        {
            get
            {                
                return m_bOutputtoSingleFolder;
            }
            set
            {
                m_bOutputtoSingleFolder = value;
                OnPropertyChanged("OutputtoSingleFolder");
            }
        }

        public bool LabelOutputs
        {
            get
            {
                return m_bLabelOutputs;
            }
            set
            {
                m_bLabelOutputs = value;
                OnPropertyChanged("LabelOutputs");
            }
        }

        public bool OutputAllGroups
        {
            get
            {
                return m_bOutputAllGroups;
            }
            set
            {
                m_bOutputAllGroups = value;
                OnPropertyChanged("OutputAllGroups");
            }
        }

        public bool AccumulateTabularResults
        {
            get
            {
                return m_bAccumulateTabularResults;
            }
            set
            {
                m_bAccumulateTabularResults = value;
                OnPropertyChanged("AccumulateTabularResults");
            }
        }

        public TextDisplay GroupingvariableDisplay
        {
            get
            {
                return m_GroupingvariableDisplay;
            }
            set
            {
                m_GroupingvariableDisplay = value;
                OnPropertyChanged("GroupingvariableDisplay");
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Commands are left out of the XML and are assigned only in WireCommands, so on a new or
        /// deserialized instance they stay null until WireCommands is called.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectGroupVariableCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand OkCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand OpenByGroupDailogCommand { get; private set; }
        #endregion

        #region commandMethods
        /// <summary>
        /// Run by SelectGroupVariableCommand; the handler gets the command parameter as sender and
        /// finds this specification inside the ViewModelEventArgs.
        /// </summary>
        public void SelectGroupVariable(object val)
        {
            if (event_GroupVariableSelection != null)
                event_GroupVariableSelection(val, new ViewModelEventArgs(this));
        }

        public void OkButton(object val)
        {
            if (event_OkButton != null)
                event_OkButton(val, new ViewModelEventArgs(this));
        }

        public void ByGroupDialog(object val)
        {
            if (event_OpenByGroupDialog != null)
                event_OpenByGroupDialog(val, new ViewModelEventArgs(this));
        }

        /// <summary>
        /// Runs the base wiring first, then keeps the main parameters object and builds the three
        /// commands around the event-raising methods above; calling it again replaces the commands
        /// with new instances.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            this.ParametersObject = pMainParametersObject;
            SelectGroupVariableCommand = new RelayCommand(SelectGroupVariable);
            OkCommand = new RelayCommand(OkButton);
            OpenByGroupDailogCommand = new RelayCommand(ByGroupDialog);
        }
        #endregion

        #region OtherProperties
        /// <summary>
        /// Both a null and a zero-length array read back as null, so callers need only a null
        /// check; the setter stores whatever it is given, including an empty array.
        /// </summary>
        public string[] Groupingvariable
        {
            get
            {
                if (m_Groupingvariable != null && m_Groupingvariable.Length > 0)
                {
                    return m_Groupingvariable;
                }
                else
                {
                    return null;
                }
            }

            set
            {
                m_Groupingvariable = value;
                OnPropertyChanged("Groupingvariable");
            }
        }
        #endregion

        /// <summary>
        /// Keeps UsePreviousVariableSelection out of this class's XML.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }
    }

    /// <summary>
    /// TwoCrossTwoTableSpecification class
    /// </summary>
    public class TwoCrossTwoTableSpecification : NonparametricsSpecifications
    {
        #region private members
        /// <summary>
        /// The four cell values of the table start at 0; each setter stores any int, negatives
        /// included, and notifies only its own property.
        /// </summary>
        int m_iTwoByTwoElement11;
        int m_iTwoByTwoElement12;
        int m_iTwoByTwoElement21;
        int m_iTwoByTwoElement22;
        /// <summary>
        /// This holds a bool, and it starts true.
        /// </summary>
        bool m_bSummary = true;
        #endregion private members

        #region public properties
        public int TwoByTwoElement11
        {
            get { return m_iTwoByTwoElement11; }
            set { m_iTwoByTwoElement11 = value; OnPropertyChanged("TwoByTwoElement11"); }
        }
        public int TwoByTwoElement12
        {
            get { return m_iTwoByTwoElement12; }
            set { m_iTwoByTwoElement12 = value; OnPropertyChanged("TwoByTwoElement12"); }
        }
        public int TwoByTwoElement21
        {
            get { return m_iTwoByTwoElement21; }
            set { m_iTwoByTwoElement21 = value; OnPropertyChanged("TwoByTwoElement21"); }
        }
        public int TwoByTwoElement22
        {
            get { return m_iTwoByTwoElement22; }
            set { m_iTwoByTwoElement22 = value; OnPropertyChanged("TwoByTwoElement22"); }
        }
	public bool Summary
        {
            get { return m_bSummary; }
            set { m_bSummary = value; OnPropertyChanged("Summary"); }
        }

		#region Serialize methods
        /// <summary>
        /// Returns the base field m_VariablesStringForMacro directly, so the internal variable text
        /// is whatever that field holds, with no formatting added here.
        /// </summary>
        override protected string VariablesInternalUse { get { return m_VariablesStringForMacro; } }
		
        /// <summary>
        /// Variables is always written for this class, while the overrides below return false for
        /// the sort, enable, output and grouping-display options inherited from
        /// NonparametricsSpecifications, so those are left out of its XML.
        /// </summary>
        public override bool ShouldSerializeVariables()
        {
            return true;
        }

        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }
        public override bool ShouldSerializeUnSorted()
        {
            return false;
        }
        public override bool ShouldSerializeAscending()
        {
            return false;
        }
        public override bool ShouldSerializeDescending()
        {
            return false;
        }
        public override bool ShouldSerializeEnable()
        {
            return false;
        }
        public override bool ShouldSerializeOutputtoSingleFolder()
        {
            return false;
        }
        public override bool ShouldSerializeLabelOutputs()
        {
            return false;
        }
        public override bool ShouldSerializeOutputAllGroups()
        {
            return false;
        }
        public override bool ShouldSerializeAccumulateTabularResults()
        {
            return false;
        }
        public override bool ShouldSerializeGroupingvariableDisplay()
        {
            return false;
        }

        #endregion Serialize methods
        #endregion public properties
    }
}
