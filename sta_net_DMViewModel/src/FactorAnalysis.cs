/*
 * Factor-analysis node view model that keeps its settings in one FactorAnalysisSpecs object,
 * exposed to the base class as QuickSpecifications and through a private typed alias. Copies are
 * made by serializing to XML and deserializing again, and a node default keeps only the
 * specification of a deserialized instance. Commands are wired by the IModel constructor or by an
 * explicit WireCommands call, base first. The downstream output choice sits in the inherited
 * m_OutputDocumentForDownStream field, is saved as an enum name and reads as scNone while unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true),
	Guid("c9e2a3b4-3d45-11d4-9ff4-00c04fa0d540"),
	ClassInterface(ClassInterfaceType.None)]
	public class FactorAnalysis : DataMiningViewModelMainBase, IFactorAnalysis
	{
		[XmlIgnore]
		public override DataMiningAnalysis.Specifications QuickSpecifications
		{
			get
			{
				return Specifications;
			}
		}

		/// <summary>
		/// The XML round trip builds the copy through the parameterless constructor from serialized
		/// state only, so XmlIgnore members and wired commands are not carried over.
		/// </summary>
		protected override object CreateCopyViewModel()
		{
			return Serialization.DeserializeObject<FactorAnalysis>(SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject(this);
		}

		/// <summary>
		/// obj must be a FactorAnalysis; for any other type the as-cast yields null and reading its
		/// ModuleSpecification throws.
		/// </summary>
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			ModuleSpecification = (obj as FactorAnalysis).ModuleSpecification;
		}

		/// <summary>
		/// Only the specification is taken from the XML, and the output document choice and
		/// base-class state of this instance stay as they were.
		/// </summary>
		public override void LoadDefaultForNode(string xml)
		{
			FactorAnalysis loadedFactorAnalysis = Serialization.DeserializeObject<FactorAnalysis>(xml);
			ModuleSpecification = loadedFactorAnalysis.ModuleSpecification;
		}

		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}


		[XmlIgnore]
		private FactorAnalysisSpecs ModuleSpecification
		{
			get { return Specifications as FactorAnalysisSpecs; }
			set { Specifications = value; }
		}

		[XmlIgnore]
		public RelayCommand SelectVariablesCommand { get; private set; }

		public bool ShouldSerializeModuleType()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		public FactorAnalysisSpecs Specifications { get; set; }

		[XmlIgnore]
		public override bool VisibleWeight
		{
			get
			{
				return true;
			}
		}

		[XmlIgnore]
		public override bool VisibleCase
		{
			get
			{
				return true;
			}
		}

		public FactorAnalysis()
		{
			Specifications = new FactorAnalysisSpecs();
		}

		public FactorAnalysis(FactorAnalysisSpecs specifications)
		{
			Specifications = specifications;
		}

		public FactorAnalysis(IModel model) : this()
		{
			WireCommands(model);
		}

		/// <summary>
		/// The base commands are wired before the specification wires its own against this view
		/// model, and Specifications must not be null here.
		/// </summary>
		public override void WireCommands(IModel model)
		{
			base.WireCommands(model);
			Specifications.WireCommands(this);
		}

		#region Output document
		public override bool WillProduceOutputDocumentForDownstreamNode
		{
			get
			{
				return OutputDocumentType != FactorAnalysisOutputDocumentTypes.scNone;
			}
		}

		[XmlIgnore]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
		{
			get
			{
				// The list of offered output documents is built once, on the first read, and
				// stored through the base setter; later reads return the stored view.
				if (m_DownstreamDocumentSpecification == null)
				{
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
					{
						new FactorAnalysisOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
							Value = FactorAnalysisOutputDocumentTypes.scNone
						},
						new FactorAnalysisOutputDocument()
						{
							Name =  Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryFactorLoadings,
							Value = FactorAnalysisOutputDocumentTypes.scSummaryFactorLoadings
						},
						new FactorAnalysisOutputDocument()
						{
							Name =  Resource.ID_DATAMINING_OUTPUTDOCUMENT_Eigenvalues,
							Value = FactorAnalysisOutputDocumentTypes.scEigenvalues
						},
						new FactorAnalysisOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_FactorScoreCoefficients,
							Value = FactorAnalysisOutputDocumentTypes.scFactorScoreCoefficients
						},
						new FactorAnalysisOutputDocument()
						{
							Name =  Resource.ID_DATAMINING_OUTPUTDOCUMENT_Communalities,
							Value = FactorAnalysisOutputDocumentTypes.scCommunalities
						},
						new FactorAnalysisOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_ReproducedAndResidualCorres,
							Value = FactorAnalysisOutputDocumentTypes.scReproducedAndResidualCorres
						}
					});
				}
				return base.OutputDocumentForDownstreamView;
			}
		}

		[XmlIgnore]
		public override OutputItem OutputDocumentForDownStream
		{
			get
			{
				// Returns the offered item whose Value matches OutputDocumentType, or null when
				// none does; reading this builds the option list if needed.
				foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
				{
					if ((item as FactorAnalysisOutputDocument).Value == OutputDocumentType)
					{
						return item as FactorAnalysisOutputDocument;
					}
				}
				return null;
			}
			set
			{
				OutputDocumentType = (value as FactorAnalysisOutputDocument).Value;
			}
		}
		/// <summary>
		/// Saved under the element name OutputDocumentType as the enum member name, e.g.
		/// scEigenvalues; on load Enum.Parse turns the name back into a boxed enum and throws on a
		/// name that is not a member.
		/// </summary>
		[XmlElement("OutputDocumentType")]
		public override string OutputDocumentTypeString
		{
			get
			{
				return Enum.GetName(typeof(FactorAnalysisOutputDocumentTypes), m_OutputDocumentForDownStream);
			}
			set
			{
				m_OutputDocumentForDownStream = Enum.Parse(typeof(FactorAnalysisOutputDocumentTypes), value);
			}
		}

		[XmlIgnore]
		public FactorAnalysisOutputDocumentTypes OutputDocumentType
		{
			get
			{
				// An unset field reads as scNone, so WillProduceOutputDocumentForDownstreamNode
				// stays false until an output document is chosen.
				if (m_OutputDocumentForDownStream == null)
				{
					return FactorAnalysisOutputDocumentTypes.scNone;
				}
				return (FactorAnalysisOutputDocumentTypes)m_OutputDocumentForDownStream;
			}
			set
			{
				m_OutputDocumentForDownStream = value;
			}
		}
		#endregion
	}
}
