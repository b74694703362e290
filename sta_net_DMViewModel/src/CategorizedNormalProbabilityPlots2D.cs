/*
 * A view model for a categorized two-dimensional normal probability plot node that keeps all of
 * its settings in one Specifications object. Construction creates that object first, so command
 * wiring, validation and serialization can all rely on it. Validate checks the settings in a fixed
 * order and throws on the first gap, either naming a UI method to run or asking for the dialog
 * again. Copies and saved or loaded defaults all go through the same XML, and the subset sections
 * are rewritten after serialization.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// Categorized Plots node: 2D normal probability plot
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a422-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CategorizedNormalProbabilityPlots2D : GraphsViewModelMainBase, ICategorizedNormalProbabilityPlots2D
	{
		/// <summary>
		/// Returns the same instance as Specifications, so changes made through the base-typed view
		/// and the typed property are shared.
		/// </summary>
		[XmlIgnore]
		public override Specifications QuickSpecifications => Specifications;
		public CategorizedNormalProbabilityPlots2DSpecifications Specifications { get; set; }
		[XmlIgnore]
		public override bool VisibleCase => true;
		[XmlIgnore]
		public override bool VisibleWeight => true;

		/// <summary>
		/// Validates Views to perform additional actions if needed
		/// </summary>
		public override bool Validate()
		{
			// Each check throws instead of returning false, so only the first unmet condition
			// reaches the UI. Missing variables send the UI to event_SelectVariables.
			if (this.Specifications.FirstVariableString == null || this.Specifications.SecondVariableString == null)
			{
				throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };
			}
			// A third variable is required only when Y categories are on.
			if (this.Specifications.YCategoriesOn && this.Specifications.ThirdVariableString == null)
			{
				throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };
			}
			// Case label type 1 needs a selected variable list; this failure shows an error and
			// reopens the dialog.
			if (this.Specifications.CaseLabelTypeIndex == 1 && this.Specifications.CaseLabelVariableList == null)
			{
				throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
				{
					Action = DialogAction.ShowDialogAgain
				};
			}
			// Boundary text is required only when interval boundaries and entering an upper
			// boundary are both on.
			if (this.Specifications.XIntervalsBoundaries && this.Specifications.EnterUpperBoundary && this.Specifications.BoundaryText == null)
			{
				throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" } };
			}

			if (this.Specifications.YIntervalsBoundaries && this.Specifications.YEnterUpperBoundary && this.Specifications.YBoundaryText == null)
			{
				throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "_Parameters_YGetHistogramBoundaryDialog" } };
			}

			return true;
		}

		public CategorizedNormalProbabilityPlots2D()
		{
			this.Specifications = new CategorizedNormalProbabilityPlots2DSpecifications();
		}

		/// <summary>
		/// Chaining to this() creates Specifications before WireCommands, which calls into it.
		/// </summary>
		public CategorizedNormalProbabilityPlots2D(IModel model) : this()
		{
			WireCommands(model);
		}

		/// <summary>
		/// WireCommands method is used to create any RelayCommands needed to handle events from attached views.
		/// </summary>
		/// <param name="model">The StatisticaModel which contains the topNode view model</param>
		public override void WireCommands(IModel model)
		{
			base.WireCommands(model);
			this.Specifications.WireCommands(this);
		}

		protected override object CreateCopyViewModel()
		{
			// The copy is rebuilt from XML, so it holds only serialized state.
			CategorizedNormalProbabilityPlots2D temp = Serialization.DeserializeObject<CategorizedNormalProbabilityPlots2D>(this.SaveXML());
			return temp;
		}

		protected override string SaveXMLViewModel()
		{
			if (this.Specifications != null)
			{
				// Sets the back-reference on Specifications before serializing.
				this.Specifications.ParametersObject = this;
			}
			string result = Serialization.SerializeObject(this);

			if (this.Specifications != null && this.Specifications.XMultipleSubsets != null)
			{
				// The path strings repeat the class and property names, so they must stay in step
				// if those are renamed.
				this.Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref result, "CategorizedNormalProbabilityPlots2D/Specifications/XMultipleSubsets");
			}
			if (this.Specifications != null && this.Specifications.YMultipleSubsets != null)
			{
				this.Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref result, "CategorizedNormalProbabilityPlots2D/Specifications/YMultipleSubsets");
			}

			return result;
		}

		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// obj must be a CategorizedNormalProbabilityPlots2D; only Specifications is taken
			// beyond the base load.
			this.Specifications = (obj as CategorizedNormalProbabilityPlots2D).Specifications;
		}

		public override void LoadDefaultForNode(string xml)
		{
			// Only Specifications is replaced; other state on this instance is kept.
			CategorizedNormalProbabilityPlots2D cnpp = Serialization.DeserializeObject<CategorizedNormalProbabilityPlots2D>(xml);
			this.Specifications = cnpp.Specifications;
		}

		public override string SaveDefaultForNode()
		{
			return this.SaveXML();
		}
	}
}
