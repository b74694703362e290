/*
 * Holds the output choices for weight-of-evidence deployment as bindable properties that raise
 * change notifications. All and selected coding are two views of one field, and setting either to
 * false leaves the state unchanged. The unbounded-rules switch also sets a group box border
 * thickness, 2 when on and 0 when off. Rules and summary outputs, and generating the rules node on
 * run, start enabled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE
{
    [ComVisible(true)]
    [Guid("c9e2a359-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class WoEDeploymentResults : ViewModelBase, IWoEDeploymentResults
    {
        /// <summary>
        /// Starts true, so a new node generates the rules node when it runs unless this is turned
        /// off.
        /// </summary>
        private bool m_GenerateRulesNodeOnNodeRun = true;

        private bool m_ApplyCodingOnNodeRun;
        public bool ApplyCodingOnNodeRun
        {
            get { return m_ApplyCodingOnNodeRun; }
            set { m_ApplyCodingOnNodeRun = value; OnPropertyChanged("ApplyCodingOnNodeRun"); }
        }

        public bool GenerateRulesNodeOnNodeRun
        {
            get { return m_GenerateRulesNodeOnNodeRun; }
            set { m_GenerateRulesNodeOnNodeRun = value; OnPropertyChanged("GenerateRulesNodeOnNodeRun"); }
        }
        
        private bool m_bSummaryAll = true;
        /// <summary>
        /// AllCoding and SelectedCoding both read m_bSummaryAll, so they are always opposites. Only
        /// assigning true has an effect, which makes them work like a radio pair. Each setter
        /// notifies only its own name, so the other property's binding is not told to refresh.
        /// </summary>
        public bool AllCoding
        {
            get { return m_bSummaryAll; }
            set 
            {
                if (value)
                {
                   m_bSummaryAll = value;
                }
                OnPropertyChanged("AllCoding");
            }
        }

        public bool SelectedCoding
        {
            get { return !m_bSummaryAll; }
            set 
            {
                if (value)
                {
                    m_bSummaryAll = !value;
                }
                OnPropertyChanged("SelectedCoding"); 
            }
        }

        bool m_bSummary = true;
        public bool Summary
        {
            get { return m_bSummary; }
            set { m_bSummary = value; OnPropertyChanged("Summary"); }
        }

        private bool m_bUnboundedRulesForContinuousVariables = true;
        public bool UnboundedRules
        {
            get { return m_bUnboundedRulesForContinuousVariables; }
            set { m_bUnboundedRulesForContinuousVariables = value; OnPropertyChanged("UnboundedRules"); }
        }

        private bool m_ShowUnboundedRules = false;
        /// <summary>
        /// Sets the border thickness to 2 or 0 before notifying. Until this setter first runs, the
        /// thickness keeps its initial 2 even though this flag starts false.
        /// </summary>
        public bool ShowUnboundedRules
        {
            get { return m_ShowUnboundedRules; }
            set 
            { 
                m_ShowUnboundedRules = value; 
                if(value) {
                    RulesGroupBoxBorderThickness = 2;
                }
                else
                {
                    RulesGroupBoxBorderThickness = 0;
                }
                OnPropertyChanged("ShowUnboundedRules"); 
            }
        }

        private double m_RulesGroupBoxBorderThickness = 2;
        public double RulesGroupBoxBorderThickness
        {
            get{return m_RulesGroupBoxBorderThickness;}
            set {m_RulesGroupBoxBorderThickness = value;OnPropertyChanged("RulesGroupBoxBorderThickness");}
        }

        bool m_bRules = true;
        public bool Rules
        {
            get { return m_bRules; }
            set { m_bRules = value; OnPropertyChanged("Rules"); }
        }
    }
}
