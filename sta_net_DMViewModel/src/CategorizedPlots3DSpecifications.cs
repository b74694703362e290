namespace AlreRen.DataMinerNodes.ViewModel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class represents the specific parameters
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a411-3d45-11d4-9ff4-00c04fa0d540")]        // DIID of the class interface
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedPlots3DSpecifications : CategorizedPlots3DSpec, ICategorizedPlots3DSpecifications
    {
    }
}
