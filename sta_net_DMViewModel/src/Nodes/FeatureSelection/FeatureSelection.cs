/*
 * Holds the editable state of the feature selection node: a specification object, a results
 * object, and the choice of output document passed to downstream nodes. The constructor fills both
 * parts with defaults. WireCommands then attaches the specification and the results back to this
 * node. Copying, saving and default handling all go through XML serialization of the whole node.
 * The output choice is kept as an int in the shared base field m_OutputDocumentForDownStream.
 * Callers can read or write it as an enum, as its XML name, or as one of the items offered in the
 * downstream view.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
	/// <summary>
	/// View model of the feature selection node.
	/// </summary>
	[Guid("c9e2a2fc-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class FeatureSelection : DataMiningViewModelMainBase, IFeatureSelection
	{
		[XmlIgnore]
		public override Specifications QuickSpecifications { get { return Specifications; }}
		[XmlIgnore]
		public override Boolean VisibleCase
		{
			get
			{
				return true;
			}
		}
		[XmlIgnore]
		public override Boolean VisibleWeight
		{
			get
			{
				return true;
			}
		}

		public FeatureSelectionSpec Specifications { get; set; }
		public FeatureSelectionResults Results { get; set; }

		/// <summary>
		/// Output starts at scNone, so a new node produces no downstream document until the user
		/// picks one.
		/// </summary>
		public FeatureSelection()
		{
			Specifications = new FeatureSelectionSpec();
			Specifications.FeatureSelectionSetDefaults();
			Results = new FeatureSelectionResults();
			m_OutputDocumentForDownStream = (int)FeatureSelectionOutputDocumentTypes.scNone;
		}

		/// <summary>
		/// Chains to the default constructor first, so Specifications and Results exist before
		/// WireCommands uses them.
		/// </summary>
		public FeatureSelection(IModel model)
			: this()
		{
			WireCommands(model);
		}

		/// <summary>
		/// The base produces the copy. Its Results are then tagged with the same serialization
		/// flag, and this node's ParametersObject reference is put on the copy. The parameters
		/// object is only set when both this node and the copy have Results.
		/// </summary>
		internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
		{
			object val = base.ObjectCopyFor(flag);
			if (val is FeatureSelection)
			{
				FeatureSelection node = val as FeatureSelection;
				if (node.Results != null) node.Results.SetXMLSerializationFlag(flag);
				if (Results != null)
				{
					if (Results.ParametersObject != null)
						node.Results.ParametersObject = Results.ParametersObject;
				}
			}
			return val;
		}

		public override void WireCommands(IModel model)
		{
			base.WireCommands(model);
			Specifications.WireCommands(this);
			Results.WireCommands(this);
		}

		/// <summary>
		/// Makes a deep copy by saving this node to XML and reading it back as a new instance.
		/// </summary>
		protected override object CreateCopyViewModel()
		{
			return Serialization.DeserializeObject<FeatureSelection>(SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<FeatureSelection>(this);
		}
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			Specifications = (obj as FeatureSelection).Specifications;
			Results = (obj as FeatureSelection).Results;
		}

		/// <summary>
		/// Takes only Specifications and Results from the default XML. Other node state, including
		/// the output document choice, stays as it is.
		/// </summary>
		public override void LoadDefaultForNode(string xml)
		{
			var fd = Serialization.DeserializeObject<FeatureSelection>(xml);
			Specifications = fd.Specifications;
			Results = fd.Results;
		}

		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}


		/// <summary>
		/// True for every output choice except scNone.
		/// </summary>
		public override bool WillProduceOutputDocumentForDownstreamNode { get { return ((FeatureSelectionOutputDocumentTypes)((int)OutputDocumentType) != FeatureSelectionOutputDocumentTypes.scNone); } }

		[XmlIgnore]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
		{
			get
			{
				// The option list is built only while no specification exists. It is assigned
				// through the property setter, and the base getter returns it from then on. The
				// four options map the display names onto the enum values.
				if (m_DownstreamDocumentSpecification == null)
				{
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(
					this,
					new List<OutputItem>(){
						new FeatureSelectionOutputDocument{ Name=Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = FeatureSelectionOutputDocumentTypes.scNone },
						new FeatureSelectionOutputDocument{ Name=Resource.ID_DATAMINING_OUTPUTDOCUMENT_FeatureSelectedInputSubset, Value = FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputSubset },
						new FeatureSelectionOutputDocument{ Name=Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryBestKPredictors, Value = FeatureSelectionOutputDocumentTypes.scSummaryBestKPredictors },
						new FeatureSelectionOutputDocument{ Name=Resource.ID_DATAMINING_OUTPUTDOCUMENT_FeatureSelectedInputDescriptor, Value = FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputDescriptor }
											}
					);
				}
				return base.OutputDocumentForDownstreamView;
			}
		}
		[XmlIgnore]
		public override OutputItem OutputDocumentForDownStream
		{
			get
			{
				// Returns the offered item whose Value equals the current OutputDocumentType, or
				// null if none matches. Each item must be a FeatureSelectionOutputDocument.
				foreach (OutputItem o in OutputDocumentForDownstreamView.Outputs)
				{
					if ((o as FeatureSelectionOutputDocument).Value == OutputDocumentType) return (o as FeatureSelectionOutputDocument);
				}
				return null;
			}
			set { OutputDocumentType = (value as FeatureSelectionOutputDocument).Value; }
		}
		/// <summary>
		/// Written to XML as the enum member name, for example "scNone", not as a number. When read
		/// back, Enum.Parse throws on a name the enum does not define.
		/// </summary>
		[XmlElement("OutputDocumentType")]
		public override string OutputDocumentTypeString
		{
			get
			{
				return Enum.GetName(typeof(FeatureSelectionOutputDocumentTypes), m_OutputDocumentForDownStream);
			}
			set
			{
				m_OutputDocumentForDownStream = (int)Enum.Parse(typeof(FeatureSelectionOutputDocumentTypes), value);
			}
		}
		[XmlIgnore]
		public FeatureSelectionOutputDocumentTypes OutputDocumentType
		{
			get { return (FeatureSelectionOutputDocumentTypes)m_OutputDocumentForDownStream; }
			set { m_OutputDocumentForDownStream = (int)value; }
		}

	}

	[ComVisible(false)]
	public class FeatureSelectionOutputDocument : OutputItem
	{
		public FeatureSelectionOutputDocumentTypes Value { get; set; }
	}
}
