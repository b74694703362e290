/*
 * Holds the specifications and results of the SANN time-series classification node and follows the
 * SANN regression node's pattern. That covers construction, command wiring, copying by XML round
 * trip, and a downstream document choice kept in one shared field and matched against a list built
 * from Results. It also defines this node's results and specifications base classes. The
 * specifications base pins targets to categorical only: continuous targets always read as disabled
 * and have no list. Continuous targets are also left out when serializing with the macro-recording
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
  /// <summary>
  /// COM identity; with ClassInterfaceType.None, COM clients see only
  /// ISANNTimeSeriesClassification.
  /// </summary>
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4d0-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNTimeSeriesClassification : SANNGeneralViewModelBase, ISANNTimeSeriesClassification
  {
    #region Public Properties

		[XmlIgnore]
		public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }
    
    public SANNTimeSeriesClassificationSpec Specifications { get; set; }
    public SANNTimeSeriesClassificationResults Results { get; set; }

    [XmlIgnore]
    public override bool VisibleCase { get { return true; } }
    
		[XmlIgnore]
    public override bool VisibleWeight { get { return true; } }

    #endregion

    #region Constructors

    public SANNTimeSeriesClassification()
    {
      Specifications = new SANNTimeSeriesClassificationSpec();
      Results = new SANNTimeSeriesClassificationResults();
      // scNone gives the enum getter a defined value and means no downstream document until one is
      // chosen.
      m_OutputDocumentForDownStream = SANNRegressionClassificationOutputDocumentTypes.scNone;
    }

    /// <summary>
    /// Skips the parameterless constructor: Results is null and the output document field is unset.
    /// </summary>
    public SANNTimeSeriesClassification(SANNTimeSeriesClassificationSpec specifications)
    {
      Specifications = specifications;
    }

    public SANNTimeSeriesClassification(IModel model): this()
    {
      WireCommands(model);
    }

    #endregion

    #region Implementation

    internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
    {
      object copyObject = base.ObjectCopyFor(flag);
      if (copyObject is SANNTimeSeriesClassification)
      {
        SANNTimeSeriesClassification copyExample = copyObject as SANNTimeSeriesClassification;
        // Specifications always receive the flag, but results only if they exist, because the
        // constructor above can leave them null.
        SetSampleSpecificationSerializationFlags(copyExample.Specifications, flag);
				if (copyExample.Results != null)
					copyExample.Results.SetXMLSerializationFlag(flag);
				// Carries the source's ParametersObject onto the copy's results, if the source has
				// one.
				if (Results != null && Results.ParametersObject != null)
					copyExample.Results.ParametersObject = Results.ParametersObject;
      }
      return copyObject;
    }

    public override void WireCommands(AlreRen.DataMinerNodes.ViewModel.IModel model)
    {
      base.WireCommands(model);
      Specifications.WireCommands(this);
      Results.WireCommands(this);
    }

    #endregion

    #region Serialization

		protected override object CreateCopyViewModel()
    {
			// Round trip through SaveXML and deserialization yields a copy with its own objects.
			return Serialization.DeserializeObject<SANNTimeSeriesClassification>(SaveXML());
    }

		protected override string SaveXMLViewModel()
    {
			return Serialization.SerializeObject(this);
    }
    
		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}
		
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// Takes the other node's Specifications and Results by reference; obj must be a
			// SANNTimeSeriesClassification for the casts to succeed.
			this.Specifications = (obj as SANNTimeSeriesClassification).Specifications;
			this.Results = (obj as SANNTimeSeriesClassification).Results;
		}

		public override void LoadDefaultForNode(string xml)
		{
			// Adopts just Specifications and Results from the default XML, leaving other node
			// state as it was.
			SANNTimeSeriesClassification examp = Serialization.DeserializeObject<SANNTimeSeriesClassification>(xml);
			Specifications = examp.Specifications;
			Results = examp.Results;
		}
		#endregion
    
		#region Downstream Output

		public override bool WillProduceOutputDocumentForDownstreamNode
		{
			get
			{
				return OutputDocumentType != SANNRegressionClassificationOutputDocumentTypes.scNone;
			}
		}

		[XmlIgnore]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
		{
			get
			{
				// Built from Results only while no specification is cached; later reads return the
				// stored view unchanged.
				if (m_DownstreamDocumentSpecification == null)
				{
					List<AlreRen.DataMinerNodes.ViewModel.OutputItem> outList = SANNRegressionClassificationOutputDocument.SANNRegressionClassificationOutputDocumentTypeList(Results);
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, outList);
				}

				return base.OutputDocumentForDownstreamView;
			}
		}

		[XmlIgnore]
		public override AlreRen.DataMinerNodes.ViewModel.OutputItem OutputDocumentForDownStream
		{
			get
			{
				// Returns the list item whose Value matches the selected type, or null if none
				// does.
				foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
				{
					if ((item as SANNRegressionClassificationOutputDocument).Value == OutputDocumentType)
					{
						return item as SANNRegressionClassificationOutputDocument;
					}
				}
				return null;
			}
			set
			{
				OutputDocumentType = (value as SANNRegressionClassificationOutputDocument).Value;
			}
		}

		[XmlElement("OutputDocumentType")]
		public override string OutputDocumentTypeString
		{
			// Written as the enum member name under OutputDocumentType; an unknown name makes
			// Enum.Parse throw on load.
			get { return Enum.GetName(typeof(SANNRegressionClassificationOutputDocumentTypes), m_OutputDocumentForDownStream); }
			set { m_OutputDocumentForDownStream = Enum.Parse(typeof(SANNRegressionClassificationOutputDocumentTypes), value); }
		}

		/// <summary>
		/// Typed view of the shared field; XmlIgnore keeps it out of the XML.
		/// </summary>
		[XmlIgnore]
		public SANNRegressionClassificationOutputDocumentTypes OutputDocumentType
		{
			get { return (SANNRegressionClassificationOutputDocumentTypes)m_OutputDocumentForDownStream; }
			set { m_OutputDocumentForDownStream = value; }
		}

		#endregion
	}

	#region Results/Specifications

  /// <summary>
  /// Adds nothing to its base; it gives this node's results a distinct base type.
  /// </summary>
  public class SANNTimeSeriesClassificationResultsSpecifications : SANNRegressionClassificationResultsSpecifications{}

  public class SANNTimeSeriesClassificationSpecifications : SANNRegressionClassificationSpecifications
  {
    /// <summary>
    /// Pinned: the getter always returns false, and the setter ignores its value, stores false and
    /// raises the change so that bound views read false again.
    /// </summary>
    [XmlIgnore]
    public override bool AreContinuousTargetsEnabled
    {
      get { return false; }
      set
      {
        m_bAreContinuousTargetsEnabled = false;
        OnPropertyChanged("AreContinuousTargetsEnabled");
      }
    }

    /// <summary>
    /// Pinned the other way: the getter always returns true, and any assignment stores true and
    /// notifies.
    /// </summary>
    [XmlIgnore]
    public override bool AreCategoricalTargetsEnabled
    {
      get { return true; }
      set
      {
        m_bAreCategoricalTargetsEnabled = true;
        OnPropertyChanged("AreCategoricalTargetsEnabled");
      }
    }

		/// <summary>
		/// There is no continuous target list here: reads give null and writes are discarded apart
		/// from the change notification.
		/// </summary>
		public override string[] ContinuousTargetsList
		{
			get { return null; }
			set { OnPropertyChanged("ContinuousTargetsList"); }
		}

		/// <summary>
		/// XmlSerializer's ShouldSerialize pattern: ContinuousTargets is written except when the
		/// xmlrecordMacro flag is set.
		/// </summary>
		public override bool ShouldSerializeContinuousTargets()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}
	}

  #endregion
}
