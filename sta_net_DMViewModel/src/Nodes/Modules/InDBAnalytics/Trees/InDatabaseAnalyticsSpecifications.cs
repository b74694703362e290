/*
 * Supplies an in-database specifications object that holds interval computation settings, and two
 * CHAID tree node view models, one for classification and one for regression, built on the ITrees
 * CHAID nodes. Each tree node attaches a fresh InDatabaseAnalyticsSpecifications to its inherited
 * Specifications when it is constructed. Each overrides copy, save and load so the XML round trip
 * uses its own derived type, which keeps the in-database settings in copies and saved defaults.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees {
  [ComVisible(true)]
  [Guid("c9e2a394-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class InDatabaseAnalyticsSpecifications : ViewModelBase, IInDatabaseAnalyticsSpecifications {
    /// <summary>
    /// Replacing the interval settings raises a change notification so bound views refresh.
    /// </summary>
    public IntervalComputationSpecifications IntervalComputationSpecificationsObject {
      get {
        return m_IntervalComputationSpecificationsObject;
      }
      set {
        m_IntervalComputationSpecificationsObject = value;
        OnPropertyChanged("IntervalComputationSpecificationsObject");
      }
    }

    #region Local Private
    /// <summary>
    /// Starts with its own default instance, so the property is non-null unless a caller sets null.
    /// </summary>
    IntervalComputationSpecifications m_IntervalComputationSpecificationsObject = new IntervalComputationSpecifications();
    #endregion
  }
  //---
  [ComVisible(true)]
  [Guid("c9e2a396-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDClassificationInDB : ITrees.ItreesCHAIDClassification {
    /// <summary>
    /// Runs after the base constructor and relies on the inherited Specifications being non-null by
    /// then.
    /// </summary>
    public ItreesCHAIDClassificationInDB() {
      Specifications.InDatabaseAnalyticsSpecificationsObject = new InDatabaseAnalyticsSpecifications();
    }

    /// <summary>
    /// Serializes and parses as the derived type, so the copy is again an
    /// ItreesCHAIDClassificationInDB.
    /// </summary>
    protected override object CreateCopyViewModel() {
      return Serialization.DeserializeObject<ItreesCHAIDClassificationInDB>(SaveXML());
    }

    protected override string SaveXMLViewModel() {
      string a = Serialization.SerializeObject<ItreesCHAIDClassificationInDB>(this);
      return a;
    }

    /// <summary>
    /// obj must be this derived type; its child objects are taken by reference, not copied.
    /// </summary>
    protected override void LoadThisObject(object obj) {
      base.LoadThisObject(obj);
      Specifications = (obj as ItreesCHAIDClassificationInDB).Specifications;
      Results = (obj as ItreesCHAIDClassificationInDB).Results;
    }

    /// <summary>
    /// Takes only Specifications and Results from the parsed XML.
    /// </summary>
    public override void LoadDefaultForNode(string xml) {
      ItreesCHAIDClassificationInDB newobj = Serialization.DeserializeObject<ItreesCHAIDClassificationInDB>(xml);
      Specifications = newobj.Specifications;
      Results = newobj.Results;
    }
  }
  //---
  [ComVisible(true)]
  [Guid("c9e2a3b9-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class ItreesCHAIDRegressionInDB : ITrees.ItreesCHAIDRegression {
    /// <summary>
    /// Same setup as the classification node, applied to the regression tree.
    /// </summary>
    public ItreesCHAIDRegressionInDB() {
      Specifications.InDatabaseAnalyticsSpecificationsObject = new InDatabaseAnalyticsSpecifications();
    }

    protected override object CreateCopyViewModel() {
      return Serialization.DeserializeObject<ItreesCHAIDRegressionInDB>(SaveXML());
    }

    protected override string SaveXMLViewModel() {
      string a = Serialization.SerializeObject<ItreesCHAIDRegressionInDB>(this);
      return a;
    }

    protected override void LoadThisObject(object obj) {
      base.LoadThisObject(obj);
      Specifications = (obj as ItreesCHAIDRegressionInDB).Specifications;
      Results = (obj as ItreesCHAIDRegressionInDB).Results;
    }

    public override void LoadDefaultForNode(string xml) {
      ItreesCHAIDRegressionInDB newobj = Serialization.DeserializeObject<ItreesCHAIDRegressionInDB>(xml);
      Specifications = newobj.Specifications;
      Results = newobj.Results;
    }
  }
}
