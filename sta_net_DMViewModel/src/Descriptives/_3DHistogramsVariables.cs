/*
 * Holds two lists of variable names for three-dimensional histograms, each exposed both as a
 * public field and as a pass-through property, with an XmlRoot namespace so XmlSerializer can
 * store it.
 */
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Descriptives
{
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Descriptives")]
    public class _3DHistogramsVariables
    {
        public string[] m_FirstVariableList;
        public string[] m_SecondVariableList;

        /// <summary>
        /// Reads and writes only m_FirstVariableList, so the field and the property share one
        /// array; because both are public, XmlSerializer writes that array under both names.
        /// </summary>
        public string[] FirstVariableList
        {
            get
            {
                return m_FirstVariableList;
            }
            set
            {
                m_FirstVariableList = value;
            }
        }

        public string[] SecondVariableList
        {
            get
            {
                return m_SecondVariableList;
            }
            set
            {
                m_SecondVariableList = value;
            }
        }
    }
}
