/*
 * Carries a weight-of-evidence node's project XML and project file name. When the macro-recording
 * serialization flag is set, the file name is written as a quoted string and the project XML is
 * left out of the serialized output.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE
{
    [ComVisible(true)]
    [Guid("c9e2a35a-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class DMWoEViewModelSpecifications : ViewModelBase, IDMWoEViewModelSpecifications
    {
        public DMWoEViewModelSpecifications()
        {
            IsSavedAsProjectFile = false;
        }

        public bool IsSavedAsProjectFile { get; set; }

        string m_Filename;
        public string ProjectFileName
        {
            get
            {
                // For macro recording, embedded quotes are doubled and the whole name is wrapped
                // in quotes: my"file becomes "my""file". A null name is returned as is.
                if (m_Filename != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_Filename.Replace("\"", "\"\""));
                }

                return m_Filename;
            }
            set
            {
                m_Filename = value;
            }
        }

        public string ProjectXML { get; set; }

        /// <summary>
        /// XmlSerializer calls this, so the project XML is left out whenever the macro-recording
        /// flag is set.
        /// </summary>
        public bool ShouldSerializeProjectXML()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
    }
}
