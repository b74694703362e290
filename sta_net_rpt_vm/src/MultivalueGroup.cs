using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// A multiple response group: variables that together hold one response each (Response), or
    /// multiple dichotomies counted where they hold the dichotomy code (Dichotomy). The breakdown
    /// treats it as one pseudo variable, whose number it gives (m_pseudoVarNo).
    /// </summary>
    public class MultivalueGroup : VariableDescriptor, IMultiValueGroup, ISVBSerialization
    {
        private IEnumerable<InputVariableDescriptor> m_GroupVariables = new List<InputVariableDescriptor>();
        private int m_MultipleDichotomyCode;

        /// <summary>The breakdown's pseudo variable number for the group.</summary>
        public int m_pseudoVarNo;

        public MultivalueGroup(ReportingTableDialog dialog)
        {
            VMobject = dialog;
            Response = true;
        }

        public ReportingTableDialog VMobject { get; private set; }

        /// <summary>Opened to edit an entry already in the list.</summary>
        public bool OpenthroughView { get; set; }

        public bool RestoreWindowState { get; set; }

        public IEnumerable<InputVariableDescriptor> GroupVariables
        {
            get { return m_GroupVariables; }
            set { m_GroupVariables = value; OnPropertyChanged("GroupVariables"); OnPropertyChanged("DisplayName"); }
        }

        public string CustomName { get; set; }

        public string DisplayName
        {
            get { return CustomName ?? string.Join(", ", GroupVariables.Select(v => v.name)); }
            set { CustomName = string.IsNullOrEmpty(value) ? null : value; OnPropertyChanged("DisplayName"); }
        }

        public override string name
        {
            get { return DisplayName; }
            set { DisplayName = value; }
        }

        public override int number
        {
            get { return m_pseudoVarNo; }
            set { m_pseudoVarNo = value; }
        }

        public override bool UserDefined { get { return true; } }

        /// <summary>Multiple responses: each variable holds one of the responses.</summary>
        public bool Response { get; set; }

        /// <summary>Multiple dichotomies: a variable counts where it holds MultipleDichotomyCode.</summary>
        public bool Dichotomy { get; set; }

        public bool UniqueResponses { get; set; }

        public int MultipleDichotomyCode
        {
            get { return m_MultipleDichotomyCode; }
            set { m_MultipleDichotomyCode = value; OnPropertyChanged("MultipleDichotomyCode"); OnPropertyChanged("MultipleDichotomyCodeTextLabel"); }
        }

        /// <summary>The label of the dichotomy code in the first variable; empty before a code is chosen.</summary>
        public string MultipleDichotomyCodeTextLabel
        {
            get { return !Dichotomy || !GroupVariables.Any() ? "" : GroupVariables.First().Label(MultipleDichotomyCode) ?? MultipleDichotomyCode.ToString(); }
        }

        /// <summary>Setting a code makes the group one of multiple dichotomies.</summary>
        public object DichotomyLevel
        {
            get { return Dichotomy ? (object)MultipleDichotomyCode : null; }
            set
            {
                Dichotomy = value != null;
                Response = !Dichotomy;
                if (value != null)
                    MultipleDichotomyCode = Convert.ToInt32(value);
            }
        }

        public RelayCommand OkCommand { get; private set; }
        public RelayCommand CancelCommand { get; private set; }
        public RelayCommand VariableSelectionCommand { get; private set; }
        public RelayCommand CodeSelectionCommand { get; private set; }

        /// <summary>The multiple response window's commands, handled by the model.</summary>
        public void WireCommands(IModel model)
        {
            Action<object> execute = p => { object[] a = p as object[]; if (a != null && a.Length == 2) model.EventHandlerCall(a[0], a[1] as EventArgs); };
            OkCommand = new RelayCommand(execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.MROk, Parameters = this }));
            CancelCommand = new RelayCommand(execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.MRCancel, Parameters = VMobject }));
            VariableSelectionCommand = new RelayCommand(execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.MRVariableSelection, Parameters = this }));
            CodeSelectionCommand = new RelayCommand(execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.MultiDichCodeSelection, Parameters = this }));
        }

        public void AddVar(object VarIdent)
        {
            InputVariableDescriptor v = VMobject.FindVar(VarIdent);
            if (v == null)
                throw new System.Runtime.InteropServices.COMException(Support.ErrorMessages.ERR_VARIABLE_NOT_FOUND);
            GroupVariables = GroupVariables.Concat(new[] { v }).ToList();
        }

        #region ISVBSerialization
        public string ObjectName { get { return scriptname; } }

        public void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
            mac.AddLine("Dim {0} As MultivalueGroup", ObjectName);
            mac.AddLine("Set {0} = {1}.CreateMultiValueGroup({2})", ObjectName, parentobject, mac.fmtstring(CustomName));
            foreach (InputVariableDescriptor v in GroupVariables)
                mac.AddLine("{0}.AddVar {1}", ObjectName, mac.fmtstring(v.name));
            if (Dichotomy)
                mac.AddLine("{0}.DichotomyLevel = {1}", ObjectName, MultipleDichotomyCode);
            mac.AddLine("{0}.UniqueResponses = {1}", ObjectName, UniqueResponses);
        }
        #endregion
    }
}
