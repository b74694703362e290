/*
 * Base class for the node's tabs. It holds display state, name and ID, plus a change flag that
 * setters update and that can be switched off while a tab is set up. The XML methods here do
 * nothing and subclasses override them; GCNData writes the tab-level fields as attributes instead.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace GenericCodeNode
{
    [ComVisible(true), Guid("782B6CF3-C853-4E24-AB28-9FFAF6F52B8A"), ClassInterface(ClassInterfaceType.None)]
    public abstract class GCNTab : IXmlSerializable, IGCNTab
    {
        private bool m_TabIsVisible;
        private bool m_TabIsReadOnly;
        private String m_TabName;
        private String m_TabID;

        private bool m_bRecordObjectChanges;
        private bool m_bObjectChanged;

        public GCNTab(bool tabVisibility = true, bool tabReadOnly = false)
        {
            m_TabIsVisible = tabVisibility;
            m_TabIsReadOnly = tabReadOnly;
            m_TabID = string.Empty;

            m_bRecordObjectChanges = true;
            m_bObjectChanged = false;
        }

        public bool TabIsVisible
        {
            get
            {
                return m_TabIsVisible;
            }
            set
            {
                m_TabIsVisible = value;
            }
        }
        public bool TabIsReadOnly
        {
            get
            {
                return m_TabIsReadOnly;
            }
            set
            {
                m_TabIsReadOnly = value;
            }
        }
        public string TabName
        {
            get
            {
                return m_TabName;
            }
            set
            {
                m_TabName = value;
            }
        }

        public String TabID
        {
            get { return m_TabID; }
            set { m_TabID = value; }
        }

        public virtual System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public virtual void WriteXml(System.Xml.XmlWriter writer)
        {
        }

        public virtual void ReadXml(System.Xml.XmlReader reader)
        {
        }

        #region Object Changed Related
        [XmlIgnore]
        public virtual bool ObjectChanged
        {
            get
            {
                return m_bObjectChanged;
            }
            // While recording is suspended, every assignment is dropped, including false.
            set
            {
                if (m_bRecordObjectChanges)
                {
                    m_bObjectChanged = value;
                }
            }
        }

        /// <summary>
        /// Suspend and resume calls are not counted. A single Resume turns recording back on,
        /// however many Suspend calls came before it.
        /// </summary>
        internal void SuspendObjectChangeRecording()
        {
            m_bRecordObjectChanges = false;
        }

        internal void ResumeObjectChangeRecording()
        {
            m_bRecordObjectChanges = true;
        }
        #endregion

        /// <summary>
        /// GCNData requires every tab to report true for the node to count as valid.
        /// </summary>
        [XmlIgnore]
        public virtual bool ParametersAreValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Subclasses return a prefix that, with 'Data' appended, names their class. GCNData relies
        /// on this to read the tab back.
        /// </summary>
        public virtual string GetXmlKeyStart()
        {
            return null;
        }

        public virtual string GetXamlTemplate()
        {
            return null;
        }

    }; // end class GCNTab
}// end namespace GenericCodeNode
