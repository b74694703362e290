/*
 * Stores the options of an interpolated-data PI request and round-trips them through a Base64
 * macro string. The record-macro flag decides through the ShouldSerialize hooks whether XML gets
 * the individual options or only Macro. Reading Macro serializes the object as
 * PIInterpolatedDataSpecifications under the xmlAll flag, restores the caller's flag, then
 * Base64-encodes and cuts the text into quoted 80-character pieces joined by " & _". Writing Macro
 * reverses the encoding, deserializes, and copies each option plus the completion flag into the
 * fields. Start and stop dates are stored in en-US form and converted to the current culture when
 * read outside a save.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class PIInterpolatedDataSpec : PIDataSpec
    {
        /// <summary>
        /// These start null and receive array references as given, both from the property setters
        /// and from the Macro setter.
        /// </summary>
        private string[] m_servers = null;
        private string[] m_users = null;
        private string[] m_pwds = null;
        private string[] m_tags = null;
        /// <summary>
        /// Kept in en-US text form: DTForWrite converts on the way in, and DTForRead converts on
        /// the way out except during a save.
        /// </summary>
        private string m_startDate;
        private string m_stopDate;
        private bool m_SampItvlFlag;
        private string m_SampItvl;
        private int m_Obs;
        private bool m_filterExprFlag;
        /// <summary>
        /// Defaults for a new spec: an empty filter expression rather than null, goodOnly on, and
        /// completion already true.
        /// </summary>
        private string m_filterExpr = "";
        private int m_Show;
        private bool m_goodOnly = true;

        /// <summary>
        /// Overwritten with fresh XML on every Macro read and with the decoded text on every Macro
        /// write.
        /// </summary>
        private string m_Macro;
        private bool m_bIsComplete = true;

        // call this method to wire this object up with a STATISTICADialogBased object
        public void WireCommands(Object pMainParametersObject)
        {
            // Keeps the owner in the inherited ParametersObject.
            ParametersObject = pMainParametersObject;
        }

        public string[] servers
        {
            get { return m_servers; }
            set { m_servers = value; }
        }

        /// <summary>
        /// Same hook pattern for each option: it is written only when the record-macro flag is not
        /// set.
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
                // The saving flag selects the stored en-US text, so files read the same in any
                // locale. Any other read converts to the current culture.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                    return m_startDate;
                else
                    return DTForRead(m_startDate);
            }
            // Input the current culture cannot parse is tried against each installed specific
            // culture. Unparsable text is kept as typed, and null stays null.
            set { m_startDate = DTForWrite(value); }
        }

        public virtual bool ShouldSerializestartDate() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public string stopDate
        {
            get
            {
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


        public bool filterExprFlag
        {
            get { return m_filterExprFlag; }
            set { m_filterExprFlag = value; }
        }

        public virtual bool ShouldSerializefilterExprFlag() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public string filterExpr
        {
            get { return m_filterExpr; }
            set { m_filterExpr = value; }
        }

        public virtual bool ShouldSerializefilterExpr() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public int Show
        {
            get { return m_Show; }
            set { m_Show = value; }
        }

        public virtual bool ShouldSerializeShow() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public bool goodOnly
        {
            get { return m_goodOnly; }
            set { m_goodOnly = value; }
        }

        public virtual bool ShouldSerializegoodOnly() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        /// <summary>
        /// Skipped by XmlSerializer, but carried across by the Macro setter.
        /// </summary>
        [XmlIgnore()]
        public bool IsComplete
        {
            get { return m_bIsComplete; }
            set { m_bIsComplete = value; }
        }

        public string Macro
        {
            get
            {
                // make sure that we're serializing everything
                int previousSerializationFlag = XMLSerializationFlag;
                // xmlAll lets the nested serialization pass the ShouldSerialize hooks on their own
                // terms. The caller's flag is restored immediately after serializing.
                SetXMLSerializationFlag(XMLSerializationIdentifiers.xmlAll);

                // serialize
                m_Macro = Serialization.SerializeObject(this as PIInterpolatedDataSpecifications);

                // set it back to the previous value
                XMLSerializationFlag = previousSerializationFlag;

                // break into lines for the statistica language
                string s = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(m_Macro));
                // Example: 95 Base64 characters give one full line and a remainder of 15, so two
                // literals joined by " & _". No escaping is needed because Base64 contains no
                // quotes.
                int len = s.Length;
                int lineSize = 80;
                int numLines = len / lineSize;
                if ((len % lineSize) != 0)
                    numLines += 1;

                // Zero-length encoded text would leave the loop unentered and return an empty
                // string.
                string strReturn = "";

                for (int nLine = 0; nLine < numLines; nLine++)
                {
                    int size = lineSize;
                    if (nLine + 1 == numLines && (len % lineSize) != 0)
                        size = len % lineSize;

                    strReturn += string.Format("\"{0}\"", s.Substring(nLine * lineSize, size));
                    if (nLine + 1 != numLines)
                        strReturn += " & _";
                }

                return strReturn;
            }
            set
            {
                // Needs plain Base64 with the getter's quotes and joins removed; anything else
                // makes FromBase64String throw FormatException.
                byte[] bytes = Convert.FromBase64String(value);
                m_Macro = System.Text.Encoding.UTF8.GetString(bytes);
                PIInterpolatedDataSpecifications pi = Serialization.DeserializeObject<PIInterpolatedDataSpecifications>(m_Macro);
                // Copies straight into the fields, skipping the property setters, so the dates
                // keep the form they had when serialized.
                this.m_servers = pi.m_servers;
                this.m_users = pi.m_users;
                this.m_pwds = pi.m_pwds;
                this.m_tags = pi.m_tags;
                this.m_startDate = pi.m_startDate;
                this.m_stopDate = pi.m_stopDate;
                this.m_SampItvlFlag = pi.m_SampItvlFlag;
                this.m_SampItvl = pi.m_SampItvl;
                this.m_Obs = pi.m_Obs;
                this.m_filterExprFlag = pi.m_filterExprFlag;
                this.m_filterExpr = pi.m_filterExpr;
                this.m_Show = pi.m_Show;
                this.m_goodOnly = pi.m_goodOnly;
                this.m_bIsComplete = pi.m_bIsComplete;
            }
        }

        /// <summary>
        /// The single hook that is true in record-macro mode, so Macro replaces the individual
        /// options in that XML.
        /// </summary>
        public virtual bool ShouldSerializeMacro() { return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


    }// end of public class PIInterpolatedDataSpec : PIDataSpec
}
