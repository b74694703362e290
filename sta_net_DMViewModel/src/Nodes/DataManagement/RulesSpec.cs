/*
 * Holds the rules node's settings for binding: the rule text, the rules source, the variables to
 * copy, and output and error-handling flags. The owning node wires itself in through WireCommands,
 * after which the two commands forward to the rules model reached through that owner. The owning
 * node copies its serialization flag here before serializing, and while the macro-recording flag
 * is set, VariablesToCopy and Rules return quoted macro-syntax forms instead of the stored text.
 * The node's Validate checks the copy variables through CopyVariableDisplay.ShortMacroText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// This class provides data binding for the wpf control.
    /// </summary>
    public class RulesSpec : ViewModelBase
    {
        private TextDisplay m_CopyVariableDisplay = null;
        private string m_rules;
        private RulesSource m_rulesSource;

        /// <summary>
        /// The three flags set here default to true; every other flag starts false and
        /// MaxErrorCount at zero.
        /// </summary>
        public RulesSpec()
        {
            // These need to be initialized here for proper defaults.
            OutputSpreadsheetForDownstreamAnalysis = true;
            TreatMDAsError = true;
            OutputErrorVariable = true;
        }

        /// <summary>
        /// Null when there is no owner, the owner is not a ViewModelMainBase, it has no model
        /// interface, or that interface is not an IRulesModel.
        /// </summary>
        protected IRulesModel Model
        {
            get
            {
                if (this.ParametersObject != null &&
                    this.ParametersObject is ViewModelMainBase &&
                    (this.ParametersObject as ViewModelMainBase).ModelInterface != null)
                    return (this.ParametersObject as ViewModelMainBase).ModelInterface as IRulesModel;
                else
                    return null;
            }
        }

        /// <summary>
        /// Connects the relay commands.
        /// </summary>
        /// <param name="pMainParametersObject"></param>
        public void WireCommands(Object pMainParametersObject)
        {
            this.ParametersObject = pMainParametersObject;

            SelectCopyVariablesCommand = new RelayCommand(new Action<object>(SelectCopyVariables));
            // The commands are XmlIgnore, so after deserialization they exist only once this runs
            // again.
            EditRulesCommand = new RelayCommand(new Action<object>(EditRules));
        }

        [XmlIgnore]
        public RelayCommand EditRulesCommand { get; private set; }
        public void EditRules(object val)
        {
            // Without a reachable model the command does nothing.
            if (Model != null)
                Model.EditRules(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand SelectCopyVariablesCommand { get; private set; }
        public void SelectCopyVariables(object val)
        {
            if (Model != null)
                Model.SelectCopyVariables(val, new ViewModelEventArgs(this));
        }

        /// <summary>
        /// Variable Display.
        /// </summary>
        [XmlIgnore]
        public TextDisplay CopyVariableDisplay
        {
            get
            {
                // Created on first read, so the getter never returns null, even after null is
                // assigned.
                if (m_CopyVariableDisplay == null)
                    m_CopyVariableDisplay = new TextDisplay();
                return m_CopyVariableDisplay;
            }
            set
            {
                m_CopyVariableDisplay = value;
                OnPropertyChanged("CopyVariableDisplay");
            }
        }

        /// <summary>
        /// Serialization.
        /// </summary>
        public string VariablesToCopy
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", this.CopyVariableDisplay.ShortText);
                else
                    return this.CopyVariableDisplay.ShortText;
            }
            set
            {
                // The same string is passed for all three TextDisplay arguments, and assigning
                // through CopyVariableDisplay raises its change notification.
                this.CopyVariableDisplay = new TextDisplay(value, value, value);
            }
        }

        public bool OutputSpreadsheetForDownstreamAnalysis { get; set; }
        public bool OutputSpreadsheet { get; set; }
        public bool OutputRulesSummary { get; set; }
        public bool GenerateTraceWorkbook { get; set; }
        public bool GenerateTraceXML { get; set; }
        public bool GenerateRulesXML { get; set; }
        public bool TreatMDAsError { get; set; }
        public bool OutputErrorVariable { get; set; }
        public Int32 MaxErrorCount { get; set; }

        /// <summary>
        /// Yields consecutive pieces of at most maxChunkSize characters, the last one shorter; an
        /// empty string yields nothing. Example: 170 characters with size 80 give 80, 80 and 10.
        /// </summary>
        static IEnumerable<string> ChunksUpto(string str, int maxChunkSize)
        {
            for (int i = 0; i < str.Length; i += maxChunkSize)
                yield return str.Substring(i, Math.Min(maxChunkSize, str.Length - i));
        }

        public string Rules
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Stays null when m_rules is null or empty, so the macro form is null in both
                    // cases.
                    string macro_rule = null;
                    if (m_rules != null)
                    {
                        // Newlines become vbCrLf after chunking, so the token is never split
                        // across two chunks.
                        foreach (string chunk in ChunksUpto(m_rules, 80))
                        {
                            if (chunk != null)
                            {
                                // Every chunk after the first is prefixed with a line continuation
                                // and +, joining the chunk literals into one expression.
                                string mrchunk = string.Format("{0}\"{1}\"", macro_rule != null ? " _\n + " : "",
                                    chunk.Replace("\"", "\"\"").Replace("\n", "vbCrLf"));
                                // Example: the chunk x, newline, y first becomes "xvbCrLfy" in
                                // quotes, then "x " + vbCrLf + "y", with a space before the
                                // closing quote.
                                mrchunk = mrchunk.Replace("vbCrLf", " \" + vbCrLf + \"");
                                macro_rule += mrchunk;
                            }
                        }
                    }
                    return macro_rule;
                }
                return m_rules;
            }
            set
            {
                m_rules = value;
                /* needed, to ensure proper calculation of 'RulesDefined' value 
                 * which is used in the node window templates */
                OnPropertyChanged("Rules");
                OnPropertyChanged("RulesDefined");
                // Set on every assignment, even one with an unchanged value or one made while
                // loading from XML.
                Modified = true;
            }
        }

        public RulesSource RulesSource
        {
            get { return m_rulesSource; }
            set
            {
                m_rulesSource = value;
                OnPropertyChanged("RulesSource");
            }
        }

        [XmlIgnore]
        public string RulesDefined
        {
            get
            {
                // Reads through the Rules getter, so in macro mode it tests the macro form; since
                // that is null for empty rules, empty rules show as not defined in either mode.
                if (this.Rules == null || this.Rules.Length == 0)
                    return Resource.ID_NOTDEFINED;
                else
                    return Resource.ID_DEFINED;
            }
        }

        /// <summary>
        /// Not written to XML; within this class only the Rules setter sets it.
        /// </summary>
        [XmlIgnore]
        public bool Modified { get; set; }
    }
}
