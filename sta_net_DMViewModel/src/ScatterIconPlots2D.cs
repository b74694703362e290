/*
 * View model for a 2D scatter icon plot node, built around a ScatterIconPlots2DSpecifications
 * object that it validates, wires to commands and persists as XML. The model constructor chains to
 * the parameterless one, so Specifications exists before WireCommands passes this view model down,
 * and the spec later reaches the model through it. Copying and loading defaults both round-trip
 * through XML and replace Specifications wholesale.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true)]
	[Guid("c9e2a26d-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ScatterIconPlots2D : GraphsViewModelMainBase, IScatterIconPlots2D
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

		/// <summary>
		/// Fails by throwing. With no first variable the UI is told to call event_SelectVariables.
		/// With CaseLabelTypeIndex 1 and no case-label list the dialog is shown again with an
		/// error.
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

		[XmlIgnore]
		public override bool VisibleCase
		{
			get { return true; }
		}
		#endregion Overrides

		#region Constructors
		public ScatterIconPlots2D()
		{
			Specifications = new ScatterIconPlots2DSpecifications();
		}

		public ScatterIconPlots2D(IModel model)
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

		protected override object CreateCopyViewModel()
		{
			return Serialization.DeserializeObject<ScatterIconPlots2D>(SaveXML());
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<ScatterIconPlots2D>(this);
		}

		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// obj must be a ScatterIconPlots2D; any other type makes the as-cast null and this
			// line throws. The Specifications reference is shared with obj, not copied.
			Specifications = (obj as ScatterIconPlots2D).Specifications;
		}

		public override void LoadDefaultForNode(string xml)
		{
			ScatterIconPlots2D defaults = Serialization.DeserializeObject<ScatterIconPlots2D>(xml);
			Specifications = defaults.Specifications;
		}

		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}
		#endregion Methods

		#region Properties
        public ScatterIconPlots2DSpecifications Specifications { get; set; }
        #endregion Properties
	}
}
