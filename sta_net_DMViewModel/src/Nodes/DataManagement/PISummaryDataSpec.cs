/*
 * Holds the settings for a summary read across servers and tags, and moves them between individual
 * XML fields and one recorded-script value. Normally each field is serialized on its own; when the
 * record-macro flag is set, the ShouldSerialize methods drop those fields and only Macro is
 * written. The Macro getter briefly switches the shared serialization flag to everything,
 * serializes the object, restores the flag, then Base64-encodes the text into quoted 80-character
 * pieces. The Macro setter undoes the Base64 step, deserializes, and overwrites the fields
 * directly. Dates pass through DTForWrite when set and through DTForRead when read outside saving.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Specifications for a summary read. SummaryType defaults to 5 and CalculationBasis to 2.
    /// </summary>
    public class PISummaryDataSpec : PIDataSpec
    {
        /// <summary>
        /// The four arrays start as null and stay null until assigned or loaded, so code reading
        /// them must allow for null.
        /// </summary>
        private string[]       m_servers        = null;
        private string[]       m_users      = null;
        private string[]       m_pwds            = null;
        private string[]       m_tags            = null;
        private string         m_startDate;
        private string         m_stopDate;
        private bool           m_SampItvlFlag;
        private string         m_SampItvl;
        private int            m_Obs;
        private int            m_summaryType  = 5;
        private int            m_calculationBasis = 2;
        private bool           m_goodOnly = true;

        private string         m_Macro;
        /// <summary>
        /// IsComplete starts true, and the Macro setter replaces it with the decoded value.
        /// </summary>
        private bool           m_bIsComplete = true;

        // call this method to wire this object up with a STATISTICADialogBased object
        public void WireCommands(Object pMainParametersObject)
        {
            // Only stores the given object in ParametersObject; nothing else is prepared here.
            ParametersObject = pMainParametersObject;
        }

        public string[] servers
        {
            get { return m_servers; }
            set { m_servers = value; }
        }

        /// <summary>
        /// In record-macro mode these fields are omitted because Macro already holds them.
        /// </summary>
        public virtual bool ShouldSerializeservers() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public string[] users
        {
            get { return m_users; }
            set { m_users = value; }
        }

        public virtual bool ShouldSerializeusers() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public string[] pwds
        {
            get { return m_pwds; }
            set { m_pwds = value; }
        }

        public virtual bool ShouldSerializepwds() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public string[] tags
        {
            get { return m_tags; }
            set { m_tags = value; }
        }

        public virtual bool ShouldSerializetags() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public string startDate
        {
            get
            {
                // Raw US-format text is returned while saving; in every other case the date is
                // shown in the current culture.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                    return m_startDate;
                else
                    return DTForRead(m_startDate);
            }
            // The value is passed through DTForWrite before it is stored, so reading it back
            // outside saving gives DTForRead of that stored text, not necessarily the exact text
            // that was assigned.
            set { m_startDate = DTForWrite(value); }
        }

        public virtual bool ShouldSerializestartDate() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public string stopDate
        {
            get
            {
                // Uses the same saving check as startDate: raw text while xmlSaving is set,
                // converted text otherwise.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                    return m_stopDate;
                else
                    return DTForRead(m_stopDate);
            }
            set { m_stopDate = DTForWrite(value); }
        }

        public virtual bool ShouldSerializestopDate() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public bool SampItvlFlag
        {
            get { return m_SampItvlFlag; }
            set { m_SampItvlFlag = value; }
        }

        public virtual bool ShouldSerializeSampItvlFlag() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public string SampItvl
        {
            get { return m_SampItvl; }
            set { m_SampItvl = value; }
        }

        public virtual bool ShouldSerializeSampItvl() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public int Obs
        {
            get { return m_Obs; }
            set { m_Obs = value; }
        }

        public virtual bool ShouldSerializeObs() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public int SummaryType
        {
            get { return m_summaryType; }
            set { m_summaryType = value; }
        }

        public virtual bool ShouldSerializeSummaryType() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public int CalculationBasis
        {
            get { return m_calculationBasis; }
            set { m_calculationBasis = value; }
        }

        public virtual bool ShouldSerializeCalculationBasis() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public bool goodOnly
        {
            get { return m_goodOnly; }
            set { m_goodOnly = value; }
        }

        public virtual bool ShouldSerializegoodOnly() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        /// <summary>
        /// XmlIgnore keeps IsComplete out of the individual-field XML, so it is not written
        /// alongside the other properties.
        /// </summary>
        [XmlIgnore()]
        public bool IsComplete
        {
            get { return m_bIsComplete; }
            set { m_bIsComplete = value; }
        }

        /// <summary>
        /// The serializer reads and writes Macro only when the record-macro flag is set, as decided
        /// by ShouldSerializeMacro.
        /// </summary>
        public string Macro
        {
            get
            {
                // make sure that we're serializing everything
                int previousSerializationFlag = XMLSerializationFlag;
                // This forces full serialization so Macro includes every field, then puts the flag
                // back.
                SetXMLSerializationFlag(XMLSerializationIdentifiers.xmlAll);

                // serialize
                m_Macro = Serialization.SerializeObject(this as PISummaryDataSpecifications);

                // set it back to the previous value
                XMLSerializationFlag = previousSerializationFlag;

                // break into lines for the statistica language
                string s = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(m_Macro));
                int len = s.Length;
                int lineSize = 80;
                // This is an 80-character line count rounded up; for example, 81 characters give 2
                // lines, the second one character long.
                int numLines = len / lineSize;
                if ((len % lineSize) != 0)
                    numLines += 1;

                // If the encoded text were empty, numLines would be 0, the loop would not run, and
                // the getter would return an empty string rather than a quoted pair.
                string strReturn = "";

                for (int nLine = 0; nLine < numLines; nLine++)
                {
                    // With 170 characters the pieces start at 0, 80 and 160, and the last size is
                    // 170 % 80 = 10.
                    int size = lineSize;
                    if (nLine + 1 == numLines && (len % lineSize) != 0)
                        size = len % lineSize;

                    strReturn += string.Format("\"{0}\"", s.Substring(nLine * lineSize, size));
                    // Two pieces come out as "first" & _"second" on one string, with no newline
                    // inserted after the underscore.
                    if (nLine + 1 != numLines)
                        strReturn += " & _";
                }

                return strReturn;
            }
            set
            {
                // The text must be unquoted Base64; anything else throws before any field changes.
                byte[] bytes = Convert.FromBase64String(value);
                // m_Macro keeps the decoded XML only as a scratch copy; the next read of the
                // getter overwrites it.
                m_Macro = System.Text.Encoding.UTF8.GetString(bytes);
                // Deserialization builds a separate object and its fields are then copied one by
                // one, so a field added to this class must also be added to this list, or it keeps
                // its current value when a macro is loaded.
                PISummaryDataSpecifications pi = Serialization.DeserializeObject<PISummaryDataSpecifications>(m_Macro);
                this.m_servers = pi.m_servers;
                this.m_users = pi.m_users;
                this.m_pwds = pi.m_pwds;
                this.m_tags = pi.m_tags;
                // Dates are copied without conversion because they are already in the stored US
                // format.
                this.m_startDate = pi.m_startDate;
                this.m_stopDate = pi.m_stopDate;
                this.m_SampItvlFlag = pi.m_SampItvlFlag;
                this.m_SampItvl = pi.m_SampItvl;
                this.m_Obs = pi.m_Obs;
                this.m_summaryType = pi.m_summaryType;
                this.m_calculationBasis = pi.m_calculationBasis;
                this.m_goodOnly = pi.m_goodOnly;
                this.m_bIsComplete = pi.m_bIsComplete;
            }
        }

        /// <summary>
        /// This is the inverse of every other ShouldSerialize method here, so either Macro or the
        /// individual fields are written, never both.
        /// </summary>
        public virtual bool ShouldSerializeMacro() { return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

    }// end of public class PISummaryDataSpec : PIDataSpec
}
