/*
 * Gives COM clients an IInDBWriteToDatabaseSpecifications-facing class with the same settings and
 * behavior as InDBWriteToDatabaseSpec.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement
{
    [ComVisible(true), Guid("8cccdf22-7ea5-47e4-aa04-a70c3da45c32"), ClassInterface(ClassInterfaceType.None)]
    public class InDBWriteToDatabaseSpecifications : InDBWriteToDatabaseSpec, IInDBWriteToDatabaseSpecifications
    {
        public InDBWriteToDatabaseSpecifications()
        {
        }
        
    }
    
}
