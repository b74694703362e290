/*
 * Binds the query node's settings to its view: the raw query text, a saved layout string and two
 * commands that hand work to the node's model. The owning node passes itself to WireCommands, and
 * Model reaches the model through that owner, so the commands and Model stay inert until wiring.
 * The owning node copies its serialization flag here before serializing. While the macro-recording
 * flag is set, Query yields a macro-syntax literal built from the stored text, and LayoutData is
 * left out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.QuerySpreadsheet;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// This class provides data binding for the wpf control.
    /// </summary>
    public class QuerySpreadsheetsSpec : ViewModelBase
    {
        private string m_query;

        /// <summary>
        /// Yields null unless the owner is a ViewModelMainBase with a model interface that also
        /// implements IQuerySpreadsheetModel, so every caller checks for null.
        /// </summary>
        protected IQuerySpreadsheetModel Model
        {
            get
            {
                if (this.ParametersObject != null &&
                    this.ParametersObject is ViewModelMainBase &&
                    (this.ParametersObject as ViewModelMainBase).ModelInterface != null)
                    return (this.ParametersObject as ViewModelMainBase).ModelInterface as IQuerySpreadsheetModel;
                else
                    return null;
            }
        }

        public QuerySpreadsheetsSpec()
        {
            // Goes through the property, so a new instance raises a change notification and starts
            // with an empty query rather than null.
            Query = "";
        }

        /// <summary>
        /// Connects the relay commands.
        /// </summary>
        /// <param name="pMainParametersObject"></param>
        public void WireCommands(Object pMainParametersObject)
        {
            this.ParametersObject = pMainParametersObject;
            // The commands are XmlIgnore, so a deserialized instance has none until this runs
            // again.
            StatisticaQueryCommand = new RelayCommand(new Action<object>(StatisticaQuery));
            AdvancedQueryBuilderCommand = new RelayCommand(new Action<object>(AdvancedQueryBuilder));
        }

        [XmlIgnore]
        public RelayCommand StatisticaQueryCommand { get; private set; }
        /// <summary>
        /// Does nothing when no model is reachable; the event args pass this instance to the model.
        /// </summary>
        public void StatisticaQuery(object val)
        {
            if (Model != null)
                Model.StatisticaQuery(val, new ViewModelEventArgs(this));
        }

        [XmlIgnore]
        public RelayCommand AdvancedQueryBuilderCommand { get; private set; }
        public void AdvancedQueryBuilder(object val)
        {
            if (Model != null)
                Model.AdvancedQueryBuilder(val, new ViewModelEventArgs(this));
        }

        private List<string> SplitLines(string line)
        {   // Function to split double-quoted string in the middle, as near the middle
            List<string> lines = new List<string>();
            if (line.Length <= 1000)
            {
                lines.Add(line);
            }
            else
            {
                // Splits at the first space at or after the midpoint, or at the midpoint when none
                // follows, and the space starts the second half. Example: 2400 characters whose
                // first such space is at 1500 give 1500 and 900, and the 1500 piece is split
                // again.
                int splitindex = line.IndexOf(' ', line.Length / 2);
                if (splitindex == -1) splitindex = line.Length / 2;
                string firstHalf = line.Substring(0, splitindex);
                string secondHalf = line.Substring(splitindex, line.Length - splitindex);

                if (firstHalf.Length > 1000)
                    lines.AddRange(SplitLines(firstHalf));
                else
                    lines.Add(firstHalf);
                if (secondHalf.Length > 1000)
                    lines.AddRange(SplitLines(secondHalf));
                else
                    lines.Add(secondHalf);
            }
            return lines;
        }

        private string MacroQueryString(string query)
        {   // Macro string must be a single string value broken up into concatenated strings of 1000 characters or less in OB syntax.
            if (string.IsNullOrEmpty(query))
                return "\"\"";
            // Empty entries are removed, so blank lines vanish from the macro form.
            string[] lines = query.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            query = "";
            foreach (string l in lines)
            {
                string line = l.Replace("\"", "\"\"");
                line = line.Replace("\r", "");
                // Each piece of a long line becomes its own literal joined by +, and one vbCrLf
                // follows only the last piece, so the split adds no line break.
                if (line.Length > 1000)
                {
                    foreach (string splitLine in SplitLines(line))
                        query += String.Format("\"{0}\" + _\n", splitLine);
                    query += "vbCrLf + _\n";
                }
                else
                {
                    query += String.Format("\"{0}\" + vbCrLf + _\n", line);
                }
            }
            // Strips the " + _" and newline left after the final line. Example: a, CR LF, b
            // becomes "a" + vbCrLf + _, a newline, then "b" + vbCrLf.
            query = query.TrimEnd(new char[] { '+', ' ', '_', '\n', '\r' });
            return query;
        }

        /// <summary>
        /// Get/Sets the SQL Query.
        /// </summary>
        public string Query
        {
            get
            {
                // The conversion runs on each read; m_query keeps the raw text.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroQueryString(m_query);
                return m_query;
            }
            set
            {
                m_query = value;
                OnPropertyChanged("Query");
            }
        }

        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLayoutData()
        {
            // XmlSerializer calls this by name for LayoutData, so the layout is left out of macro
            // recordings.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Returns a previously serialized layout object.
        /// </summary>
        public string LayoutData { get; set; }
    }
}
