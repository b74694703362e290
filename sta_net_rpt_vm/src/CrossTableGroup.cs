using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// A frequency (cross) table group: variables whose values are counted side by side. It comes
    /// as a pair of list entries: the levels entry (None: it binds the variables, and its levels
    /// are their values) and the variables entry (Variables: its levels are the variables
    /// themselves), which VariablesNode gives.
    /// </summary>
    public class CrossTableGroup : VariableDescriptor, ICrossTableGroup, ISVBSerialization
    {
        public enum FrequencyVariableType
        {
            None = 0,
            // the name the layout uses for the levels entry
            odv = None,
            Variables = 1
        }

        private IEnumerable<InputVariableDescriptor> m_FirstGroupVariables = new List<InputVariableDescriptor>();
        private CrossTableGroup m_partner;

        public CrossTableGroup(ReportingTableDialog dialog)
        {
            VMobject = dialog;
        }

        /// <summary>The other entry of the pair of source.</summary>
        public CrossTableGroup(CrossTableGroup source)
            : this(source.VMobject)
        {
            CustomName = source.CustomName;
            m_FirstGroupVariables = source.FirstGroupVariables;
            m_partner = source;
            source.m_partner = this;
        }

        public ReportingTableDialog VMobject { get; private set; }

        public bool RestoreWindowState { get; set; }

        public FrequencyVariableType FlagFrequencyVariableType { get; set; }

        public IEnumerable<InputVariableDescriptor> FirstGroupVariables
        {
            get { return m_FirstGroupVariables; }
            set { m_FirstGroupVariables = value; OnPropertyChanged("FirstGroupVariables"); OnPropertyChanged("DisplayName"); }
        }

        public string CustomName { get; set; }

        /// <summary>The name given, else the variables' names.</summary>
        public string DisplayName
        {
            get { return CustomName ?? string.Join(", ", FirstGroupVariables.Select(v => v.name)); }
            set { CustomName = string.IsNullOrEmpty(value) ? null : value; OnPropertyChanged("DisplayName"); }
        }

        public override string name
        {
            get { return DisplayName; }
            set { DisplayName = value; }
        }

        public override bool UserDefined { get { return true; } }

        public RelayCommand OkCommand { get; private set; }
        public RelayCommand CancelCommand { get; private set; }
        public RelayCommand VariableSelectionCommand { get; private set; }

        /// <summary>The frequency table window's commands, handled by the model.</summary>
        public void WireCommands(IModel model)
        {
            WireCommands(p => { object[] a = p as object[]; if (a != null && a.Length == 2) model.EventHandlerCall(a[0], a[1] as EventArgs); });
        }

        /// <summary>The commands, routed through the dialog (ReportingTableDialog.Execute).</summary>
        public void WireCommands(ReportingTableDialog dialog)
        {
            WireCommands(dialog.Execute);
        }

        private void WireCommands(Action<object> execute)
        {
            OkCommand = new RelayCommand(execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.FTOk, Parameters = this }));
            CancelCommand = new RelayCommand(execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.FTCancel, Parameters = VMobject }));
            VariableSelectionCommand = new RelayCommand(execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.FTVariableSelection, Parameters = this }));
        }

        #region ICrossTableGroup
        public void AddVar(object VarIdent)
        {
            InputVariableDescriptor v = VMobject.FindVar(VarIdent);
            if (v == null)
                throw new System.Runtime.InteropServices.COMException(Support.ErrorMessages.ERR_VARIABLE_NOT_FOUND);
            FirstGroupVariables = FirstGroupVariables.Concat(new[] { v }).ToList();
            if (m_partner != null)
                m_partner.FirstGroupVariables = FirstGroupVariables;
        }

        public bool IsLevelsNode { get { return FlagFrequencyVariableType == FrequencyVariableType.None; } }

        /// <summary>The variables entry of the pair; made and listed on first use.</summary>
        public CrossTableGroup VariablesNode()
        {
            if (!IsLevelsNode)
                return this;
            if (m_partner == null)
            {
                new CrossTableGroup(this) { FlagFrequencyVariableType = FrequencyVariableType.Variables };
                VMobject.UpdateVariableListCollection(m_partner);
            }
            return m_partner;
        }
        #endregion

        #region ISVBSerialization
        public string ObjectName { get { return scriptname; } }

        /// <summary>The levels entry makes the group; the variables entry takes it from there.</summary>
        public void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
            mac.AddLine("Dim {0} As CrossTableGroup", ObjectName);
            if (!IsLevelsNode && m_partner != null && m_partner.ObjectName != null)
            {
                mac.AddLine("Set {0} = {1}.VariablesNode()", ObjectName, m_partner.ObjectName);
                return;
            }
            mac.AddLine("Set {0} = {1}.CreateCrossTableGroup({2})", ObjectName, parentobject, mac.fmtstring(CustomName));
            foreach (InputVariableDescriptor v in FirstGroupVariables)
                mac.AddLine("{0}.AddVar {1}", ObjectName, mac.fmtstring(v.name));
            if (!IsLevelsNode)
                mac.AddLine("Set {0} = {0}.VariablesNode()", ObjectName);
        }
        #endregion
    }
}
