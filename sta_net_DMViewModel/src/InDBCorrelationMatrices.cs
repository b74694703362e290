/*
 * View model for an in-database correlation node. It holds an InDBCorrelationsSpecs object, hands
 * it to the base class as BasicStatsSpecifications and keeps the choice of document passed to
 * downstream nodes. Copies and node defaults go through XML: a copy serializes and deserializes
 * the whole object, while a default takes just the specification. The downstream choice is kept in
 * the inherited m_OutputDocumentForDownStream field, stored in XML as an enum name and picked from
 * a lazily built list of seven options that starts with scNone.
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
	Guid("c9e2a3bb-3d45-11d4-9ff4-00c04fa0d540"),
	ClassInterface(ClassInterfaceType.None)]
	public class InDBCorrelationMatrices : BasicStatisticsViewModelMainBase, IInDBCorrelationMatrices
	{
		[XmlIgnore]
		public override BasSpecifications BasicStatsSpecifications
		{
			get
			{
				return Specifications;
			}
		}

		/// <summary>
		/// Copying serializes this object and deserializes a new one, so the copy starts from the
		/// parameterless constructor and has no wired commands.
		/// </summary>
		protected override object CreateCopyViewModel()
		{
			return Serialization.DeserializeObject<InDBCorrelationMatrices>(SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject(this);
		}

		/// <summary>
		/// obj must be an InDBCorrelationMatrices, or the as-cast gives null and the read throws;
		/// the specification is assigned by reference, so both instances then share one object.
		/// </summary>
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			ModuleSpecification = (obj as InDBCorrelationMatrices).ModuleSpecification;
		}

		/// <summary>
		/// Reads a full object from the XML but keeps only its specification.
		/// </summary>
		public override void LoadDefaultForNode(string xml)
		{
			InDBCorrelationMatrices loadedInDBCorrelationMatrices = Serialization.DeserializeObject<InDBCorrelationMatrices>(xml);
			ModuleSpecification = loadedInDBCorrelationMatrices.ModuleSpecification;
		}

		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}


		[XmlIgnore]
		private InDBCorrelationsSpecs ModuleSpecification
		{
			get { return Specifications as InDBCorrelationsSpecs; }
			set { Specifications = value; }
		}

		[XmlIgnore]
		public RelayCommand SelectVariablesCommand { get; private set; }

		/// <summary>
		/// While a macro is being recorded this returns false, which keeps ModuleType out of the
		/// XML.
		/// </summary>
		public bool ShouldSerializeModuleType()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		[XmlIgnore]
		public override bool VisibleWeight
		{
			get
			{
				return true;
			}
		}

		public InDBCorrelationsSpecs Specifications { get; set; }

		public InDBCorrelationMatrices()
		{
			Specifications = new InDBCorrelationsSpecs();
			// Starting at scNone gives new instances a defined value, so OutputDocumentTypeString
			// has a name to write.
			m_OutputDocumentForDownStream = InDBCorrelationMatricesOutputDocumentTypes.scNone;
		}

		public InDBCorrelationMatrices(InDBCorrelationsSpecs specifications)
		{
			// This constructor does not chain to the parameterless one, so the output field keeps
			// whatever the base left; OutputDocumentType still reads a null field as scNone.
			Specifications = specifications;
		}

		public InDBCorrelationMatrices(IModel model): this()
		{
			WireCommands(model);
		}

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
				return OutputDocumentType != InDBCorrelationMatricesOutputDocumentTypes.scNone;
			}
		}

		[XmlIgnore]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
		{
			get
			{
				// The seven options are built on the first read only and stored through the base
				// setter, in the order listed here with scNone first.
				if (m_DownstreamDocumentSpecification == null)
				{
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
					{
						new InDBCorrelationMatricesOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
							Value = InDBCorrelationMatricesOutputDocumentTypes.scNone
						},
						new InDBCorrelationMatricesOutputDocument()
						{
							Name =  Resource.ID_DATAMINING_OUTPUTDOCUMENT_SummaryCorrelations,
							Value = InDBCorrelationMatricesOutputDocumentTypes.scSummaryCorrelations
						},
						new InDBCorrelationMatricesOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_CorrelationMatrix,
							Value = InDBCorrelationMatricesOutputDocumentTypes.scCorrelationMatrix
						},
						new InDBCorrelationMatricesOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_Covariances,
							Value = InDBCorrelationMatricesOutputDocumentTypes.scCovariances
						},
						new InDBCorrelationMatricesOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_PartialCorrelations,
							Value = InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelations
						},
						new InDBCorrelationMatricesOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_PartialCorrelationsMatrix,
							Value = InDBCorrelationMatricesOutputDocumentTypes.scPartialCorrelationMatrix
						},
						new InDBCorrelationMatricesOutputDocument()
						{
							Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_PartialCovariances,
							Value = InDBCorrelationMatricesOutputDocumentTypes.scPartialCovariances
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
				// Linear search for the option whose Value equals the current OutputDocumentType;
				// returns null if the list has none.
				foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
				{
					if ((item as InDBCorrelationMatricesOutputDocument).Value == OutputDocumentType)
					{
						return item as InDBCorrelationMatricesOutputDocument;
					}
				}
				return null;
			}
			set
			{
				OutputDocumentType = (value as InDBCorrelationMatricesOutputDocument).Value;
			}
		}
		/// <summary>
		/// Written as the element OutputDocumentType holding the enum member name, e.g.
		/// scCovariances; on load Enum.Parse throws on names that are not members.
		/// </summary>
		[XmlElement("OutputDocumentType")]
		public override string OutputDocumentTypeString
		{
			get
			{
				return Enum.GetName(typeof(InDBCorrelationMatricesOutputDocumentTypes), m_OutputDocumentForDownStream);
			}
			set
			{
				m_OutputDocumentForDownStream = Enum.Parse(typeof(InDBCorrelationMatricesOutputDocumentTypes), value);
			}
		}

		[XmlIgnore]
		public InDBCorrelationMatricesOutputDocumentTypes OutputDocumentType
		{
			get
			{
				// A null field reads as scNone, which makes
				// WillProduceOutputDocumentForDownstreamNode false.
				if (m_OutputDocumentForDownStream == null)
				{
					return InDBCorrelationMatricesOutputDocumentTypes.scNone;
				}
				return (InDBCorrelationMatricesOutputDocumentTypes)m_OutputDocumentForDownStream;
			}
			set
			{
				m_OutputDocumentForDownStream = value;
			}
		}
		#endregion
	}
}
