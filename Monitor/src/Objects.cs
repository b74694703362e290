/*
 * Keeps a multi-phase configuration as a list of named phases, each holding a phase XML string
 * wrapped in comment markers, and turns the whole list to and from XML with XmlSerializer.
 * MultiPhaseMSPC is the serializable container: its OpenXML methods replace its phase list from a
 * string, an array or a file, and XMLString and the deployment methods serialize it back.
 * MSPCDeployment owns one container and, depending on the Start form's selected action, either
 * appends a new phase named through a dialog or reloads existing XML for editing. ObjectMonitor
 * and Profile only hold fields.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;

namespace Monitor
{
    /// <summary>
    /// One named phase. Phase holds the XML exactly as stored, which AddPhase and InsertPhase wrap
    /// in comment markers first. The public fields and the parameterless constructor let
    /// XmlSerializer create and fill instances.
    /// </summary>
    [Guid("4AF0DC3D-1011-4bd7-902A-882225035254"),
         ClassInterface(ClassInterfaceType.AutoDual)]
    public class MSPCPhase
    {
        public string Phase;
        public string PhaseName;
        public MSPCPhase()
        {
        }
        /// <summary>
        /// Takes the name first and the XML second, the reverse of the field order above.
        /// </summary>
        public MSPCPhase(string name, string xml)
        {
            Phase = xml;
            PhaseName = name;
        }
    }
    [Guid("ECFF8E87-5344-4fbe-8397-380AA4CB9507"),
         ClassInterface(ClassInterfaceType.AutoDual)]
    public class MultiPhaseMSPC
    {
        /// <summary>
        /// Untyped list of MSPCPhase items, null until a phase is added or XML is opened; Xmltypes
        /// must be passed to every serializer so these items can be written and read back.
        /// </summary>
        public ArrayList m_ListOfPhases;

        public MultiPhaseMSPC()
        {
        }
  
        public Type[] Xmltypes
        {
            get {
                return (new Type[] {
                typeof(MSPCPhase)});
            }
        }
        /// <summary>
        /// Deserializes a whole MultiPhaseMSPC and copies only its phase list into this instance.
        /// Any exception, including a null or malformed string, is swallowed and gives false,
        /// leaving the current list untouched.
        /// </summary>
        public Boolean OpenXML(string xml)
        {
            System.IO.StringReader sr = null;
            XmlSerializer xs = null;
            MultiPhaseMSPC mmspc = null;
            try
            {
                sr = new System.IO.StringReader(xml);
                xs = new XmlSerializer(typeof(MultiPhaseMSPC), Xmltypes);
                mmspc = (MultiPhaseMSPC)xs.Deserialize(sr);
                sr.Close();
                this.m_ListOfPhases = mmspc.m_ListOfPhases;
                return true;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Serializes this object with the same extra types that OpenXML expects; returns null if
        /// serialization throws.
        /// </summary>
        public string XMLString()
        {
            XmlSerializer xs = null;
            StringWriter w = null;
            string s = null;
            try
            {
                xs = new XmlSerializer(typeof(MultiPhaseMSPC), Xmltypes);
                w = new StringWriter();
                xs.Serialize(w, this);
                s = w.ToString();
                w.Close();
                return s;
            }
            catch
            {
            }
            return null;
        }

        public string XMLMSPCDeployment()
        {
            return XMLString();
        }
        /// <summary>
        /// Hands the serialized text to Functions.ConvertStringToBinaryFormat; null when
        /// serialization failed.
        /// </summary>
        public Array ArrayMSPCDeployment()
        {
            string s = XMLString();
            if (s != null)
                return Functions.ConvertStringToBinaryFormat(s);
            return null;
        }

        /// <summary>
        /// These markers must match exactly what UncommentXML strips by length: four characters at
        /// the start, three at the end.
        /// </summary>
        private String XMLCommentStart
        {
            get
            {
                return "<!--";
            }
        }
        private String XMLCommentEnd
        {
            get
            {
                return "-->";
            }
        }
        /// <summary>
        /// Removes an entry only when the item at index phaseid also has the given name. For
        /// example, ("A", 2) removes item 2 only if it is named "A"; otherwise nothing changes. A
        /// null list shows a message box instead.
        /// </summary>
        public void DeletePhase(String phasename, int phaseid)
        {
            if (m_ListOfPhases != null)
            {
                for (int idx = 0; idx < m_ListOfPhases.Count; idx++)
                {
                    if ((((MSPCPhase)m_ListOfPhases[idx]).PhaseName == phasename) &&
                        (idx == phaseid))
                    {
                        m_ListOfPhases.RemoveAt(idx);
                        break;
                    }
                }
            }
            else
                System.Windows.Forms.MessageBox.Show("There are no Phases to delete. Please add phases or else this configuration will lose its integrity as MultiPhase MSPC module");
        }
        /// <summary>
        /// Creates the list on first use, wraps the XML in comment markers and appends the phase at
        /// the end.
        /// </summary>
        public void AddPhase(String phasename, String xmlPhase)
        {
            if (m_ListOfPhases == null)
                m_ListOfPhases = new ArrayList();
            xmlPhase = XMLCommentStart + xmlPhase + XMLCommentEnd;
            m_ListOfPhases.Add(new MSPCPhase(phasename, xmlPhase));
        }
        /// <summary>
        /// phaseid must lie between 0 and Count inclusive; otherwise ArrayList.Insert throws, and
        /// nothing here catches it.
        /// </summary>
        public void InsertPhase(String phasename, String xmlPhase, int phaseid)
        {
            if (m_ListOfPhases == null)
                m_ListOfPhases = new ArrayList();
            xmlPhase = XMLCommentStart + xmlPhase + XMLCommentEnd;
            m_ListOfPhases.Insert(phaseid, new MSPCPhase(phasename, xmlPhase));
        }
        /// <summary>
        /// With a source, loads it first and appends only if it parsed, so false means the source
        /// was unreadable. A null source discards any existing phases and starts a list holding
        /// just this one.
        /// </summary>
        public Boolean AddPhase(String xmlSource, String phasename, String xmlPhase)
        {
            if (xmlSource != null)
            {
                if (OpenXML(xmlSource))
                {
                    AddPhase(phasename, xmlPhase);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                m_ListOfPhases = new ArrayList();
                AddPhase(phasename, xmlPhase);
                return true;
            }
        }
        public Int32 NumberOfPhases()
        {
            if (m_ListOfPhases == null)
                return 0;
            else
                return m_ListOfPhases.Count;
        }
        /// <summary>
        /// Returns null rather than an empty array when there are no phases.
        /// </summary>
        public String[] PhaseNamesList()
        {
            if (NumberOfPhases() == 0)
                return null;
            String[] list = new String[NumberOfPhases()];
            for (Int32 i = 0; i < m_ListOfPhases.Count; i++)
            {
                list[i] = ((MSPCPhase)m_ListOfPhases[i]).PhaseName;
            }
            return list;
        }
        /// <summary>
        /// Strips the markers by position without checking them. For example, "&lt;!--abc--&gt;"
        /// has length 10, so Substring(4, 3) gives "abc". A string shorter than seven characters
        /// throws.
        /// </summary>
        private String UncommentXML(String xml)
        {
            Int32 len = xml.Length;
            return xml.Substring(XMLCommentStart.Length,
                len - XMLCommentStart.Length - XMLCommentEnd.Length);
        }
        /// <summary>
        /// Returns the unwrapped XML of the first phase with this name, so a later duplicate name
        /// is never reached; null when nothing matches.
        /// </summary>
        public String XMLForPhase(String phasename)
        {
            if (NumberOfPhases() == 0)
                return null;
            for (Int32 i = 0; i < m_ListOfPhases.Count; i++)
            {
                if (((MSPCPhase)m_ListOfPhases[i]).PhaseName == phasename)
                {
                    return UncommentXML(((MSPCPhase)m_ListOfPhases[i]).Phase);
                }
            }
            return null;
        }
        /// <summary>
        /// Converts the array to text with Functions.ConvertBinaryArrayToString, then follows the
        /// string path, including its false-on-failure rule.
        /// </summary>
        public Boolean OpenXML(Array arr)
        {
            string s = Functions.ConvertBinaryArrayToString(ref arr);
            return OpenXML(s);
        }
        /// <summary>
        /// Same result rules as OpenXML(string), but reads the serialized container from a file
        /// path.
        /// </summary>
        public Boolean OpenXMLFromFile(String file)
        {
            try
            {
                TextReader r = new StreamReader(file);
                XmlSerializer xs = new XmlSerializer(typeof(MultiPhaseMSPC), Xmltypes);
                MultiPhaseMSPC mmspc = (MultiPhaseMSPC)xs.Deserialize(r);
                r.Close();
                this.m_ListOfPhases = mmspc.m_ListOfPhases;
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
    }

    /// <summary>
    /// Ties one MultiPhaseMSPC to the Start form; m_MultiplePhaseMSPC decides whether
    /// MSPCDeploymentCode uses multi-phase handling at all.
    /// </summary>
    class MSPCDeployment
    {
        internal MultiPhaseMSPC m_MultiPhase = new MultiPhaseMSPC();
        internal Boolean m_MultiplePhaseMSPC = false;
        internal Start m_Start;
        internal MSPCDeployment(Start start) { m_Start = start; }

        /// <summary>
        /// AddMSPCPhase
        /// 1. case 1 xml is null. this is a new occurence
        /// 2. case 2 xml is not null this is an existing occurence thats being deployed as MSPC Multiphase
        /// existing
        /// </summary>
        /// <param name="phasename"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        internal String AddMSPCPhase(String phasename, String xml)
        {
            // Passing a null source resets the list, so the returned XML holds only this one
            // phase; null only if serialization fails.
            if (m_MultiPhase.AddPhase(null, phasename, xml))
            {
                return m_MultiPhase.XMLString();
            }
            return null;
        }
        /// <summary>
        /// If the existing XML cannot be loaded, the user chooses: Yes returns the phase XML alone,
        /// No returns null. Otherwise the phase is appended to the loaded list and the whole
        /// container is returned.
        /// </summary>
        internal String AddMSPCPhase(String existingxml, String phasename, String phasexml)
        {
            if (!m_MultiPhase.OpenXML(existingxml))
            {
                System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(m_Start, MonitorResource.ID_STATISTICA_Monitor_NotAMultiPhaseProject, MonitorResource.ID_STATISTICA_Monitor_Warning, System.Windows.Forms.MessageBoxButtons.YesNo);

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    return phasexml;
                }
                else
                    return null;
            }
            else
            {
                m_MultiPhase.AddPhase(phasename, phasexml);
                return (m_MultiPhase.XMLString());
            }
        }
        /// <summary>
        /// Suggests the given name or a default ending in the next phase number, so with two stored
        /// phases the default ends in 3, and with no list it ends in 1. Returns whatever GetText
        /// gives; callers treat null as a cancel.
        /// </summary>
        internal String PhaseName(String phasename)
        {
            int phasenumber = 1;
            if ((m_MultiPhase != null) && (m_MultiPhase.m_ListOfPhases != null))
            {
                phasenumber = m_MultiPhase.m_ListOfPhases.Count + 1;
            }

            string s = (phasename != null) ? phasename : MonitorResource.ID_STATISTICA_Monitor_DefaultPhaseName + " " + phasenumber.ToString();
            GetTextDialog g = new GetTextDialog(MonitorResource.ID_STATISTICA_Monitor_PhaseNameDialogTitle, s);
            return g.GetText(m_Start);
        }
        /// <summary>
        /// Compares the lists position by position, so reordering the same phases counts as a
        /// change, as does any difference in count, phase XML or name. Returns false when either
        /// list is null.
        /// </summary>
        internal Boolean IsThereAChangeInPhases(ArrayList OriginalList, ArrayList NewList)
        {

            if ((OriginalList != null) && (NewList != null))
            {
                if (OriginalList.Count != NewList.Count)
                    return true;
                for (int i = 0; i < OriginalList.Count; i++)
                {
                    if ((((MSPCPhase)OriginalList[i]).Phase.CompareTo(
                        ((MSPCPhase)NewList[i]).Phase) != 0)
                        ||
                        (((MSPCPhase)OriginalList[i]).PhaseName.CompareTo(
                        ((MSPCPhase)NewList[i]).PhaseName) != 0))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Create with multi-phase asks for a name and appends Start.PMML as a new phase. Any other
        /// action with multi-phase reloads xmlSource and opens the edit dialog. Without
        /// multi-phase, xmlSource comes back unchanged; null means nothing should be deployed.
        /// </summary>
        internal String MSPCDeploymentCode(ref String xmlSource)
        {
            String[] res;

            if (m_Start.SelectAction == Action.Create)
            {
                if (m_MultiplePhaseMSPC)
                {
                    String phasename = PhaseName(null);
                    if (phasename != null)
                    {
                        m_MultiPhase.AddPhase(phasename, m_Start.PMML);
                        return m_MultiPhase.XMLMSPCDeployment();
                    }
                    else
                        return null;
                }
            }
            else if (m_MultiplePhaseMSPC)
            {
                res = ResourceFunctions.Resources(new String[] {
                    "ID_STATISTICA_MonitorQualifier", "ID_STATISTICA_MonitorSection",
                    "ID_STATISTICA_Monitor_Name", "ID_STATISTICA_Monitor_ID"
                    });
                if (m_MultiPhase.OpenXML(xmlSource))
                {
                    // The dialog receives the container by reference and may change its phase list
                    // in place; OriginalPhaseState is its snapshot for the comparison below.
                    ModifyAnalysisConfiguration m = new ModifyAnalysisConfiguration(ref m_MultiPhase, ref m_Start);
                    System.Windows.Forms.DialogResult dr = m.ShowDialog(new WindowWrapper(m_Start.m_AnalysisWindowHandle));
                    // New XML is returned only when the phases really changed and the dialog was
                    // not cancelled; an unchanged or cancelled edit gives null.
                    if (IsThereAChangeInPhases(m.OriginalPhaseState, m_MultiPhase.m_ListOfPhases) &&
                        (dr != System.Windows.Forms.DialogResult.Cancel))
                    {
                        return m_MultiPhase.XMLMSPCDeployment();
                    }
                    else
                        return null;
                }
                else
                {
                    // xmlSource could not be read as a multi-phase container, so the user is
                    // warned and nothing is returned.
                    System.Windows.Forms.MessageBox.Show(m_Start, MonitorResource.ID_STATISTICA_Monitor_AnalysisNotMultiphaseMSPC,
                         MonitorResource.ID_STATISTICA_Monitor_Warning);
                    return null;
                }
            }
            return xmlSource;
        }
    }
    /// <summary>
    /// The profile, folder and monitor IDs start at -1; the default name comes from a resource
    /// string.
    /// </summary>
    class ObjectMonitor
    {
        internal string m_MonitorName = ResourceFunctions.Resources("ID_STATISTICS_Monitor_DefaultName");
        internal int m_profileID = -1;
        internal int m_FolderID = -1;
        internal int m_MonitorID = -1;
        internal int m_AnalysisIdentifier;
        internal bool m_AutopdateData;
        internal TalreRix.DocumentRevisionConstant m_ProfileVersion;
        internal ArrayList m_GroupUserList;

        internal ObjectMonitor()
        {
        }
    }
    /// <summary>
    /// The name and monitor type start as empty strings, so the four-argument constructor leaves
    /// m_MonitorType empty rather than null.
    /// </summary>
    class Profile
    {
        internal int m_UID;
        internal int m_PID;
        internal int m_PType;
        internal string m_Name = "";
        internal string m_MonitorType = "";
        internal Profile()
        {
        }
        internal Profile(int uid, int pid, int ptype, string name)
        {
            m_UID = uid;
            m_PID = pid;
            m_PType = ptype;
            m_Name = name;
        }
        internal Profile(int uid, int pid, int ptype, string name, string monitortype)
        {
            m_UID = uid;
            m_PID = pid;
            m_PType = ptype;
            m_Name = name;
            m_MonitorType = monitortype;
        }
    }
}
