/*
 * Is the COM-visible view model for weight-of-evidence deployment. It wraps one
 * WoEDeploymentResults object and copies, saves and loads itself by XML round trips. When a copy
 * is made for a serialization flag, the copy's results receive the same flag and point back at
 * this object as their parameters object.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE
{
    [ComVisible(true)]
    [Guid("c9e2a355-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class WoEDeployment : ViewModelMainBase, IWoEDeployment
    {
        private WoEDeploymentResults m_Results = new WoEDeploymentResults();
        public WoEDeploymentResults Results
        {
            get { return m_Results; }
            set
            {
                m_Results = value;
                OnPropertyChanged("Results");
            }
        }

        public WoEDeployment()
        {
        }

        public WoEDeployment(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
        }
        
        /// <summary>
        /// The base class makes the copy. If it is a WoEDeployment, its Results get the
        /// serialization flag, and ParametersObject is set to this original rather than to the
        /// copy.
        /// </summary>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object o = base.ObjectCopyFor(flag);

            if (o is WoEDeployment)
            {
                WoEDeployment m = o as WoEDeployment;
                m.Results.SetXMLSerializationFlag(flag);
                m.Results.ParametersObject = this;
            }
            return o;
        }

        /// <summary>
        /// Copies by round-tripping through XML, so only serialized state reaches the new instance.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<WoEDeployment>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<WoEDeployment>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Shares obj's Results instance instead of copying it.
            this.Results = (obj as WoEDeployment).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            WoEDeployment m = Serialization.DeserializeObject<WoEDeployment>(xml);
            // Loads only Results from the default XML, because Results is the only state this
            // class adds.
            this.Results = m.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
