/*
 * Holds the settings for an in-database duplicate-case filter node and exposes them to COM as a
 * view model. InDBFilterDuplicateCases owns one InDBFilterDuplicateCasesSpecifications. When the
 * node wires its commands, it passes itself down to the spec, and the spec's two relay commands
 * then reach the model through the node's ModelInterface. Copies and node defaults travel through
 * the node's XML, and saving pushes the serialization flag into the spec first. Loading replaces
 * the spec object reference as a whole.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
	public partial class InDBFilterDuplicateCasesSpec : ViewModelBase
	{
		/// <summary>
		/// New specs start with VariablesOut set to "*", spreadsheet creation off and MaxRows at
		/// 100; "*" is stored as all three texts of the output display.
		/// </summary>
		public InDBFilterDuplicateCasesSpec()
		{
			VariablesOut = "*";
			CreateSpreadsheet = false;
			MaxRows = 100;
		}

		/// <summary>
		/// Must run before either command is used, since both commands stay null until then. The
		/// stored owner is what Model later inspects.
		/// </summary>
		public void WireCommands(object pMainParametersObject)
		{
			ParametersObject = pMainParametersObject;
			SelectVariablesCommand = new RelayCommand(new Action<object>(SelectVariables));
			SelectVariablesOutCommand = new RelayCommand(new Action<object>(SelectVariablesOut));
		}

		/// <summary>
		/// Resolved again on every access from the stored owner. It yields null when the owner is
		/// missing, is not a ViewModelMainBase, has no ModelInterface, or has one that does not
		/// implement IInDBFilterDuplicateCasesModel.
		/// </summary>
		protected IInDBFilterDuplicateCasesModel Model
		{
			get
			{
				if ((ParametersObject != null)
					&& (ParametersObject is ViewModelMainBase)
					&& ((ParametersObject as ViewModelMainBase).ModelInterface != null))
				{
					return ((ParametersObject as ViewModelMainBase).ModelInterface as IInDBFilterDuplicateCasesModel);
				}
				return null;
			}
		}

		[XmlIgnore]
		public RelayCommand SelectVariablesCommand { get; private set; }
		/// <summary>
		/// Forwards the command argument to the model with this spec as event source, and silently
		/// does nothing before wiring or without a matching model.
		/// </summary>
		public void SelectVariables(object val)
		{
			if (Model != null)
				Model.Variables(val, new ViewModelEventArgs(this));
		}

		[XmlIgnore]
		public RelayCommand SelectVariablesOutCommand { get; private set; }
		/// <summary>
		/// Same pattern as SelectVariables, routed to the model's VariablesOut handler.
		/// </summary>
		public void SelectVariablesOut(object val)
		{
			if (Model != null)
				Model.VariablesOut(val, new ViewModelEventArgs(this));
		}
	}


	/// <summary>
	/// Adds no members; it only gives the spec class a COM identity and the specifications
	/// interface under a fixed GUID.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("7C0DE5DA-30B9-4DF8-AF70-F88326FB4B02")]
	public class InDBFilterDuplicateCasesSpecifications : InDBFilterDuplicateCasesSpec, IInDBFilterDuplicateCasesSpecifications
	{
	}


	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("7C0DE5DA-30B9-4DF8-AF70-F88326FB4B04")]
	public class InDBFilterDuplicateCases : ViewModelMainBase, IInDBFilterDuplicateCases
	{
		public InDBFilterDuplicateCasesSpecifications Specifications { get; set; }

		/// <summary>
		/// Creates an empty spec but wires no commands; the constructor taking a model does that.
		/// </summary>
		public InDBFilterDuplicateCases() : base()
		{
			Specifications = new InDBFilterDuplicateCasesSpecifications();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so Specifications exists before
		/// WireCommands hands this node to it.
		/// </summary>
		public InDBFilterDuplicateCases(IModel model)
			: this()
		{
			WireCommands(model);
		}

		#region ViewModelMainBase

		/// <summary>
		/// wires the commands of the specifications
		/// </summary>
		/// <param name="model"></param>
		public override void WireCommands(IModel model)
		{
			// The base call runs first, and then this node, not the model, is handed to the spec,
			// which later reaches the model through this node's ModelInterface.
			base.WireCommands(model);
			Specifications.WireCommands(this);
		}

		/// <summary>
		/// override this method to create a deep copy of your ViewModel class via serialization
		/// </summary>
		/// <returns></returns>
		protected override object CreateCopyViewModel()
		{
			// The copy is rebuilt from this node's own XML rather than by copying fields.
			return Serialization.DeserializeObject<InDBFilterDuplicateCases>(SaveXML());
		}

		/// <summary>
		/// This method saves the ViewModel class into xml
		/// </summary>
		/// <returns></returns>
		protected override string SaveXMLViewModel()
		{
			if (Specifications != null)
			{
				// The spec is serialized as part of this node, so it needs the same flag; with
				// xmlrecordMacro set, for example, its Variables getter returns quoted macro text.
				Specifications.XMLSerializationFlag = XMLSerializationFlag;
			}
			return Serialization.SerializeObject<InDBFilterDuplicateCases>(this);
		}

		/// <summary>
		/// loads the viewmodel from an object
		/// </summary>
		/// <param name="obj"></param>
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// The spec is taken by reference, so both nodes then share it, and WireCommands is not
			// called here, so the adopted spec keeps whatever owner and commands it had.
			Specifications = (obj as InDBFilterDuplicateCases).Specifications;
		}

		/// <summary>
		/// loads the node defaults from xml
		/// </summary>
		/// <param name="xml"></param>
		public override void LoadDefaultForNode(string xml)
		{
			// Only the spec is taken from the defaults; no base-class state from the XML is
			// applied.
			InDBFilterDuplicateCases inDBFilterDuplicateCases = Serialization.DeserializeObject<InDBFilterDuplicateCases>(xml);
			Specifications = inDBFilterDuplicateCases.Specifications;
		}

		/// <summary>
		/// saves the node defaults as xml
		/// </summary>
		/// <returns></returns>
		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}


		#endregion
	}
}
