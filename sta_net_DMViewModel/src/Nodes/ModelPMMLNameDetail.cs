/*
 * Stores the PMML text and its 4.2 form as plain settable strings; the inherited name, dependent
 * variable and model type are derived from PMML.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[Guid("c9e2a52b-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ModelPMMLNameDetail : ModelPMMLNameDetailBase, IModelDataDetails
    {
        public override string PMML
        {
            get;
            set;
        }
        public override string PMML4_2
        {
            get;
            set;
        }
    }
}
