/*
 * Holds interval settings for in-database trees: a fixed sample count of 10000 that is never
 * serialized, an interval count for continuous variables that defaults to 10, and a computation
 * method that defaults to the enum's zero value. Both setters raise change notifications.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees {
  [ComVisible(true)]
  [Guid("c9e2a156-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class IntervalComputationSpecifications : ViewModelBase, IIntervalComputationSpecifications {
    /// <summary>
    /// Read-only constant; XmlIgnore keeps it out of saved XML, so it can never be loaded from
    /// there.
    /// </summary>
    [XmlIgnore]
    public int NumberofSamples {
      get {
        return 10000;
      }
    }
    public int NumberofIntervalsForContinuousVariables {
      get {
        return m_iNumberofIntervalsForContinuousVariables;
      }
      set {
        m_iNumberofIntervalsForContinuousVariables = value;
        OnPropertyChanged("NumberofIntervalsForContinuousVariables");
      }
    }
    public IntervalsComputationalMethodType IntervalsComputationalMethod {
      get {
        return m_eIntervalsComputationalMethod;
      }
      set {
        m_eIntervalsComputationalMethod = value;
        OnPropertyChanged("IntervalsComputationalMethod");
      }
    }

    #region Local Private
    private int m_iNumberofIntervalsForContinuousVariables = 10;
    /// <summary>
    /// Left at default, which is the enum member with value zero.
    /// </summary>
    private IntervalsComputationalMethodType m_eIntervalsComputationalMethod;
    #endregion
  }
}
