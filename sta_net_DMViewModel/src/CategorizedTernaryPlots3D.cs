/*
 * View model for a categorized 3D ternary plot dialog, keeping its settings in Specifications.
 * Validate checks them before OK and throws ValidateOnOKException to send the UI to a method or
 * re-show the dialog. SaveXML sets the specifications' back-reference before serializing. Copies
 * and node defaults are rebuilt from that XML by taking over its Specifications. Commands are
 * wired only through the model constructor or WireCommands.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true), Guid("c9e2a418-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
	public class CategorizedTernaryPlots3D : GraphsViewModelMainBase, ICategorizedTernaryPlots3D
	{
	    #region QuickSpecifications
	    [XmlIgnore]
	    public override Specifications QuickSpecifications { get { return Specifications; } }
        
	    #endregion
		// properties
		public CategorizedTernaryPlots3DSpecifications Specifications { get; set; }

		public override bool Validate()
		{
            // Checks run in order and the first failure throws, so a missing first variable is
            // reported before any case-label or boundary problem.
            if (Specifications.FirstVariableString == null)
				throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" } };
			// Case label type index 1 needs a case label variable list.
			if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            // Boundary text is required only when interval boundaries and an entered upper
            // boundary are both on.
            if (Specifications.IntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
				throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" } };
			return true;
        }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }

        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

	    // contructor
		public CategorizedTernaryPlots3D()
		{
			Specifications = new CategorizedTernaryPlots3DSpecifications();
		}

		public CategorizedTernaryPlots3D(IModel model) : this() { WireCommands(model); }

		public override void WireCommands(IModel model)
		{
			// Base wiring runs first, then the specifications receive this view model.
			base.WireCommands(model);
			Specifications.WireCommands(this);
		}

		protected override object CreateCopyViewModel()
		{
			// Copies by serializing with SaveXML and deserializing that string.
			return Serialization.DeserializeObject<CategorizedTernaryPlots3D>(SaveXML());
		}

		// methods
		protected override string SaveXMLViewModel()
		{
			if (Specifications != null) Specifications.ParametersObject = this;
			string strXml = Serialization.SerializeObject(this);
			// Rewrites the MultipleSubsets part of the XML at the given path for macro recording.
			if (Specifications != null && Specifications.MultipleSubsets != null)
				Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref strXml, "CategorizedTernaryPlots3D/Specifications/MultipleSubsets");
			return strXml;
		}

		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			var viewModel = obj as CategorizedTernaryPlots3D;
			Specifications = viewModel.Specifications;
		}

	    public override void LoadDefaultForNode(string xml)
		{
            // Only Specifications is replaced from the node default; other state is kept.
            var viewModel = Serialization.DeserializeObject<CategorizedTernaryPlots3D>(xml);
            Specifications = viewModel.Specifications;
        }

		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}

	}
}
