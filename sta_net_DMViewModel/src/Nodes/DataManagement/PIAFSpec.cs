/*
 * Holds a settings string and a results string for a PI data node, and turns the settings into a
 * macro literal. Setting either string to non-empty text marks the spec complete. The Macro getter
 * cuts Settings into 80-character chunks, doubles embedded quote characters, wraps each chunk in
 * quotes and joins them with " & _". The ShouldSerialize hooks make XML carry either Settings and
 * Results or Macro alone, depending on the record-macro flag.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class PIAFSpec : PIDataSpec
    {
        /// <summary>
        /// The setters here only ever turn this on. Clearing Settings or Results leaves it set, so
        /// only an explicit IsComplete = false clears it.
        /// </summary>
        private bool m_bIsComplete;
        private string m_strSettings;
        private string m_strResults;

        // call this method to wire this object up with a STATISTICADialogBased object
        public void WireCommands(Object pMainParametersObject)
        {
            ParametersObject = pMainParametersObject;
        }

        [XmlIgnore()]
        public bool IsComplete
        {
            get { return m_bIsComplete; }
            set { m_bIsComplete = value; }
        }

        public string Settings
        {
            get { return m_strSettings; }
            set
            {
                m_strSettings = value;
                // Null or empty text leaves the completion flag as it was rather than clearing it.
                if (!string.IsNullOrEmpty(m_strSettings))
                    IsComplete = true;

                OnPropertyChanged("Settings");
            }
        }

        /// <summary>
        /// Serializer hook: Settings is written only when not recording a macro. This is the exact
        /// opposite of ShouldSerializeMacro, so Settings and Macro never appear together.
        /// </summary>
        public virtual bool ShouldSerializeSettings() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public string Results
        {
            get { return m_strResults; }
            set
            {
                m_strResults = value;
                // Same rule as Settings: any non-empty result marks the spec complete, and empty
                // text changes nothing.
                if (!string.IsNullOrEmpty(m_strResults))
                    IsComplete = true;

                OnPropertyChanged("Results");
            }
        }

        public virtual bool ShouldSerializeResults() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public string Macro
        {
            get
            {
                // make sure that we're serializing everything
                int previousSerializationFlag = XMLSerializationFlag;
                SetXMLSerializationFlag(XMLSerializationIdentifiers.xmlAll);

                // reset the serialization flag
                XMLSerializationFlag = previousSerializationFlag;

                // break into lines for the statistica language
                string strMacro = string.Empty;
                // Settings is split as it is; quote characters are doubled within each literal.
                string strResult = Settings;

                // Example: 170 characters give 170 / 80 = 2 full lines plus one for the remainder
                // of 10. The result is three literals of 80, 80 and 10 characters.
                if (!string.IsNullOrEmpty(strResult))
                {
                    int len = strResult.Length;
                    int lineSize = 80;
                    int numLines = len / lineSize;
                    if ((len % lineSize) != 0)
                        numLines += 1;

                    for (int nLine = 0; nLine < numLines; nLine++)
                    {
                        int size = lineSize;
                        if (nLine + 1 == numLines && (len % lineSize) != 0)
                            size = len % lineSize;

                        // Quotes are doubled after the chunk is cut, so a doubled pair never
                        // straddles two literals. A chunk containing quotes can therefore run past
                        // 80 characters.
                        strMacro += string.Format("\"{0}\"", strResult.Substring(nLine * lineSize, size).Replace("\"", "\"\""));
                        if (nLine + 1 != numLines)
                            strMacro += " & _";
                    }

                    return strMacro;
                }

                // Null or empty Settings yields one empty quoted literal rather than an empty
                // string.
                return "\"\"";
            }
            set
            {
                // The value is stored as given, with no unquoting. Null or empty input is ignored
                // and does not clear Settings.
                if (!string.IsNullOrEmpty(value))
                {
                    Settings = value;
                    m_bIsComplete = true;
                }
            }
        }

        public virtual bool ShouldSerializeMacro() { return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

    }// end of public class PIAFSpec : PIDataSpec
}
