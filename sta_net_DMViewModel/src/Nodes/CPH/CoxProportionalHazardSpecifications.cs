
/*
 * Declares a COM-visible class with a fixed GUID that adds nothing to CoxProportionalHazardSpecs
 * except implementing ICoxProportionalHazardSpecifications.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
  [ComVisible(true)]
  [Guid("c9e2a495-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CoxProportionalHazardSpecifications : CoxProportionalHazardSpecs, ICoxProportionalHazardSpecifications
  {
  }
}
