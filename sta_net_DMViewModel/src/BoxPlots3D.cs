using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// View Model for 3D Box plots
	/// </summary>
	[ComVisible(true),
	Guid("c9e2a3d2-3d45-11d4-9ff4-00c04fa0d540"),
	ClassInterface(ClassInterfaceType.None)]
	public class BoxPlots3D : GraphsViewModelMainBase, IBoxPlots3D
	{
		/// <summary>
		/// Workaround for data mining specifications
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
		{
			get { return this.Specifications; }
		}

		#region Settings

		/// <summary>
		/// Specifications property
		/// </summary>
		public BoxPlots3DSpecifications Specifications { get; set; }

		#endregion

		#region Interface

		/// <summary>
		/// Property specifies whether Case checkbox will be visible based on the selection from case list box.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override bool VisibleCase
		{
			get { return true; }
		}

		/// <summary>
		/// Property specifies whether Weight checkbox will be visible based on the selection from case list box.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override bool VisibleWeight
		{
			get { return true; }
		}

		/// <summary>
		/// Validate parameters for execution
		/// </summary>
		public override bool Validate()
		{
			// A missing first variable reopens variable selection through the UI method instead of
			// showing an error message.
			if (this.Specifications.FirstVariableString == null)
			{
				throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };
			}
			// Index 1 means case labels come from a variable, so that choice requires a label
			// variable list.
			if (this.Specifications.CaseLabelTypeIndex == 1 && this.Specifications.CaseLabelVariableList == null)
			{
				throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Default constructor
		/// </summary>
		public BoxPlots3D()
		{
			Specifications = new BoxPlots3DSpecifications();
		}

		/// <summary>
		/// Constructor used by BoxPlots3DCommand handler
		/// </summary>
		/// <param name="model"></param>
		public BoxPlots3D(IModel model) : this()
		{
			WireCommands(model);
		}

		/// <summary>
		/// Wire Commands to execution functions
		/// </summary>
		public override void WireCommands(IModel model)
		{
			base.WireCommands(model);

			// Base commands are wired first, then the specifications get this view model as their
			// owner.
			this.Specifications.WireCommands(this);
		}

		/// <summary>
		/// Creates copy of View Model using XML Serialization
		/// </summary>
		protected override object CreateCopyViewModel()
		{
			// A round trip through XML gives a copy that shares no specifications object with this
			// instance.
			return Serialization.DeserializeObject<BoxPlots3D>(SaveXML());
		}

		/// <summary>
		/// Saves this View Model as XML
		/// </summary>
		protected override string SaveXMLViewModel()
		{
			// The specifications are given a link back to this view model before serializing, so
			// the saved XML carries the current parameters object.
			if (null != Specifications)
				Specifications.ParametersObject = this;
			string xml = Serialization.SerializeObject<BoxPlots3D>(this);
			// Macro recording needs the multiple-subsets section rewritten after serialization;
			// the path must match the XML element names of this class.
			if (Specifications != null && Specifications.MultipleSubsets != null)
				this.Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xml, "BoxPlots3D/Specifications/MultipleSubsets");
			return xml;
		}

		/// <summary>
		/// Initializes view model parameters with the passed object
		/// </summary>
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);

			// The specifications object is taken over by reference from the loaded object, not
			// copied.
			this.Specifications = (obj as BoxPlots3D).Specifications;
		}

		/// <summary>
		/// Deserializes the given XML string and sets the properties to the default settings
		/// </summary>
		/// <param name="xml"></param>
		public override void LoadDefaultForNode(string xml)
		{
			// Only the specifications are taken from the stored defaults; other base settings stay
			// unchanged.
			BoxPlots3D v = Serialization.DeserializeObject<BoxPlots3D>(xml);
			this.Specifications = v.Specifications;
		}

		/// <summary>
		/// Serializes the current Specifications object and returns the XML string.
		/// </summary>
		/// <returns></returns>
		public override string SaveDefaultForNode()
		{
			return this.SaveXML();
		}
	}
}
