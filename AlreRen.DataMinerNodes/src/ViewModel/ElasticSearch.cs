namespace AlreRen.DataMinerNodes.ViewModel
{
	using AzureResource = AlreRen.STATISTICA.Solution.Resources.AzureScoring.Resource;
	using DataMiningAnalysis;
	using STATISTICA.NET.Include.ViewModel;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Windows;
	using System.Xml.Serialization;
	using System.Windows.Forms;
	using STATISTICA.Solution.Resources;
	using Resource = AlreRen.STATISTICA.Solution.Resources.ElasticSearchEngine.Resource;

	/// <summary>
	/// ViewModel of the ElasticSearch node
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[System.Runtime.InteropServices.Guid("c9e2a0bb-3d45-11d4-9ff4-00c04fa0d540")]
	public class ElasticSearch: DataMiningViewModelMainBase, IElasticSearch
	{
		#region Private Fields

		// Specifications
		private ElasticSearchSpecifications m_Specifications = new ElasticSearchSpecifications();

		// Results
		private ElasticSearchResults m_Results = new ElasticSearchResults();
		#endregion

		#region Public Fields

		/// <summary>
		/// Gets or sets the Specifications.
		/// </summary>
		public new ElasticSearchSpecifications Specifications
		{
			get { return m_Specifications; }
			set { m_Specifications = value; }
		}

		/// <summary>
		/// Gets or sets the Results.
		/// </summary>
		public new ElasticSearchResults Results
		{
			get { return m_Results; }
			set { m_Results = value; }
		}

		/// <summary>
		/// Gets QuickSpecifications as Specifications
		/// </summary>
		[XmlIgnore]
		public override Specifications QuickSpecifications
		{
			get { return Specifications; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ElasticSearch()
		{
			Specifications = new ElasticSearchSpecifications();
			Results = new ElasticSearchResults();
		}

		public ElasticSearch(IModel model) : this()
		{
			// The constructor without parameters runs first, so the objects exist before they are
			// wired to the model.
			WireCommands(model);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Private method used to perform the copy
		/// </summary>
		/// <returns>The copied view model</returns>
		protected override object CreateCopyViewModel()
		{
			// The copy is made by serialising this instance and reading the XML back, so only
			// members that are written to XML carry over; members marked XmlIgnore are rebuilt
			// from their defaults.
			return (AlreRen.DataMinerNodes.ViewModel.ElasticSearch)Serialization.DeserializeObject<ElasticSearch>(SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<ElasticSearch>(this);
		}

		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// obj must be an ElasticSearch; any other type makes the cast produce null and the
			// property read throw.
			Specifications = (obj as ElasticSearch).Specifications;
			Results = (obj as ElasticSearch).Results;
		}

		/// <summary>
		/// Public method used to load the node shown in source code
		/// </summary>
		/// <param name="xml">Load the node based on the XML</param>
		public override void LoadDefaultForNode(string xml)
		{
			ElasticSearch oDefaultInstance = Serialization.DeserializeObject<ElasticSearch>(xml);
			// The loaded defaults replace the current objects, so they must be wired again before
			// commands work on them.
			Specifications = oDefaultInstance.Specifications;
			Results = oDefaultInstance.Results;
		}

		/// <summary>
		/// Public method used to save the node shown in source code
		/// </summary>
		/// <returns>Save xml file</returns>
		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}

		/// <summary>
		/// Wire the model into all domains of the node
		/// </summary>
		/// <param name="model">Reference to the node model</param>
		public override void WireCommands(IModel model)
		{
			base.WireCommands(model);
			Specifications.WireCommands(this);
			Results.WireCommands(this);
		}

		/// <summary>
		/// Validate the node parameters and results on OK
		/// </summary>
		/// <returns>True or Valid else false or Invalid</returns>
		public override bool Validate()
		{
			bool isValid = true;
			// Specifications.ValidateInputs is not run when the base validation already fails.
			isValid = base.Validate() && Specifications.ValidateInputs();

			if (!isValid)
			{
				// Incomplete input raises an exception that shows the dialog again, so a false result
				// is never actually returned.
				throw new CustomNodeException(AzureResource.ID_ERROR_UI_INCOMPLETE) { Action = DialogAction.ShowDialogAgain };
			}
			return isValid;
		}

		/// <summary>
		/// Commands for the OK button from the UI dialog interface
		/// </summary>
		/// <param name="val">Reference to the UI using ("ElasticSearch")</param>
		public override void OKButtonClicked(object val)
		{
			// View.ElasticSearch lives in sta_net_DMView, which references this assembly: reached late-bound.
			dynamic textusUI = ViewModelBase.FindParent<Window>((FrameworkElement)val);
			// The values on the view are pushed into the view model before the base OK handling
			// runs.
			textusUI.SetIfsdfasValues();
			base.OKButtonClicked(val);
		}

		#endregion

		#region Output Document Properties

		/// <summary>
		/// OUTPUT DOCUMENT DEFINITION
		///
		/// Gets a Boolean value that indicates if there is an output document
		/// </summary>
		public override bool WillProduceOutputDocumentForDownstreamNode
		{
			get { return true; }
		}

		[XmlIgnore]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
		{
			get
			{
				if (m_DownstreamDocumentSpecification == null)
				{
					// The list is built only once, the first time the view is read, and is cached
					// after that. The order here is the order in which the choices are offered.
					OutputDocumentForDownstreamView = new AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem> {
						new ElasticSearchOutputDocument { Name = Resource.ID_MSG_DOWNSTREAM_FREQUENCIESANDCONCEPTS, Value = ElasticSearchOutputDocumentTypes.scSaveFrequenciesAndConcepts },
						new ElasticSearchOutputDocument { Name = Resource.ID_MSG_OUTPUTDOCUMENT_TMFREQUENCY, Value = ElasticSearchOutputDocumentTypes.scFrequencyMatrix },
						new ElasticSearchOutputDocument { Name = Resource.ID_MSG_OUTPUTDOCUMENT_None, Value = ElasticSearchOutputDocumentTypes.scNone },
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
				foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
				{
					// The match is on the enumeration value, not on the display name, so renaming
					// the resource strings does not change which item is selected.
					if ((item as ElasticSearchOutputDocument).Value == OutputDocumentType)
					{
						return item as ElasticSearchOutputDocument;
					}
				}
				// Null is returned when no listed output has the stored type.
				return null;
			}
			set
			{
				// Only the enumeration value is kept, so the getter can later hand back the
				// matching item from the cached list.
				OutputDocumentType = (value as ElasticSearchOutputDocument).Value;
			}
		}

		/// <summary>
		/// Report document type as string
		/// </summary>
		[XmlElement("OutputDocumentType")]
		public override string OutputDocumentTypeString
		{
			get { return System.Enum.GetName(typeof(ElasticSearchOutputDocumentTypes), m_OutputDocumentForDownStream); }
			// Enum.Parse throws on a name that is not a member of
			// ElasticSearchOutputDocumentTypes, so stored XML must hold one of those names. The
			// match is case sensitive.
			set { m_OutputDocumentForDownStream = System.Enum.Parse(typeof(ElasticSearchOutputDocumentTypes), value); }
		}

		/// <summary>
		/// Gets or sets the OutputDocumentForDownStream using
		/// the ElasticSearchOutputDocumentTypes enumeration.
		/// </summary>
		[XmlIgnore]
		public ElasticSearchOutputDocumentTypes OutputDocumentType
		{
			get { return (ElasticSearchOutputDocumentTypes)m_OutputDocumentForDownStream; }
			set
			{
				m_OutputDocumentForDownStream = value;
				// The enabled state is computed from the output type, so the UI is told to read it
				// again whenever the type changes.
				OnPropertyChanged("IsOutputVariablesEnabled");
			}
		}

		/// <summary>
		/// Gets if the report output variables are enabled.
		/// </summary>
		[XmlIgnore]
		public bool IsOutputVariablesEnabled
		{
			get { return !(OutputDocumentType == ElasticSearchOutputDocumentTypes.scNone); }
		}

		#endregion

	}
}
