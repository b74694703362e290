using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
  /// <summary>
  /// Class <c>PIEF</c> specification dialog.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a537-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PIEFSpecifications : PIEFSpec, IPIEFSpecifications
  {    
  }
}
