/*
 * Stores the options of a compressed-data PI request and converts them to and from a macro string.
 * Each option is a plain property whose ShouldSerialize hook hides it when the record-macro flag
 * is set, so XML holds either the separate options or only Macro. The Macro getter switches the
 * serialization flag to xmlAll, serializes the object as PICompressedDataSpecifications and
 * restores the flag. It then Base64-encodes the UTF-8 text and splits it into quoted 80-character
 * chunks. The setter decodes Base64, deserializes, and copies the option fields and completion
 * flag back. Dates are kept in en-US form.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class PICompressedDataSpec : PIDataSpec
    {
        /// <summary>
        /// The four arrays start null. The property setters and the Macro setter assign the array
        /// references themselves rather than copies.
        /// </summary>
        private string[]       m_servers        = null;
        private string[]       m_users      = null;
        private string[]       m_pwds            = null;
        private string[]       m_tags            = null;

        /// <summary>
        /// Held in en-US form: the property setters pass input through DTForWrite, and the getters
        /// convert back with DTForRead.
        /// </summary>
        private string         m_startDate;
        private string         m_stopDate;
        private bool           m_NumPointsFlag;
        private int            m_NumPoints;
        private int            m_Direction;
        /// <summary>
        /// Defaults a new spec keeps until they are set: Bdry 3, an empty rather than null filter
        /// expression, and goodOnly true.
        /// </summary>
        private int            m_Bdry          = 3;
        private bool           m_filterExprFlag;
        private string         m_filterExpr    = "";
        private int            m_Show;
        private bool           m_goodOnly      = true;
        private bool           m_mergeResults;

        /// <summary>
        /// Holds the XML text last produced or consumed by Macro. Each read of Macro overwrites it.
        /// </summary>
        private string         m_Macro;
        /// <summary>
        /// Starts true, so a freshly built spec already counts as complete.
        /// </summary>
        private bool           m_bIsComplete   = true;

        // call this method to wire this object up with a STATISTICADialogBased object
        public void WireCommands(Object pMainParametersObject)
        {
            // Stores the owning object in the inherited ParametersObject.
            ParametersObject = pMainParametersObject;
        }

        public string[] servers
        {
            get { return m_servers; }
            set { m_servers = value; }
        }

        /// <summary>
        /// Serializer hook shared by every option property: the option is written only when the
        /// record-macro flag is clear.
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

        //this code deals with making the PI expected date formats work in all locales.
        public string startDate
        {
            get
            {
                // While saving, the stored en-US text is returned unchanged, so saved files do not
                // depend on the user's culture. At other times it is shown in the current culture.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                    return m_startDate;
                else
                    return DTForRead(m_startDate);
            }
            // Text the current culture cannot parse is retried against each installed specific
            // culture in turn. If none parses it, the text is stored unchanged, and null stays
            // null.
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


        public bool NumPointsFlag
        {
            get { return m_NumPointsFlag; }
            set { m_NumPointsFlag = value; }
        }

        public virtual bool ShouldSerializeNumPointsFlag() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public int NumPoints
        {
            get { return m_NumPoints; }
            set { m_NumPoints = value; }
        }

        public virtual bool ShouldSerializeNumPoints() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public int Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }

        public virtual bool ShouldSerializeDirection() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        public int Bdry
        {
            get { return m_Bdry; }
            set { m_Bdry = value; }
        }

        public virtual bool ShouldSerializeBdry() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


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


        public bool mergeResults
        {
            get { return m_mergeResults; }
            set { m_mergeResults = value; }
        }

        public virtual bool ShouldSerializemergeResults() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


        /// <summary>
        /// XmlSerializer does not write this, but the Macro setter copies it from the deserialized
        /// object.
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
                // The ShouldSerialize hooks check the flag, so xmlAll is set while serializing and
                // the caller's flag is put back straight afterwards. Without the restore, the
                // outer save would continue in the wrong mode.
                SetXMLSerializationFlag(XMLSerializationIdentifiers.xmlAll);

                // serialize
                m_Macro = Serialization.SerializeObject(this as PICompressedDataSpecifications);

                // set it back to the previous value
                XMLSerializationFlag = previousSerializationFlag;

                // break into lines for the statistica language
                string s = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(m_Macro));
                // The Base64 alphabet has no quote characters, so the chunks need no escaping.
                // Example: 200 characters give 2 full lines plus a remainder of 40, so three
                // literals of 80, 80 and 40.
                int len = s.Length;
                int lineSize = 80;
                int numLines = len / lineSize;
                if ((len % lineSize) != 0)
                    numLines += 1;

                // If the encoded text were empty, the line count would be zero and the getter
                // would return an empty string.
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
                // Takes bare Base64 text. The quotes and " & _" joins the getter adds must already
                // be removed, because Convert.FromBase64String throws FormatException on
                // characters outside Base64.
                byte[] bytes = Convert.FromBase64String(value);
                m_Macro = System.Text.Encoding.UTF8.GetString(bytes);
                PICompressedDataSpecifications pi = Serialization.DeserializeObject<PICompressedDataSpecifications>(m_Macro);
                // Fields are assigned directly, bypassing the property setters, so the dates are
                // not run through DTForWrite again.
                this.m_servers = pi.m_servers;
                this.m_users = pi.m_users;
                this.m_pwds = pi.m_pwds;
                this.m_tags = pi.m_tags;
                this.m_startDate = pi.m_startDate;
                this.m_stopDate = pi.m_stopDate;
                this.m_NumPointsFlag = pi.m_NumPointsFlag;
                this.m_NumPoints = pi.m_NumPoints;
                this.m_Direction = pi.m_Direction;
                this.m_Bdry = pi.m_Bdry;
                this.m_filterExprFlag = pi.m_filterExprFlag;
                this.m_filterExpr = pi.m_filterExpr;
                this.m_Show = pi.m_Show;
                this.m_goodOnly = pi.m_goodOnly;
                this.m_mergeResults = pi.m_mergeResults;
                this.m_bIsComplete = pi.m_bIsComplete;
            }
        }

        /// <summary>
        /// Macro is written only in record-macro mode, the inverse of every other hook in this
        /// class.
        /// </summary>
        public virtual bool ShouldSerializeMacro() { return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }


    }// end of public class PICompressedDataSpec : PIDataSpec
}
