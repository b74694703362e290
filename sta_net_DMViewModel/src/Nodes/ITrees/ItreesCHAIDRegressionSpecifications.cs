/*
 * Regression variant of the CHAID specification; it adds only an empty constructor and the
 * regression interface.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
  [ComVisible(true), Guid("c9e2a0fe-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDRegressionSpecifications : ItreesCHAIDSpecification, IItreesCHAIDRegressionSpecifications
  {
    public ItreesCHAIDRegressionSpecifications()
    {
    }

      }
  }
