using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.CNTK;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(false)]
    public class CNTKModel : DeploymentModelBase, AlreRen.DataMinerNodes.ViewModel.CNTK.ICNTKDefinitions
    {

        /// <summary>
        /// As an alternative of using Model property
        /// you can read values from file and load it via svb script
        /// </summary>
        public override string SVBDeploymentCodeOrFile
        {
            get
            {
                // Always returns this fixed relative script path. The property has no setter
                // override, so anything assigned through the base setter is ignored by this
                // getter.
                return "\\Deployment Scripts\\ComputeFromDeepLearningModel.svb";
            }
        }

        /// <summary>
        /// Initializes the object with the CNTK model type
        /// </summary>
        public CNTKModel()
        {
            // Marks the model as a specialized type rather than the base default "All".
            this.Type = "CNTKModel";
        }

        /// <summary>
        /// Format as XML string
        /// </summary>
        public override string XML()
        {
            return Serialization.SerializeObject<CNTKModel>(this);
        }

        /// <summary>
        /// An utility function that initializes 
        /// an object by an XML string
        /// </summary>
        /// <param name="value"></param>
        public static CNTKModel CreateObject(string value)
        {
            return Serialization.DeserializeObject<CNTKModel>(value);
        }


        public void CreateFrom(string value)
        {
            // Copies only the members that ShallowCopy handles from the deserialized model.
            this.ShallowCopy(CNTKModel .CreateObject (value));
        }

        public bool ValidateSpecifications(out string errormessage)
        {
            // Always reports the model as valid, with no message.
            errormessage = null;
            return true;
        }
    }
}
