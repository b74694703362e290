using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using STATISTICADataMiner;

namespace SVBNodes
{
    /// <summary>
    /// The .NET side of an SVB-scripted data miner node: shows the node's parameters, given as the
    /// node script's parameter dictionary, in SVBNodeView, and writes the edited values back.
    /// Used by SVBNodeView and ValueType.RulesInfo.
    /// </summary>
    [ComVisible(true)]
    [Guid("8A4C2E6F-1B3D-4F5A-9C7E-2D6B8F0A1C34")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SVBNodes.SVBNodes")]
    public class SVBNodes : ISVBNodes
    {
        private DataMinerNode m_NodePtr;
        private IDMNodeHelper m_DataMinerHelper;

        /// <summary>
        /// Builds the dialog's tabs from the parameter dictionary and shows it; on OK every shown
        /// parameter's value goes back into the dictionary under its control name.
        /// </summary>
        public bool EditParameters(Dictionary<string, object> dictParam, DataMinerNode nodePtr, IDMNodeHelper dataMinerHelper, int hwndParent)
        {
            m_NodePtr = nodePtr;
            m_DataMinerHelper = dataMinerHelper;

            SVBNodeView view = new SVBNodeView(this);
            new WindowInteropHelper(view).Owner = new IntPtr(hwndParent);
            view.AddDynamicContent(dictParam, nodePtr, dataMinerHelper);
            if (view.ShowDialog() != true)
            {
                return false;
            }

            foreach (string listName in view.DCObject.GetPropertyNames().ToList())
            {
                foreach (ValueType value in (List<object>)view.DCObject.GetProperty(listName))
                {
                    dictParam[value.GetNameAsString()] = ValueForWriteBack(value);
                }
            }
            return true;
        }

        /// <summary>
        /// A choice list gives back the chosen number, a rules editor its rules text, every other
        /// control its value.
        /// </summary>
        public static object ValueForWriteBack(ValueType value)
        {
            if (value.EnumInfoObject != null)
            {
                return value.EnumInfoObject.GetSelectedValueForWriteBack();
            }
            if (value.RulesInfoObject != null)
            {
                return value.RulesInfoObject.RulesValue;
            }
            return value.objValue;
        }

        /// <summary>
        /// The host's rules editor on the given rules; returns them unchanged when nothing was edited.
        /// </summary>
        public string EditRules(string rules, IntPtr hWnd, bool bLink)
        {
            bool useAdvisor = bLink;
            bool isXml;
            string edited = rules ?? string.Empty;
            m_DataMinerHelper.EditRules(m_NodePtr, (int)hWnd, ref edited, ref useAdvisor, out isXml);
            return edited;
        }

        #region ISVBNodes: the node's by-group settings, kept by the host
        public void ByGroupDialog()
        {
            m_NodePtr.EditByGroup();
        }

        public bool IsByGroupForNodeOn()
        {
            return m_NodePtr.ByGroupEnabled;
        }

        public bool NodeSupportByGroup()
        {
            return m_NodePtr.SupportsByGroup;
        }
        #endregion
    }
}
