/*
 * COM-visible IVariableFormatSpecifications class that adds nothing to VariableFormatSpec.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a3c2-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class VariableFormatSpecifications : VariableFormatSpec, IVariableFormatSpecifications
    {
        public VariableFormatSpecifications()
        {
        }
    }
    
}
