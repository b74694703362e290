/*
 * Stores the options of a timed-data PI request and turns them into a Base64 macro string and
 * back. Each option's ShouldSerialize hook hides it in record-macro mode, while Macro is written
 * only in that mode. The Macro getter sets the serialization flag to xmlAll, serializes the object
 * as PITimedDataSpecifications and restores the flag. It then encodes the UTF-8 text as Base64 and
 * splits it into quoted 80-character literals linked by " & _". The setter decodes and
 * deserializes that text and copies the option fields and completion flag back.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class PITimedDataSpec : PIDataSpec
    {
        /// <summary>
        /// Null until assigned. Both the property setters and the Macro setter keep the given array
        /// references.
        /// </summary>
        private string[]       m_servers        = null;
        private string[]       m_users      = null;
        private string[]       m_pwds            = null;
        private string[]       m_tags            = null;

        /// <summary>
        /// A new spec starts with DateVariable 1, an empty filter expression, goodOnly on and
        /// completion true.
        /// </summary>
        private int            m_dateVariable   = 1;

        private bool           m_filterExprFlag;
        private string         m_filterExpr  = "";
        private int            m_Show;
        private bool           m_discreteOnly;
        private bool           m_goodOnly = true;

        /// <summary>
        /// Holds the XML text from the most recent Macro read or write.
        /// </summary>
        private string         m_Macro;
        private bool           m_bIsComplete = true;

        // call this method to wire this object up with a STATISTICADialogBased object
        public void WireCommands(Object pMainParametersObject)
        {
            // Hands the owner to the inherited ParametersObject.
            ParametersObject = pMainParametersObject;
        }

        public string[] servers
        {
            get { return m_servers; }
            set { m_servers = value; }
        }

        /// <summary>
        /// Options are written only when the record-macro flag is clear, so they never share XML
        /// with Macro.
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


        /// <summary>
        /// Unlike the other PI specs, this one has no start or stop dates, so nothing here passes
        /// through DTForRead or DTForWrite.
        /// </summary>
        public int DateVariable
        {
            get { return m_dateVariable; }
            set { m_dateVariable = value; }
        }

        public virtual bool ShouldSerializeDateVariable() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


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


        public bool DiscreteOnly
        {
            get { return m_discreteOnly; }
            set { m_discreteOnly = value; }
        }

        public virtual bool ShouldSerializeDiscreteOnly() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public bool goodOnly
        {
            get { return m_goodOnly; }
            set { m_goodOnly = value; }
        }

        public virtual bool ShouldSerializegoodOnly() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        /// <summary>
        /// Not written by XmlSerializer. The Macro setter restores it from the deserialized object.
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
                // Serializing under xmlAll keeps the outer save mode from steering this nested
                // serialization. The original flag is restored once the text is produced.
                SetXMLSerializationFlag(XMLSerializationIdentifiers.xmlAll);

                // serialize
                m_Macro = Serialization.SerializeObject(this as PITimedDataSpecifications);

                // set it back to the previous value
                XMLSerializationFlag = previousSerializationFlag;

                // break into lines for the statistica language
                string s = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(m_Macro));
                // Example: exactly 160 Base64 characters leave no remainder, so numLines stays 2
                // and both literals are a full 80 characters.
                int len = s.Length;
                int lineSize = 80;
                int numLines = len / lineSize;
                if ((len % lineSize) != 0)
                    numLines += 1;

                // An empty encoded string would produce no literals and return an empty string.
                string strReturn = "";

                for (int nLine = 0; nLine < numLines; nLine++)
                {
                    int size = lineSize;
                    // Only the last line is shortened, and only when the length is not a multiple
                    // of 80.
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
                // Accepts only bare Base64; leftover quotes or " & _" joins cause FormatException.
                byte[] bytes = Convert.FromBase64String(value);
                m_Macro = System.Text.Encoding.UTF8.GetString(bytes);
                PITimedDataSpecifications pi = Serialization.DeserializeObject<PITimedDataSpecifications>(m_Macro);
                // Writes the fields directly, skipping the property setters, so every option is
                // replaced in one step.
                this.m_servers = pi.m_servers;
                this.m_users = pi.m_users;
                this.m_pwds = pi.m_pwds;
                this.m_tags = pi.m_tags;
                this.m_dateVariable = pi.m_dateVariable;
                this.m_filterExprFlag = pi.m_filterExprFlag;
                this.m_filterExpr = pi.m_filterExpr;
                this.m_Show = pi.m_Show;
                this.m_discreteOnly = pi.m_discreteOnly;
                this.m_goodOnly = pi.m_goodOnly;
                this.m_bIsComplete = pi.m_bIsComplete;
            }
        }

        /// <summary>
        /// Macro appears in XML only in record-macro mode, where every other option is suppressed.
        /// </summary>
        public virtual bool ShouldSerializeMacro() { return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


    }// end of public class PITimedDataSpec : PIDataSpec
}
