using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using MB = STABasicStatistics.BasicStatisticsIdentifier;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// An entry of the dialog's variable list: a spreadsheet variable, the #Cases pseudo variable
    /// or a group (multiple response, cross table). Axis tree nodes refer to their variable
    /// through it; the model keys its binding maps by it.
    /// </summary>
    public abstract class VariableDescriptor : ViewModel
    {
        /// <summary>The axis the variable was last bound on (set by the model).</summary>
        [XmlIgnore]
        public AxisTreeType m_Axis;

        /// <summary>The macro variable that holds this entry (set by ReportingTableDialog.Macro).</summary>
        [XmlIgnore]
        public string scriptname;

        public virtual string name { get; set; }

        /// <summary>The spreadsheet variable number (groups: the breakdown's pseudo variable).</summary>
        public virtual int number { get; set; }

        /// <summary>Groups are made by the user; spreadsheet variables are not.</summary>
        public virtual bool UserDefined { get { return false; } }

        /// <summary>The image shown beside the variable; none is known here.</summary>
        public virtual string ImageSource { get { return null; } }

        /// <summary>The text label of a code; null where there is none.</summary>
        public virtual string Label(double code)
        {
            return null;
        }

        public virtual StatFilter GetStatFilter()
        {
            return new StatFilter();
        }

        /// <summary>
        /// Which of the breakdown's statistics can be asked of the variable, in which order (the
        /// breakdown's).
        /// </summary>
        public class StatFilter : IComparer<StatGetter>
        {
            public virtual bool filter(StatGetter s)
            {
                return s.ident != MB.scBasStatnameNoStatistic;
            }

            public int Compare(StatGetter x, StatGetter y)
            {
                return x.index.CompareTo(y.index);
            }
        }
    }

    /// <summary>
    /// A spreadsheet variable. Its codes (Codes) are the levels the user listed, in the user's
    /// order; without them the levels are the values found in the data.
    /// </summary>
    public class InputVariableDescriptor : VariableDescriptor, IVariableDescriptor, ISVBSerialization
    {
        private readonly IModel m_model;

        public InputVariableDescriptor()
        {
        }

        /// <param name="measurementType">0 other, 1 categorized string, 2 absolute frequency,
        /// 3 nominal, 4 ordinal, 5 scalar</param>
        public InputVariableDescriptor(string name, int number, int measurementType, IModel model)
        {
            this.name = name;
            this.number = number;
            MeasurementType = measurementType;
            m_model = model;
        }

        public InputVariableDescriptor(int variableindex, string name)
        {
            this.number = variableindex;
            this.name = name;
        }

        public int MeasurementType { get; set; }

        /// <summary>The variable number, as the variable selection dialogs use it.</summary>
        public int variableindex { get { return number; } }

        public global::STATISTICA.VariableType VariableType { get; set; }

        public int amountUniqueCodesInVariable { get; set; }

        public object TappropriateCategoricalCodes { get; set; }

        /// <summary>The levels the user listed; null when none are.</summary>
        [XmlIgnore]
        public CodeList Codes { get; set; }

        /// <summary>The listed codes, or the text labels of the spreadsheet variable.</summary>
        public CodeList GetCodes()
        {
            if (Codes != null)
                return Codes;
            CodeList codes = new CodeList((CodeList)null);
            Array values, labels, descriptions;
            m_model.iss.VariableTextLabels(number, out values, out labels, out descriptions);
            for (int i = 0; values != null && i < values.Length; i++)
            {
                string label = Convert.ToString(labels.GetValue(labels.GetLowerBound(0) + i));
                codes.Codes.Add(new CodesData(Convert.ToDouble(values.GetValue(values.GetLowerBound(0) + i)), label, null, true));
            }
            return codes;
        }

        /// <summary>The listed label of a code, else the spreadsheet's text label.</summary>
        public override string Label(double code)
        {
            CodesData listed = Codes == null ? null : Codes.Codes.FirstOrDefault(c => c.Code == code);
            if (listed != null)
                return listed.CustomTextLabel ?? listed.TextLabel;
            if (m_model == null || double.IsNaN(code))
                return null;
            string label = m_model.iss.get_TextLabel(number, code);
            return string.IsNullOrEmpty(label) ? null : label;
        }

        /// <summary>The position of a code in the user's list, -1 when it is not listed.</summary>
        public int GetCodeIndex(double code)
        {
            if (Codes == null)
                return -1;
            for (int i = 0; i < Codes.Codes.Count; i++)
                if (Codes.Codes[i].Code == code)
                    return i;
            return -1;
        }

        /// <summary>
        /// The recoding the breakdown applies to the variable: codes the user left out become
        /// missing data, and so do codes not listed unless unknown levels are allowed. Null when
        /// nothing is to be recoded.
        /// </summary>
        public DoubleFunc CodeFilter()
        {
            if (Codes == null)
                return null;
            HashSet<double> included = new HashSet<double>(Codes.Codes.Where(c => c.IsInclude).Select(c => c.Code));
            HashSet<double> excluded = new HashSet<double>(Codes.Codes.Where(c => !c.IsInclude).Select(c => c.Code));
            bool allowUnknown = Codes.AllowUnknownLevels;
            if (excluded.Count == 0 && allowUnknown)
                return null;
            return x => double.IsNaN(x) || included.Contains(x) || (allowUnknown && !excluded.Contains(x)) ? x : double.NaN;
        }

        #region IVariableDescriptor
        public bool AllowUnknownLevels
        {
            get { return Codes != null && Codes.AllowUnknownLevels; }
            set
            {
                if (Codes == null)
                    Codes = new CodeList((CodeList)null);
                Codes.AllowUnknownLevels = value;
            }
        }

        public void AddLevel(double code, string label, bool include)
        {
            if (Codes == null)
                Codes = new CodeList((CodeList)null);
            Codes.Codes.Add(new CodesData(code, label, label, include, true));
        }
        #endregion

        #region ISVBSerialization
        public string ObjectName { get { return scriptname; } }

        public void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
            mac.AddLine("Dim {0} As InputVariableDescriptor", ObjectName);
            mac.AddLine("Set {0} = {1}.InputVariable({2})", ObjectName, parentobject, mac.fmtstring(name));
            mac.AddLine("{0}.AllowUnknownLevels = {1}", ObjectName, AllowUnknownLevels);
            foreach (CodesData c in Codes.Codes)
                mac.AddLine("{0}.AddLevel {1}, {2}, {3}", ObjectName, c.Code, mac.fmtstring(c.CustomTextLabel ?? c.TextLabel), c.IsInclude);
        }
        #endregion
    }

    /// <summary>
    /// #Cases, the number of cases, which only the Statistics axis takes. CreateNode(0) names it,
    /// so a macro refers to it as 0.
    /// </summary>
    public class CasesPseudoVariable : VariableDescriptor, ISVBSerialization
    {
        public CasesPseudoVariable()
        {
            name = "#Cases";
        }

        /// <summary>Only the counts of cases can be asked of it.</summary>
        public override StatFilter GetStatFilter()
        {
            return new CasesStatFilter();
        }

        private class CasesStatFilter : StatFilter
        {
            public override bool filter(StatGetter s)
            {
                return s.ident == MB.scBasStatnameValidN || s.ident == MB.scBasStatnamePctValidObs;
            }
        }

        public string ObjectName { get { return "0"; } }

        public void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
        }
    }
}
