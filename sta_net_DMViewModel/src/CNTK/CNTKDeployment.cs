/*
 * Defines the COM-visible view model for the deployment node, which has no specifications object,
 * so QuickSpecifications is null. Copying and saving serialize the whole view model to XML, and
 * copying then reads that XML back into a new instance.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    [ComVisible(true)]
    [Guid("c9e2a51a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNTKDeployment : DataMiningViewModelMainBase, ICNTKDeployment
    {
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return null; }
        }


        #region Limited Declaration Support

        protected override object CreateCopyViewModel()
        {
            // A copy holds only the state that SaveXML writes out.
            return Serialization.DeserializeObject<CNTKDeployment>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        #endregion
    }
}
