/*
 * Holds the specifications and results of the SANN regression node for SANNGeneralViewModelBase.
 * The parameterless constructor creates both and starts with no downstream document, and the
 * IModel constructor then wires commands into them. Copies are made by an XML round trip, and
 * ObjectCopyFor adds serialization flags and the results' ParametersObject to the copy. The
 * downstream choice is one shared field, read as SANNRegressionClassificationOutputDocumentTypes
 * and persisted by member name. It is matched against an output list built from Results.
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
  /// The Guid is the COM identity, and ClassInterfaceType.None limits COM access to
  /// ISANNRegression.
  /// </summary>
  [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a4b9-3d45-11d4-9ff4-00c04fa0d540")]
  public class SANNRegression : SANNGeneralViewModelBase, ISANNRegression
  {
    #region Public Properties

		[XmlIgnore]
		public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }
    
    public SANNRegressionSpec Specifications { get; set; }
    public SANNRegressionResults Results { get; set; }

    [XmlIgnore]
    public override bool VisibleCase { get { return true; } }
    
		[XmlIgnore]
    public override bool VisibleWeight { get { return true; } }

    #endregion

    #region Constructors

    public SANNRegression()
    {
      Specifications = new SANNRegressionSpec();
      Results = new SANNRegressionResults();
      // Starting at scNone means OutputDocumentType casts a defined value and
      // WillProduceOutputDocumentForDownstreamNode reports false.
      m_OutputDocumentForDownStream = SANNRegressionClassificationOutputDocumentTypes.scNone;
    }

    /// <summary>
    /// This constructor does not chain to the parameterless one, so Results stays null and the
    /// output document field is left unset.
    /// </summary>
    public SANNRegression(SANNRegressionSpec specifications)
    {
      Specifications = specifications;
    }

    public SANNRegression(IModel model): this()
    {
      WireCommands(model);
    }

    #endregion

    #region Implementation

    internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
    {
      object copyObject = base.ObjectCopyFor(flag);
      if (copyObject is SANNRegression)
      {
        SANNRegression copyExample = copyObject as SANNRegression;
        // The flag goes to the copy's specifications through the base helper. Results get it only
        // when present, since the specifications-only constructor leaves them null.
        SetSampleSpecificationSerializationFlags(copyExample.Specifications, flag);
				if (copyExample.Results != null)
					copyExample.Results.SetXMLSerializationFlag(flag);
				// When the source has a ParametersObject, it is assigned onto the copy's results
				// after the flag step.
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
			// Serialize, then deserialize, so the copy owns separate Specifications and Results
			// objects.
			return Serialization.DeserializeObject<SANNRegression>(SaveXML());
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
			// Adopts the other node's objects by reference after the base load; obj is expected to
			// be a SANNRegression.
			this.Specifications = (obj as SANNRegression).Specifications;
			this.Results = (obj as SANNRegression).Results;
		}

		public override void LoadDefaultForNode(string xml)
		{
			// From the default XML only Specifications and Results are adopted; the output
			// document choice is untouched.
			SANNRegression examp = Serialization.DeserializeObject<SANNRegression>(xml);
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
				// The list is built from the current Results only while the cached specification
				// is null; after that the stored view is reused.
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
				// Linear search for the item whose Value equals OutputDocumentType; returns null
				// when none matches.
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
			// Persisted as the member name, for example scNone; Enum.Parse throws if the stored
			// name is not a member.
			get { return Enum.GetName(typeof(SANNRegressionClassificationOutputDocumentTypes), m_OutputDocumentForDownStream); }
			set { m_OutputDocumentForDownStream = Enum.Parse(typeof(SANNRegressionClassificationOutputDocumentTypes), value); }
		}

		/// <summary>
		/// XmlIgnore, so only the string form reaches XML; both views read and write
		/// m_OutputDocumentForDownStream.
		/// </summary>
		[XmlIgnore]
		public SANNRegressionClassificationOutputDocumentTypes OutputDocumentType
		{
			get { return (SANNRegressionClassificationOutputDocumentTypes)m_OutputDocumentForDownStream; }
			set { m_OutputDocumentForDownStream = value; }
		}

		#endregion
	}
}
