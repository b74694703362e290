/*
 * Exposes the inherited CategorizedQuantileQuantilePlots2DSpec settings as a COM-visible class
 * with a fixed GUID, adding no members of its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel
{
  [Guid("c9e2a45c-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class CategorizedQuantileQuantilePlots2DSpecifications : CategorizedQuantileQuantilePlots2DSpec, ICategorizedQuantileQuantilePlots2DSpecifications  
  {

   
  }
}
