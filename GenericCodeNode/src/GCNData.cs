/*
 * Holds a node's tabs in display order, together with its export settings, and converts both to
 * XML and back. CreateStarterNode builds a parameters tab, a code tab and an options tab with
 * change recording suspended, so a new node reports no changes. Writing emits one ExportSettings
 * element and then one Tab_n element per tab. Each Tab_n has a Type attribute from GetXmlKeyStart
 * and a body holding the tab serialized by its runtime type. Reading maps Type back to a class in
 * this namespace. ObjectChanged and ParametersAreValid combine the flags of all tabs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using Statistica.Scripting;
using System.Linq;
using System.Runtime.InteropServices;
using PropertyGridHelper;

namespace GenericCodeNode
{
    [ComVisible(true), Guid("32B193D1-2726-471F-BD3F-FFC2D3328567"), ClassInterface(ClassInterfaceType.None)]
    public class GCNData : IXmlSerializable, IGCNData
    {
        private List<GCNTab> m_tabObjects;
        /// <summary>
        /// Read and written under the keys propNodeName, propShortDesc and propLongDesc.
        /// </summary>
        private AmorphicObject m_aoExportSettings;

        public GCNData()
        {
            m_tabObjects = new List<GCNTab>();
            m_aoExportSettings = ExportNodeDialog.CreateExportNodeSettingsObject();
        }

        public AmorphicObject GetExportSettings()
        {
            return m_aoExportSettings;
        }

        /// <summary>
        /// The code tab gets the broker's first language, which on a fresh page loads that engine's
        /// sample script. First throws if the broker lists no languages.
        /// </summary>
        static public GCNData CreateStarterNode()
        {
            GCNData nodeData = new GCNData();

            ParametersPageData paramsPage = new ParametersPageData();
            paramsPage.SuspendObjectChangeRecording();
            paramsPage.Parameters = new AmorphicObject();
            paramsPage.TabName = GCNResources.ParametersTabLabel;
            paramsPage.ResumeObjectChangeRecording();

            nodeData.Tabs.Add(paramsPage);

            CodePageData codePage = new CodePageData();
            codePage.SuspendObjectChangeRecording();
            codePage.ScriptLanguage = ScriptEngineBroker.SupportedLanguages().First();
            codePage.TabName = GCNResources.CodeTabLabel;
            codePage.ResumeObjectChangeRecording();
            nodeData.Tabs.Add(codePage);

            OptionsPageData outputTab = CreateNewOptionsPageData();
            nodeData.Tabs.Add(outputTab);

            return nodeData;
        }

        /// <summary>
        /// The default options tab allows up to five inputs and has an output dataset. It is set up
        /// without marking the tab changed.
        /// </summary>
        protected static OptionsPageData CreateNewOptionsPageData()
        {
            OptionsPageData optionsData = new OptionsPageData();
            optionsData.SuspendObjectChangeRecording();
            optionsData.TabName = GCNResources.OptionsLabel;
            optionsData.MaxNumberOfInputs = 5;
            optionsData.HasOutputDataset = true;
            optionsData.ResumeObjectChangeRecording();

            return optionsData;
        }

        #region serialize the tabs
        [XmlElement(Type = typeof(CodePageData))]
        [XmlElement(Type = typeof(ParametersPageData))]
        public List<GCNTab> Tabs
        {
            get
            {
                return m_tabObjects;
            }
            set
            {
                m_tabObjects = value;
            }
        }
        #endregion

        #region tabs
        public int TabCount
        {
            get { return Tabs.Count; }
        }
        /// <summary>
        /// An index outside 0 to Count-1 returns null instead of throwing.
        /// </summary>
        public GCNTab GetTab(int index)
        {
            GCNTab retTab = null;

            if (0 <= index && index < Tabs.Count)
            {
                retTab = Tabs[index];
            }

            return retTab;
        }
        #endregion

        #region Object Changed Related
        /// <summary>
        /// True if any tab is changed; an empty tab list gives false.
        /// </summary>
        [XmlIgnore]
        public virtual bool ObjectChanged
        {
            get
            {
                return m_tabObjects.Any(x => x.ObjectChanged);
            }
        }
        #endregion

        /// <summary>
        /// Every tab must be valid; an empty list counts as valid.
        /// </summary>
        [XmlIgnore]
        public bool ParametersAreValid
        {
            get
            {
                return m_tabObjects.All(x => x.ParametersAreValid);
            }
        }

        #region IXmlSerializable implementation
        public virtual XmlSchema GetSchema()
        {
            return (null);
        }

        /// <summary>
        /// Tabs are numbered from Tab_1 in list order. Example: a parameters tab, a code tab and an
        /// options tab become Tab_1, Tab_2 and Tab_3. The ID attribute is written only when it is
        /// non-empty. The nested serializer writes each tab under an element named after its class,
        /// such as CodePageData, and ReadXml looks for that element.
        /// </summary>
        public virtual void WriteXml(XmlWriter writer)
        {
            int iTabNumber = 1;

            writer.WriteStartElement("ExportSettings");
            writer.WriteStartElement("NodeName");
            writer.WriteString(m_aoExportSettings["propNodeName"].ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("ShortDescription");
            writer.WriteString(m_aoExportSettings["propShortDesc"].ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("LongDescription");
            writer.WriteString(m_aoExportSettings["propLongDesc"].ToString());
            writer.WriteEndElement();

            writer.WriteEndElement();

            foreach (GCNTab tabObj in m_tabObjects)
            {
                string sXmlKey = "Tab_" + iTabNumber.ToString();
                iTabNumber++;
                writer.WriteStartElement(sXmlKey);

                writer.WriteStartAttribute("TabName");
                writer.WriteValue(tabObj.TabName);
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("TabIsReadOnly");
                writer.WriteValue(tabObj.TabIsReadOnly);
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("TabIsVisible");
                writer.WriteValue(tabObj.TabIsVisible);
                writer.WriteEndAttribute();

                if (!String.IsNullOrEmpty(tabObj.TabID))
                {
                    writer.WriteStartAttribute("ID");
                    writer.WriteValue(tabObj.TabID);
                    writer.WriteEndAttribute();
                }

                writer.WriteStartAttribute("Type");
                writer.WriteValue(tabObj.GetXmlKeyStart());
                writer.WriteEndAttribute();

                XmlSerializer xmlDataSerializer = new XmlSerializer(tabObj.GetType());
                xmlDataSerializer.Serialize(writer, tabObj);

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Tabs are collected in a new list that replaces m_tabObjects only at the end. A read that
        /// throws therefore leaves the previous tabs in place.
        /// </summary>
        public virtual void ReadXml(XmlReader reader)
        {
            List<GCNTab> newTabs = new List<GCNTab>();
            // Skips ahead to the first ExportSettings or Tab_ element. If neither occurs, Read
            // returns false at the end of the input and the loop stops.
            do
            {
                bool isElement = reader.NodeType == XmlNodeType.Element;
                bool fileIsExport = reader.Name == "ExportSettings";
                bool isTabElem = reader.Name.StartsWith("Tab_");
                if (isElement && (fileIsExport || isTabElem))
                {
                    break;
                }
            }
            while (reader.Read());

            if (reader.Name == "ExportSettings" && reader.NodeType == XmlNodeType.Element)
            {
                reader.ReadToDescendant("NodeName");
                m_aoExportSettings["propNodeName"] = reader.ReadElementContentAsString();
                const string kstrLongDesc = "LongDescription";

                // ReadElementContentAsString leaves the reader on the next node, which may already
                // be ShortDescription. ReadToNextSibling called there would skip past it, so it is
                // called only when the reader is elsewhere, for example on whitespace.
                if (reader.Name != "ShortDescription" || reader.NodeType != XmlNodeType.Element)
                {
                    reader.ReadToNextSibling("ShortDescription");
                }
                m_aoExportSettings["propShortDesc"] = reader.ReadElementContentAsString();

                if (reader.Name != kstrLongDesc || reader.NodeType != XmlNodeType.Element)
                {
                    reader.ReadToNextSibling(kstrLongDesc);
                }
                m_aoExportSettings["propLongDesc"] = reader.ReadElementContentAsString();
            }

            // The do-while handles the current node first, so a Tab_1 element found by the first
            // loop when there is no ExportSettings is not skipped. The loop runs until Read
            // returns false, collecting every later Tab_ element in the input.
            do
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name.IndexOf("Tab_") == 0)
                {
                    string sTabType = reader.GetAttribute("Type");
                    string sTabName = reader.GetAttribute("TabName");
                    string sTabIsReadOnly = reader.GetAttribute("TabIsReadOnly");
                    string sTabIsVisible = reader.GetAttribute("TabIsVisible");
                    string sID = reader.GetAttribute("ID");

                    // A missing TabIsReadOnly or TabIsVisible attribute yields false, not the
                    // constructor defaults.
                    bool bIsReadOnly = sTabIsReadOnly != null && bool.Parse(sTabIsReadOnly);
                    bool bIsVisible = sTabIsVisible != null && bool.Parse(sTabIsVisible);

                    GCNTab tabObj = null;
                    // Example: Type 'CodePage' gives the element name CodePageData and the type
                    // GenericCodeNode.CodePageData. An unknown Type makes Type.GetType return
                    // null, and the serializer constructor then throws.
                    string sElementName = sTabType + "Data";
                    string sFullName = "GenericCodeNode." + sElementName;
                    reader.ReadToDescendant(sElementName);
                    XmlSerializer xmlDataSerializer = new XmlSerializer(Type.GetType(sFullName));
                    tabObj = (GCNTab)xmlDataSerializer.Deserialize(reader);

                    // These attribute values override whatever the tab's own ReadXml set. An empty
                    // ID keeps the constructor's empty value.
                    tabObj.TabName = sTabName;
                    tabObj.TabIsReadOnly = bIsReadOnly;
                    tabObj.TabIsVisible = bIsVisible;
                    if (!String.IsNullOrEmpty(sID))
                    {
                        tabObj.TabID = sID;
                    }

                    newTabs.Add(tabObj);
                }
            }
            while (reader.Read());

            // Input without an options tab gets the default one appended.
            int iOutputCount = newTabs.OfType<OptionsPageData>().Count();
            if (iOutputCount == 0)
            {
                newTabs.Add(CreateNewOptionsPageData());
            }

            m_tabObjects = newTabs;
        }
        #endregion
    };// end class GCNData
}// end namespace GenericCodeNode
