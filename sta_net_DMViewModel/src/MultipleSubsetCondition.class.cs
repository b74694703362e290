/*
 * Holds an array of subset selection conditions and converts it to and from a sectioned key=value
 * text block used for macro recording. The Conditions setter accepts any object and converts it to
 * an array through HelperFunctions.ConvertToArray. The MultipleSubsetConditionsArray getter gives
 * each non-null element this object's ParametersObject before returning it, so serialized
 * conditions carry the parent's data. The TextFileString getter writes a header, a size and one
 * section per non-null condition. Its setter reads the same layout line by line with a small state
 * machine built on Compare, ValueOf and IntValueOf, and ModifyXMLForMacroRecording tags the
 * serialized array node with attributes.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Windows.Controls.Primitives;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region MultipleSubsetConditions

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a521-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MultipleSubsetCondition : ViewModelBase, IMultipleSubsetCondition
    {
        #region Properties
        /// <summary>
        /// May hold null entries; every loop over it in this class skips them.
        /// </summary>
        private SubsetSelectionCondition[] m_Conditions = null;

        /// <summary>
        /// Section and key names of the text format; the getter and setter of TextFileString must
        /// use the same spelling for a round trip to work.
        /// </summary>
        private const string SELECTIONCONDITIONS = "SelectionConditions";
        private const string CONDITIONSIZE = "ConditionSize";
        private const string PREFIXCOND = "Cond";
        private const string IGNORE = "Ignore";
        private const string TYPE = "Type";
        private const string CONDITION = "Condition";
        private const string CASENUMBER = "Case Number";
        private const string B64 = "B64";

        [XmlIgnore()]
        public object Conditions
        {
            get { return m_Conditions; }
            set { m_Conditions = HelperFunctions.ConvertToArray<SubsetSelectionCondition>(value); }
        }

        public SubsetSelectionCondition[] MultipleSubsetConditionsArray
        {
            get
            {
                //Need to ensure when the SubsetSelectionCondition object is serialized that is has the associated data from the parent
                if (m_Conditions != null)
                {
                    foreach (SubsetSelectionCondition Condition in m_Conditions)
                    {
                        if (Condition != null)
                            Condition.ParametersObject = this.ParametersObject;
                    }
                }
                return m_Conditions;
            }
            set
            {
                m_Conditions = value;
            }
        }
        #endregion

        #region String Parsing for TextFileString

        private bool Compare(string constval, string s)
        {
            try
            {
                // Prefix match on the trimmed line, so "Type=3" matches "Type"; a line shorter
                // than constval makes Substring throw, which is caught and reported as false.
                return s != null && constval.Equals(s.Trim(new char[] { ' ', '\r', '\n' }).Substring(0, constval.Length));
            }
            catch
            {
            }
            return false;
        }

        private string ValueOf(string s)
        {
            if (s != null)
            {
                s = s.Trim(new char[] { ' ', '\r', '\n' });
                // Returns the text after the first '=', e.g. "Type=2" gives "2"; with no '='
                // IndexOf is -1, so the whole trimmed line is returned.
                return s.Substring(  s.IndexOf('=') + 1);
            }
            return null;
        }

        private int IntValueOf(string s)
        {
            string strvalue = ValueOf(s);
            int retval = -1;
            // A non-integer value throws InvalidCastException, which the TextFileString setter
            // catches to abandon the whole parse.
            if (!Int32.TryParse(strvalue, out retval))
            {
                throw new InvalidCastException();
            }
            return retval;
        }
        #endregion


        #region Macro Recording
        /// <summary>
        /// Per instructions Provides the Text File Strings format for use in the 
        /// </summary>
        [XmlIgnore()]
        public string TextFileString
        {
            get
            {
                if (m_Conditions == null)
                    return "";

                // For one condition of a string type the result looks like
                // "[SelectionConditions]\n[ConditionSize]=1\n[SelectionConditions\Cond0]\nType=...\nCondition=...\n".
                string retstr = string.Format("[{0}]\n", SELECTIONCONDITIONS); // This is for blocks of options

                // Variables that need to be provided in macro are Size, CaseNumbers, and condition.
                #region Total Size
                retstr += string.Format("[{0}]={1}\n", CONDITIONSIZE, MultipleSubsetConditionsArray.Length);  // This is the total size
                #endregion

                // Counts null entries too, so section numbers match array positions and a null
                // entry leaves a gap in the numbering.
                int i = 0;

                foreach (SubsetSelectionCondition cond in MultipleSubsetConditionsArray)
                {
                    if (cond != null)
                    {
                        retstr += string.Format("[{0}\\{1}{2}]\n", SELECTIONCONDITIONS, PREFIXCOND, i);
                        // int.MinValue marks Ignore and B64 as unset, and unset keys are left out
                        // of the text.
                        if (cond.Ignore != int.MinValue)
                            retstr += string.Format("{0}={1}\n", IGNORE, cond.Ignore);
                        retstr += string.Format("{0}={1}\n", TYPE, (int)cond.Type);
                        if (cond.B64 != int.MinValue)
                            retstr += string.Format("{0}={1}\n", B64, cond.B64);

                        // String and expression types record Condition; case-number types record
                        // Case Number; any other type records neither.
                        if (cond.Type == TypeOfSubset.TOS_String || cond.Type == TypeOfSubset.TOS_Expression)
                            retstr += string.Format("{0}={1}\n", CONDITION, cond.Condition);
                        else
                            if (cond.Type == TypeOfSubset.TOS_CasString || cond.Type == TypeOfSubset.TOS_CasExpression)
                            retstr += string.Format("{0}={1}\n", CASENUMBER, cond.CaseNumber);
                    }
                    i++;
                }
                return retstr;
            }
            set
            {
                #region Initialization
                if (value == null)
                {
                    Conditions = null;
                    return;
                }

                // Lines are split on '\n' only; a trailing '\r' is removed later by the trimming
                // in Compare and ValueOf.
                string[] text = value.Split('\n');

                if (text == null || text.Length == 0)
                {
                    Conditions = null;
                    return;
                }

                List<SubsetSelectionCondition> theconds = new List<SubsetSelectionCondition>();
                // 1 means the header has been seen, 2 means a condition section is open; bit tests
                // let later branches check each phase.
                int state = 0;
                int i = 0,
                   size = 0;
                #endregion

                // An InvalidCastException from IntValueOf leaves Conditions as it was before the
                // call.
                try
                {
                    foreach (string item in text)
                    {
                        #region Handle START
                        if (Compare(string.Format("[{0}]", SELECTIONCONDITIONS), item))
                        {
                            state = 1;
                            continue;
                        }
                        #endregion
                        #region Get Size and Setup Conditions
                        else if (Compare(CONDITIONSIZE, item) && (state & 1) == 1)
                        {
                            // Besides reading the size, this appends one condition to the list.
                            size = IntValueOf(item);
                            theconds.Add(new SubsetSelectionCondition());
                            continue;
                        }
                        #endregion
                        #region Setup provided condition
                        else if (item != null && item.Contains(string.Format("[{0}\\{1}", SELECTIONCONDITIONS, PREFIXCOND)))
                        {
                            // "[SelectionConditions\Cond3]" becomes "3"; a section number that
                            // does not parse ends the setter without assigning Conditions.
                            if (!Int32.TryParse(item.Replace(string.Format("[{0}\\{1}", SELECTIONCONDITIONS, PREFIXCOND), "").Replace("]", ""), out i))
                                return;

                            if (theconds == null)
                                return;
                            // Each section header appends one condition, but the key lines that
                            // follow write to theconds[i], the list position given by the section
                            // number.
                            theconds.Add(new SubsetSelectionCondition());
                            state = 2;
                            continue;
                        }
                        #endregion
                        #region Get Variables
                        else if ((state & 2) == 2)
                        {
                            int index = i;

                            // An index outside the collected list stops parsing and keeps the
                            // previous Conditions.
                            if (index < 0 || theconds == null || theconds.Count <= index)
                                return;

                            // Once a size is known, sections numbered at or beyond it end the
                            // loop, and the conditions collected so far are still assigned below.
                            if (size > 0 && index >= size)
                                break;

                            SubsetSelectionCondition cond = theconds[index];
                            if (Compare(IGNORE, item))
                                cond.Ignore = IntValueOf(item);
                            else
                                if (Compare(TYPE, item))
                                cond.Type = (TypeOfSubset)IntValueOf(item);
                            else
                                if (Compare(CONDITION, item))
                            {
                                string str = this.ValueOf(item);

                                // Special case of blank string
                                if (str != null && str.EndsWith("\"\""))
                                {
                                    // A value ending in two quotes loses all quotes at both ends
                                    // and gets one appended, so "" becomes a single quote
                                    // character.
                                    str = str.Trim(new char[] { '"' }) + '"';
                                }
                                
                                cond.Condition = str;
                                // Condition and CaseNumber exclude each other; setting one clears
                                // the other.
                                cond.CaseNumber = null;
                            }
                            else
                                if (Compare(CASENUMBER, item))
                            {
                                string str = this.ValueOf(item);
                                if (str != null)
                                {
                                    // Surrounding quotes are stripped from case numbers.
                                    str = str.Trim(new char[] { '"' });
                                }
                                cond.CaseNumber = str;
                                cond.Condition = null;
                            }
                            else
                                    if (Compare(B64, item))
                            {
                                cond.B64 = this.IntValueOf(item);
                            }
                        }
                        #endregion
                    }
                    // This makes sure that we have valid entries in the option list (not blank).
					foreach (var cond in theconds) 
					{
						// A condition without an Ignore entry keeps no condition text or case
						// number.
						if (cond.Ignore == int.MinValue) 
						{
							cond.Condition = null;
							cond.CaseNumber = null;
						}
					}
					

					
					// No parsed conditions means Conditions is set to null rather than to an empty
					// array.
					if (theconds.Count > 0)
                        Conditions = theconds.ToArray();
                    else
                        Conditions = null;

                }
                catch (InvalidCastException)
                {

                }
            }
        }
        #endregion

        public void ModifyXMLForMacroRecording(ref string xml, string pathtoobject)
        {
            // Nothing is added when there are no conditions.
            if (Conditions == null || MultipleSubsetConditionsArray.Length == 0)
                return;

            Dictionary<string, string> namevalue = new Dictionary<string, string>();
            namevalue.Add(XMLSerializationDefinitions.xml_array_type_key, XMLSerializationDefinitions.xml_array_type_value_1);
            namevalue.Add(XMLSerializationDefinitions.xml_node_typeofclassforobject, "SubsetSelectionCondition");
            namevalue.Add(XMLSerializationDefinitions.xml_node_createnewobject, "true");
            namevalue.Add(XMLSerializationDefinitions.xml_node_macro_name_key, "Conditions");
            // The count is the full array length, null entries included.
            namevalue.Add(XMLSerializationDefinitions.xml_array_itemcount_key, MultipleSubsetConditionsArray.Length.ToString());

            // The attributes are appended to every node matching the path, and the rewritten
            // document is returned through the ref parameter.
            xml = AddAttributeToNode(xml, pathtoobject + "/MultipleSubsetConditionsArray", namevalue);
        }
    }
    #endregion
}
