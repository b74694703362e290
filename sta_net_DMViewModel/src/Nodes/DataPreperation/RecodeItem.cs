/*
 * Holds one row of a recode definition list: whether to create a new variable, the new or existing
 * variable name, and the recode condition text. The row does no editing itself; each of its
 * commands, including the inherited add and delete, passes the row and the command parameter to
 * the owning Recode view model's Action with a RecodeRowAction value. WireCommands must run before
 * any command is used, because it sets the owner and creates the commands.
 * IsRecodeDefinitionComplete checks the row's fields and returns the first missing field as a
 * message.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// Row of the recode definition list.
    /// </summary>
    [GuidAttribute("c9e2a115-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RecodeItem : AlreRen.STATISTICA.NET.Include.ViewModel.ListViewItemWithAddDelete, IRecodeItem
    {
        private bool m_CreateNewVariable = false;
        public bool CreateNewVariable
        {
            get
            {
                return m_CreateNewVariable;
            }
            set
            {
                m_CreateNewVariable = value;
                OnPropertyChanged("CreateNewVariable");
            }
        }

        private string m_NewVariableName = null;
        public string NewVariableName
        {
            get
            {
                return m_NewVariableName;
            }
            set
            {
                m_NewVariableName = value;
                OnPropertyChanged("NewVariableName");
            }
        }

        private string m_VariableName = null;

        /// <summary>
        /// Setting the name also sets VariableNameDisplay, so the displayed text is reset to the
        /// raw name on every assignment. The change notification comes from VariableNameDisplay;
        /// this property raises none of its own.
        /// </summary>
        public string VariableName
        {
            get
            {
                return m_VariableName;
            }
            set
            {
                m_VariableName = value;
                VariableNameDisplay = value;
            }
        }

        private string m_sVariableNameDisplay = null;

        [XmlIgnore]
        public string VariableNameDisplay
        {
            get
            {
                return m_sVariableNameDisplay;
            }
            set
            {
                m_sVariableNameDisplay = value;
                OnPropertyChanged("VariableNameDisplay");
            }
        }

        private string m_RecodeCondition = null;
        public string RecodeConditions
        {
            get
            {
                return m_RecodeCondition;
            }
            set
            {
                m_RecodeCondition = value;
            }
        }

        /// <summary>
        /// Owning view model, assigned only in WireCommands; every command handler below
        /// dereferences it.
        /// </summary>
        private Recode m_RecodeObject;

        [XmlIgnore]
        public RelayCommand SelectVariableCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand DefineRecodeConditionCommand { get; private set; }

        /// <summary>
        /// Leaves m_RecodeObject, SelectVariableCommand and DefineRecodeConditionCommand null until
        /// WireCommands is called.
        /// </summary>
        public RecodeItem()
            : base()
        {
        }

        public RecodeItem(Recode viewmodel)
            : base()
        {
            WireCommands(viewmodel);
        }

        /// <summary>
        /// The owner is stored before the commands are created, so a command can never run without
        /// an owner. Calling this again replaces both the owner and the command instances.
        /// </summary>
        public void WireCommands(Recode viewmodel)
        {
            m_RecodeObject = viewmodel;
            base.WireCommands();
            SelectVariableCommand = new RelayCommand(SelectVariable);
            DefineRecodeConditionCommand = new RelayCommand(DefineRecodeCondition);
        }

        /// <summary>
        /// The add row always counts as complete. A new-variable row needs only a non-blank
        /// NewVariableName and skips the condition check. An existing-variable row is checked for
        /// its name first, then its condition. For example, with CreateNewVariable false,
        /// VariableName "V1" and RecodeConditions "  ", the trimmed condition is empty, so the
        /// method returns false with the no-condition message.
        /// </summary>
        public bool IsRecodeDefinitionComplete(out string errormessage)
        {
            errormessage = null;
            bool IsDefined = true;

            if (!IsAddRow)
            {
                if (CreateNewVariable)
                {
                    if (NewVariableName == null || NewVariableName.Trim().Length <= 0)
                    {
                        errormessage = Resource.ERROR_RECODE_ADVANCEDRECODE_SAMPLINGVARIABLENOTDEFINED;
                        IsDefined = false;
                    }
                }
                else
                {
                    if (VariableName == null || VariableName.Trim().Length <= 0)
                    {
                        // not defined
                        errormessage = Resource.ERROR_RECODE_ADVANCEDRECODE_SAMPLINGVARIABLENOTSELECTED;
                        IsDefined = false;
                    }
                    else if (RecodeConditions == null || RecodeConditions.Trim().Length <= 0)
                    {
                        // not defined
                        errormessage = Resource.ERROR_RECODE_ADVANCEDRECODE_NORECODECONDITIONDEFINED;
                        IsDefined = false;
                    }
                }
            }

            return IsDefined;
        }

        /// <summary>
        /// Both handlers forward the row itself and the raw command parameter, so the owner decides
        /// what the action does to this row.
        /// </summary>
        private void SelectVariable(Object val)
        {
            m_RecodeObject.Action(RecodeRowAction.SelectVariable, this, val);
        }

        private void DefineRecodeCondition(Object val)
        {
            m_RecodeObject.Action(RecodeRowAction.DefineRecodeCondition, this, val);
        }

        /// <summary>
        /// Overrides the base add and delete handlers so the owning Recode view model receives
        /// these requests with this row.
        /// </summary>
        protected override void DeleteRow(Object val)
        {
            m_RecodeObject.Action(RecodeRowAction.DeleteRow, this, val);
        }

        protected override void AddRow(Object val)
        {
            m_RecodeObject.Action(RecodeRowAction.AddRow, this, val);
        }

    }
}
