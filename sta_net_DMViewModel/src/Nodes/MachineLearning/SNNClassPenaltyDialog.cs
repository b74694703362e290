/*
 * Holds per-class penalty entries for a dialog. Each ClassPenaltyItem pairs a class name with a
 * numeric penalty, and ClassPenaltyDialog exposes the items as an observable collection so bound
 * views see additions and removals.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ClassPenaltyItem
    {
        public string ClassName { get; set; }
        public double Penalty { get; set; }

    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class ClassPenaltyDialog : IClassPenaltyDialog
    {
        /// <summary>
        /// Starts as an empty collection. The XmlIgnore on the property keeps the items out of XML
        /// output, and the setter accepts any value, including null.
        /// </summary>
        private ObservableCollection<ClassPenaltyItem> m_ClassPenaltyItems = new ObservableCollection<ClassPenaltyItem>();
        [XmlIgnore]
        public ObservableCollection<ClassPenaltyItem> ClassPenaltyItems
        {
            get { return this.m_ClassPenaltyItems; }
            set { m_ClassPenaltyItems = value; }
        }
        
    }
}
