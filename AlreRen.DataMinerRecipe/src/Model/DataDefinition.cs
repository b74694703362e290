/*
 * Holds the variable definitions of a data step and answers queries over them by role and type.
 * Variables live in a sorted collection, and each entry wraps a VariableData under a key built
 * from its name and number. VariableList is the one filter behind the name arrays, the typed list
 * properties, SelectedPredictors and the display strings, so every result follows the comparer's
 * sort order. The Variables and DataTransformationFunction setters call MarkNew, while the bundle,
 * label and data-file setters do not. A separate check flags non-categorical variables whose
 * variance is at or below 1e-10.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerRecipe.Core;
using Enums = AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
    [ComVisible(false)]
    public class DataDefinition : StepModelBase
    {
        /// <summary>
        /// Created at construction so DataFileName can be read at once; the DataFile setter can
        /// still replace it with null, which IdDataFileDefined checks for.
        /// </summary>
        private InputDataFileAccess m_DataFileAccess = new InputDataFileAccess();
        private string m_DataTransformation = null;
        /// <summary>
        /// Each entry's Value is an ObjectWithKey whose key is a VariableDataKey and whose Value is
        /// the VariableData; every loop below unwraps it in that order.
        /// </summary>
        private SortedListDictionary m_Variables = null;
        private KeyValueCustomCollection m_VariableBundles = null;
        private ArrayList m_LabelVariables = null;

        public DataDefinition()
        {
            // VariableDataComparer fixes the order of every list and array this class returns.
            m_Variables = new SortedListDictionary(new VariableDataComparer());
        }

        //RunAndValidate
        internal override void RunAndValidate(ref string messageID)
        {
            // Unlike the sibling steps, this one does not set IsValidated before deferring to the
            // base check.
            base.RunAndValidate(ref messageID);
        }

        /// <summary>
        /// Returns the VariableData objects whose role and type both match, with Any acting as a
        /// wildcard for either; for example Input with Any yields every input variable, continuous
        /// or categorical. Returns null only when the collection itself is null, and an empty list
        /// when nothing matches.
        /// </summary>
        internal ArrayList VariableList(Enums.RoleOfVariable role, Enums.TypeOfVariable type)
        {
            if (m_Variables == null)
                return null;
            ArrayList result = new ArrayList();
            foreach (DictionaryEntry entry in m_Variables)
            {
                VariableData data = (VariableData)((ObjectWithKey)entry.Value).Value;
                if ((data.Role == role || role == Enums.RoleOfVariable.Any)
                    && (data.VariableType == type || type == Enums.TypeOfVariable.Any))
                    result.Add(data);
            }
            return result;
        }

        /// <summary>
        /// Maps VariableList to names in the same order, passing its null through; no match gives a
        /// zero-length array.
        /// </summary>
        internal string[] VariableNames(Enums.RoleOfVariable role, Enums.TypeOfVariable type)
        {
            ArrayList variables = VariableList(role, type);
            if (variables == null)
                return null;
            string[] names = new string[variables.Count];
            int i = 0;
            foreach (object o in variables)
            {
                names[i] = ((VariableData)o).VariableName;
                i++;
            }
            return names;
        }

        //splits the given variables into continuous/categorical outputs and continuous/categorical inputs
        internal void SplitVariablesAccordingToCategory(ref ArrayList list, ref ArrayList returnlist)
        {
            // list holds the names of variables to keep; returnlist is cleared or created, and
            // always ends with exactly four string arrays in the order continuous outputs,
            // categorical outputs, continuous inputs, categorical inputs.
            if (returnlist == null)
                returnlist = new ArrayList();
            else
                returnlist.Clear();

            // Each group stays null until its first member, which lets ToStringArray tell an empty
            // group apart.
            ArrayList continuousOutputs = null;
            ArrayList categoricalOutputs = null;
            ArrayList continuousInputs = null;
            ArrayList categoricalInputs = null;

            foreach (DictionaryEntry entry in m_Variables)
            {
                ObjectWithKey item = (ObjectWithKey)entry.Value;
                VariableData data = (VariableData)item.Value;
                // Only variables named in list are grouped; roles other than Output and Input, and
                // types other than Continuous and Categorical, are dropped.
                if (!list.Contains(data.VariableName))
                    continue;
                if (data.Role == Enums.RoleOfVariable.Output)
                {
                    // The stored key is added rather than the name, and its ToString text is what
                    // lands in the arrays.
                    if (data.VariableType == Enums.TypeOfVariable.Continuous)
                        AddToList(ref continuousOutputs, item.key);
                    else if (data.VariableType == Enums.TypeOfVariable.Categorical)
                        AddToList(ref categoricalOutputs, item.key);
                }
                else if (data.Role == Enums.RoleOfVariable.Input)
                {
                    if (data.VariableType == Enums.TypeOfVariable.Continuous)
                        AddToList(ref continuousInputs, item.key);
                    else if (data.VariableType == Enums.TypeOfVariable.Categorical)
                        AddToList(ref categoricalInputs, item.key);
                }
            }

            // An empty group becomes a one-element array holding null, not an empty array; e.g.
            // with two continuous outputs and nothing else the result is [k1, k2], [null], [null],
            // [null].
            returnlist.Add(ToStringArray(continuousOutputs));
            returnlist.Add(ToStringArray(categoricalOutputs));
            returnlist.Add(ToStringArray(continuousInputs));
            returnlist.Add(ToStringArray(categoricalInputs));
        }

        /// <summary>
        /// Creates the list on first use through the ref parameter, so a caller's null local
        /// becomes a real list.
        /// </summary>
        private static void AddToList(ref ArrayList list, object value)
        {
            if (list == null)
                list = new ArrayList();
            list.Add(value);
        }

        private static string[] ToStringArray(ArrayList list)
        {
            if (list == null)
                return new string[1];
            string[] result = new string[list.Count];
            int i = 0;
            foreach (object o in list)
            {
                result[i] = o.ToString();
                i++;
            }
            return result;
        }

        internal void AddVariable(VariableData vdata)
        {
            // The key pairs name and number, which the comparer sorts on.
            ObjectWithKey item = new ObjectWithKey(new VariableDataKey(vdata.VariableName, vdata.VariableNumber), vdata);
            MarkNew();
            m_Variables.Add(item);
        }

        /// <summary>
        /// Linear search for an exact, case-sensitive name on the key; the first match in sort
        /// order is returned through vd, and vd is set to null when none matches.
        /// </summary>
        internal void VariableDataFor(string variablename, ref VariableData vd)
        {
            foreach (DictionaryEntry entry in Variables)
            {
                ObjectWithKey item = (ObjectWithKey)entry.Value;
                if (((VariableDataKey)item.key).m_VariableName.Equals(variablename))
                {
                    vd = (VariableData)item.Value;
                    return;
                }
            }
            vd = null;
        }

        /// <summary>
        /// Returns whether any variable was flagged and lists the flagged names in varList, each
        /// followed by a newline (e.g. "A\nB\n"); varList is reset first, so no hits leave it
        /// empty.
        /// </summary>
        internal bool IsAnyVariableWithZeroVariance(ref string varList)
        {
            varList = "";
            bool found = false;
            foreach (DictionaryEntry entry in Variables)
            {
                ObjectWithKey item = (ObjectWithKey)entry.Value;
                VariableData data = (VariableData)item.Value;
                // Categorical variables, variables without summary statistics and those with a NaN
                // standard deviation are skipped; the rest are flagged when variance is at most
                // ZeroVarianceCriterionValue.
                if (data.VariableType != Enums.TypeOfVariable.Categorical
                    && data.SummaryStatisticsAllCases != null
                    && !double.IsNaN(data.SummaryStatisticsAllCases.StdDev)
                    && data.SummaryStatisticsAllCases.Variance <= ZeroVarianceCriterionValue)
                {
                    found = true;
                    varList = varList + ((VariableDataKey)item.key).m_VariableName + "\n";
                }
            }
            return found;
        }

        [XmlIgnoreAttribute]
        public string DataFileName
        {
            get { return m_DataFileAccess.OriginalDataFile; }
        }

        public string DataTransformationFunction
        {
            get { return m_DataTransformation; }
            set
            {
                // Marks the step new even when the value is unchanged.
                MarkNew();
                m_DataTransformation = value;
            }
        }

        public string VariablesToDisplay
        {
            // Built from all variable names in sort order.
            get { return CommonFunctions.displayValueForArray(VariableNameStringList); }
        }

        public string LabelsToDisplay
        {
            get { return CommonFunctions.displayValueForArray(m_LabelVariables); }
        }

        [XmlIgnoreAttribute]
        public ArrayList VariableNameList
        {
            get { return VariableList(Enums.RoleOfVariable.Any, Enums.TypeOfVariable.Any); }
        }

        [XmlIgnoreAttribute]
        public ArrayList VariableNameStringList
        {
            get
            {
                // Copies the name array into an ArrayList for the display helper.
                string[] names = VariableNames(Enums.RoleOfVariable.Any, Enums.TypeOfVariable.Any);
                ArrayList result = new ArrayList();
                foreach (object name in names)
                    result.Add(name);
                return result;
            }
        }

        public SortedListDictionary Variables
        {
            get { return m_Variables; }
            set
            {
                // A null collection makes VariableList and VariableNames return null.
                MarkNew();
                m_Variables = value;
            }
        }

        [XmlIgnoreAttribute]
        public ArrayList CategoricalDependentVariables
        {
            get { return VariableList(Enums.RoleOfVariable.Output, Enums.TypeOfVariable.Categorical); }
        }

        [XmlIgnoreAttribute]
        public ArrayList ContinuousDependentVariables
        {
            get { return VariableList(Enums.RoleOfVariable.Output, Enums.TypeOfVariable.Continuous); }
        }

        [XmlIgnoreAttribute]
        public ArrayList ContinuousVariables
        {
            get { return VariableList(Enums.RoleOfVariable.Input, Enums.TypeOfVariable.Continuous); }
        }

        [XmlIgnoreAttribute]
        public ArrayList CategoricalVariables
        {
            get { return VariableList(Enums.RoleOfVariable.Input, Enums.TypeOfVariable.Categorical); }
        }

        [XmlIgnoreAttribute]
        public string[] CategoricalDependentVariablesName
        {
            get { return VariableNames(Enums.RoleOfVariable.Output, Enums.TypeOfVariable.Categorical); }
        }

        [XmlIgnoreAttribute]
        public string[] ContinuousDependentVariablesName
        {
            get { return VariableNames(Enums.RoleOfVariable.Output, Enums.TypeOfVariable.Continuous); }
        }

        [XmlIgnoreAttribute]
        public string[] ContinuousVariablesName
        {
            get { return VariableNames(Enums.RoleOfVariable.Input, Enums.TypeOfVariable.Continuous); }
        }

        [XmlIgnoreAttribute]
        public string[] CategoricalVariablesName
        {
            get { return VariableNames(Enums.RoleOfVariable.Input, Enums.TypeOfVariable.Categorical); }
        }

        [XmlIgnoreAttribute]
        public string[] VariablesNamesSelected
        {
            get { return VariableNames(Enums.RoleOfVariable.Any, Enums.TypeOfVariable.Any); }
        }

        public KeyValueCustomCollection VariableBundles
        {
            get { return m_VariableBundles; }
            set { m_VariableBundles = value; }
        }

        public ArrayList LabelVariables
        {
            get { return m_LabelVariables; }
            set { m_LabelVariables = value; }
        }

        public InputDataFileAccess DataFile
        {
            get { return m_DataFileAccess; }
            set { m_DataFileAccess = value; }
        }

        [XmlIgnoreAttribute]
        public string[] ValidationSampleVariableName
        {
            // Only categorical variables in the ValidationSample role are returned.
            get { return VariableNames(Enums.RoleOfVariable.ValidationSample, Enums.TypeOfVariable.Categorical); }
        }

        [XmlIgnoreAttribute]
        internal bool IdDataFileDefined
        {
            get
            {
                // Requires both a DataFile object and a current data file on it; the object cast
                // makes the null test a reference comparison.
                if (DataFile != null && (object)DataFile.CurrentDataFile != null)
                    return true;
                return false;
            }
        }

        public override ArrayList SelectedPredictors
        {
            // Predictors are all Input variables of any type, in sort order.
            get { return VariableList(Enums.RoleOfVariable.Input, Enums.TypeOfVariable.Any); }
        }

        [XmlIgnoreAttribute]
        private double ZeroVarianceCriterionValue
        {
            // Variance threshold used by IsAnyVariableWithZeroVariance.
            get { return 1e-10; }
        }
    }
}
