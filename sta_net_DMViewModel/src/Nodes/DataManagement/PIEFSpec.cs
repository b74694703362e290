using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Settings and results of the file embedded export.
    /// </summary>
    public class PIEFSpec : PIDataSpec
    {
        /// <summary>
        /// Only ever set to true by the Settings, Results and Macro setters; assigning null or
        /// empty to them leaves it as it was.
        /// </summary>
        private bool m_bIsComplete = false;
        private string m_strSettings;
        private string m_strResults;

        public void WireCommands(object pMainParametersObject)
        {
            ParametersObject = pMainParametersObject;
        }

        // Determines if the node should be marked as complete on the flow chart
        [XmlIgnore]
        public bool IsComplete
        {
            get { return m_bIsComplete; }
            set { m_bIsComplete = value; }
        }

        /// <summary>
        /// The Settings for the file embedded export
        /// </summary>
        public string Settings
        {
            get { return m_strSettings; }
            set 
            { 
                // A non-empty value marks the node complete, but clearing the settings never marks
                // it incomplete again.
                m_strSettings = value;
                if (!string.IsNullOrEmpty(m_strSettings))
                    IsComplete = true;
                OnPropertyChanged("Settings");
            }
        }

        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeSettings()
        {
            // Don't seralize to macro, but serialize if the flag isn't set
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// The Results for the file embedded export
        /// </summary>
        public string Results
        {
            get { return m_strResults; }
            set 
            { 
                m_strResults = value;
                if (!string.IsNullOrEmpty(m_strResults))
                    IsComplete = true;
                OnPropertyChanged("Results");
            }
        }

        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeResults()
        {
            // Don't seralize to macro, but serialize if the flag isn't set
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// The Macro for the file embedded export
        /// </summary>
        public string Macro
        {
            get
            {
                // The flag is saved, set to xmlAll and then put straight back, so the getter ends
                // with the same flag it started with.
                int nSerFlag = XMLSerializationFlag;
                SetXMLSerializationFlag(XMLSerializationIdentifiers.xmlAll);
                XMLSerializationFlag = nSerFlag;
                
                string strMacro = string.Empty;
                string strSettingsTemp = Settings;
                if (!string.IsNullOrEmpty(strSettingsTemp))
                {
                    // Break the macro string into segments for 80 chars or less.
                    int nLen = strSettingsTemp.Length;
                    int nSegmentLength = 80;
                    // Segment count rounds up, e.g. 170 chars gives 2 full segments plus 1 for the
                    // remainder, so 3.
                    int nNumSegments = nLen / nSegmentLength;
                    if ((nLen % nSegmentLength) != 0)
                        nNumSegments += 1;

                    for (int nCnt = 0; nCnt < nNumSegments; nCnt++)
                    {
                        int nThisSegmentLength = nSegmentLength;
                        // Only the last segment can be short; with 170 chars it is 10 chars long
                        // (170 % 80).
                        if ((nCnt + 1) == nNumSegments && (nLen % nSegmentLength) != 0)
                            nThisSegmentLength = nLen % nSegmentLength;
                        // Quotes inside the settings are doubled here, so each segment is
                        // written between quotes as a valid literal.
                        strMacro += string.Format("\"{0}\"", strSettingsTemp.Substring(nCnt * nSegmentLength, nThisSegmentLength).Replace("\"", "\"\""));
                        // Segments are joined with " & _" and the last one gets no trailing
                        // joiner, e.g. "a…" & _"b…".
                        if ((nCnt + 1) != nNumSegments)
                            strMacro += " & _";
                    }

                    return strMacro;
                }
                else
                {
                    // Null or empty settings still give a valid empty quoted literal.
                    return "\"\"";
                }
            }
            set
            {
                // Null or empty input is ignored, so existing settings are never cleared through
                // Macro.
                if (!string.IsNullOrEmpty(value))
                {
                    Settings = value;
                    m_bIsComplete = true;
                }
            }
        }

        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeMacro()
        {
            // The exact opposite of ShouldSerializeSettings and ShouldSerializeResults, so a macro
            // holds only Macro and XML holds only Settings and Results.
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
    }
}
