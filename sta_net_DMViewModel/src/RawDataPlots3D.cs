/*
 * View model for a 3D raw-data plot node: it owns a RawDataPlots3DSpecifications object, checks it
 * before the dialog closes, and saves, copies and restores itself as XML. The model-taking
 * constructor runs the parameterless one first, so Specifications exists before WireCommands hands
 * this view model to it. Copies and node defaults go through an XML round trip, so only serialized
 * members carry over.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true)]
	[Guid("c9e2a3f5-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RawDataPlots3D : GraphsViewModelMainBase, IRawDataPlots3D
	{
		#region Overrides
		[XmlIgnore]
		public override Specifications QuickSpecifications
		{
			get
			{
				return this.Specifications;
			}
		}

		[XmlIgnore]
		public override bool VisibleCase
		{
			get { return true; }
		}

		[XmlIgnore]
		public override bool VisibleWeight
		{
			get { return true; }
		}

		/// <summary>
		/// Fails by throwing instead of returning false. A missing first variable makes the UI run
		/// event_SelectVariables. CaseLabelTypeIndex 1 with no case-label variable list shows the
		/// dialog again with an error.
		/// </summary>
		public override bool Validate()
		{
			if (Specifications.FirstVariableString == null)
			{
				throw new ValidateOnOKException()
				{
					Action = DialogAction.CallUIMethod,
					UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" }
				};
			}

			if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
			{
				throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
			}
			return true;
		}
		#endregion Overrides

		#region Constructors
		public RawDataPlots3D()
		{
			Specifications = new RawDataPlots3DSpecifications();
		}

		public RawDataPlots3D(IModel model)
			: this()
		{
			WireCommands(model);
		}
		#endregion Constructors

		#region Methods
		public override void WireCommands(IModel model)
		{
			base.WireCommands(model);
			Specifications.WireCommands(this);
		}

		/// <summary>
		/// The copy is rebuilt by the XML serializer through the parameterless constructor, so this
		/// method does not wire commands on it.
		/// </summary>
		protected override object CreateCopyViewModel()
		{
			return Serialization.DeserializeObject<RawDataPlots3D>(SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<RawDataPlots3D>(this);
		}

		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			Specifications = (obj as RawDataPlots3D).Specifications;
		}

		public override void LoadDefaultForNode(string xml)
		{
			RawDataPlots3D defaults = Serialization.DeserializeObject<RawDataPlots3D>(xml);
			Specifications = defaults.Specifications;
		}

		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}
		#endregion Methods

		#region Properties
		public RawDataPlots3DSpecifications Specifications { get; set; }
		#endregion Properties
	}
}
