/*
 * Holds the variable name and value pairs for a user-defined case. The list is an
 * ObservableCollection, so bound views see items added or removed. It is excluded from XML
 * serialization, and replacing the whole list raises no notification.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UserDefinedCaseItem
    {
        public String IndeptVarName { get; set; }
        public object Value { get; set; }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class UserDefinedCaseDialog : IUserDefinedCaseDialog
    {
        private ObservableCollection<UserDefinedCaseItem> m_UserDefinedCaseItems = new ObservableCollection<UserDefinedCaseItem>(); //list of variables for case!

        [XmlIgnore()]
        public ObservableCollection<UserDefinedCaseItem> UserDefinedCaseItems
        {
            get
            {
                return m_UserDefinedCaseItems;
            }
            set
            {
                m_UserDefinedCaseItems = value;
            }
        }
    } //end class UserDefinedCaseDialog
} //end namespace
