/*
 * Holds the specifications and results of the SANN time-series regression node and follows the
 * same pattern as the other SANN nodes. That covers creation, command wiring, copies through XML,
 * and a downstream document choice stored in one field and matched against a list built from
 * Results. It also defines this node's results and specifications bases. The specifications base
 * pins targets to continuous only: categorical targets always read as disabled and have no list.
 * Categorical targets are omitted when serializing with the macro-recording flag.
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
  /// COM identity; with ClassInterfaceType.None, access from COM is only through
  /// ISANNTimeSeriesRegression.
  /// </summary>
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4c9-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNTimeSeriesRegression : SANNGeneralViewModelBase, ISANNTimeSeriesRegression
  {
    #region Public Properties

		[XmlIgnore]
		public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }

    public SANNTimeSeriesRegressionSpec Specifications { get; set; }
    public SANNTimeSeriesRegressionResults Results { get; set; }

    [XmlIgnore]
    public override bool VisibleCase { get { return true; } }
    
		[XmlIgnore]
    public override bool VisibleWeight { get { return true; } }

    #endregion

    #region Constructors

    public SANNTimeSeriesRegression()
    {
      Specifications = new SANNTimeSeriesRegressionSpec();
      Results = new SANNTimeSeriesRegressionResults();
      // With scNone set, the node produces no downstream document until another type is selected.
      m_OutputDocumentForDownStream = SANNRegressionClassificationOutputDocumentTypes.scNone;
    }

    /// <summary>
    /// Does not chain to this(): Results stays null and m_OutputDocumentForDownStream is not
    /// initialized.
    /// </summary>
    public SANNTimeSeriesRegression(SANNTimeSeriesRegressionSpec specifications)
    {
      Specifications = specifications;
    }

    public SANNTimeSeriesRegression(IModel model): this()
    {
      WireCommands(model);
    }

    #endregion

    #region Implementation

    internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
    {
      object copyObject = base.ObjectCopyFor(flag);
      if (copyObject is SANNTimeSeriesRegression)
      {
        SANNTimeSeriesRegression copyExample = copyObject as SANNTimeSeriesRegression;
        // The flag reaches the copy's specifications through the base helper, and its results only
        // when they are not null.
        SetSampleSpecificationSerializationFlags(copyExample.Specifications, flag);
				if (copyExample.Results != null)
					copyExample.Results.SetXMLSerializationFlag(flag);
				// If the source has a ParametersObject, the copy's results receive it.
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
			// Copy by serializing and deserializing, so no Specifications or Results object is
			// shared with this node.
			return Serialization.DeserializeObject<SANNTimeSeriesRegression>(SaveXML());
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
			// By-reference adoption of the other node's parts; obj is expected to be a
			// SANNTimeSeriesRegression.
			this.Specifications = (obj as SANNTimeSeriesRegression).Specifications;
			this.Results = (obj as SANNTimeSeriesRegression).Results;
		}

		public override void LoadDefaultForNode(string xml)
		{
			// Only the Specifications and Results of the default node are taken over.
			SANNTimeSeriesRegression examp = Serialization.DeserializeObject<SANNTimeSeriesRegression>(xml);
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
				// The list reflects Results as they are when no specification is cached yet; once
				// cached, it is reused.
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
				// Scans the outputs for the entry whose Value equals OutputDocumentType; null if
				// absent.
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
			// Stored by member name under OutputDocumentType; Enum.Parse throws on a name that is
			// not a member.
			get { return Enum.GetName(typeof(SANNRegressionClassificationOutputDocumentTypes), m_OutputDocumentForDownStream); }
			set { m_OutputDocumentForDownStream = Enum.Parse(typeof(SANNRegressionClassificationOutputDocumentTypes), value); }
		}

		/// <summary>
		/// XmlIgnore typed view over the same shared field as the string property.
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
  /// Empty subclass that gives this node's results a base type of their own.
  /// </summary>
  public class SANNTimeSeriesRegressionResultsSpecifications : SANNRegressionClassificationResultsSpecifications{}

  public class SANNTimeSeriesRegressionSpecifications : SANNRegressionClassificationSpecifications
  {
    /// <summary>
    /// Always reads true; the setter ignores its value, stores true and raises the change.
    /// </summary>
    [XmlIgnore]
    public override bool AreContinuousTargetsEnabled
    {
      get { return true; }
      set
      {
        m_bAreContinuousTargetsEnabled = true;
        OnPropertyChanged("AreContinuousTargetsEnabled");
      }
    }

    /// <summary>
    /// Always reads false; any assignment stores false and notifies bound views.
    /// </summary>
    [XmlIgnore]
    public override bool AreCategoricalTargetsEnabled
    {
      get { return false; }
      set
      {
        m_bAreCategoricalTargetsEnabled = false;
        OnPropertyChanged("AreCategoricalTargetsEnabled");
      }
    }

		/// <summary>
		/// No categorical target list for this node: reads return null and writes only raise the
		/// notification.
		/// </summary>
		public override string[] CategoricalTargetsList
		{
			get { return null; }
			set { OnPropertyChanged("CategoricalTargetsList"); }
		}

		/// <summary>
		/// Using XmlSerializer's ShouldSerialize pattern, CategoricalTargets is written unless the
		/// xmlrecordMacro flag is set.
		/// </summary>
		public override bool ShouldSerializeCategoricalTargets()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}
	}

  #endregion
}
