/*
 * Checks and stores the settings of a categorized missing-and-range data plot node, held in one
 * Specifications object that every method here reads or replaces. Validate runs a fixed chain of
 * checks and reports each failure by throwing ValidateOnOKException, which either names a UI
 * method to call or asks for the dialog to be shown again. Copying, saving and query saving all go
 * through XML serialization of the whole node. Loading replaces Specifications with the one from a
 * deserialized node. Commands must be wired after Specifications exists, which the model
 * constructor ensures by chaining to the parameterless one.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// This class is ViewModel class for Categorized  Missing Range Data Plots 2D  Graphics Node. It holds all the data for this node. 
	/// Its important methods are:<para/> 
	/// WireCommands(IModel model):  to create a dependency of caller on IModel model and to wire the Specifications commands
	/// Validate(): this method is called after the user has set all data so it can be validated
	///</summary>
    [ClassInterface(ClassInterfaceType.None)]
	[Guid("c9e2a454-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true)]
    public class CategorizedMissingRangeDataPlots2D : GraphsViewModelMainBase, ICategorizedMissingRangeDataPlots2D
    {
		#region Properties
		/// <summary>
		/// This property is for easier access to the main data structure of dialog – Specifications
		/// </summary>
		[XmlIgnore]
		public override Specifications QuickSpecifications
		{
			// Returns the same instance as Specifications, so changes through either property are
			// shared. XmlIgnore keeps it out of the XML so the specifications are not written
			// twice.
			get { return Specifications; }
		}

        /// <summary>
        /// Holds all needed data from Categorized Missing Range Data Plots 2D specifications dialog.
        /// </summary>
		public CategorizedMissingRangeDataPlots2DSpecifications Specifications { get; set; }

		/// <summary>
		/// A computed constant, so it is kept out of the XML; the case option is always shown for
		/// this node.
		/// </summary>
		[XmlIgnore]
		public override bool VisibleCase { get { return true; } }

		/// <summary>
		/// A computed constant like VisibleCase; the weight option is always shown and nothing is
		/// serialized for it.
		/// </summary>
		[XmlIgnore]
		public override bool VisibleWeight { get { return true; } }

		#endregion

		#region Validation
		/// <summary>
		/// This method checks if all the parameters of Categorized Missing Plots are set correctly and if needed Variables are selected
		/// </summary>
		/// <returns>result of validation</returns>
		public override bool Validate()
        {
            // Starts true, so the subset check passes when the missing-data index is 0 or every
            // outlier list is null.
            bool valid = true;
            // With no variable selected, the user is not shown an error; the exception asks the UI
            // to run its variable selection method instead.
            if (Specifications.FirstVariableString == null && Specifications.FirstVariableString == null) // when user is not selected variables and clicked apply or higher window
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables",
                    }
                };
            }
            // The model interface checks the selection string; a failure throws the
            // invalid-selection message with no Action set here.
            if (!ModelInterface.ValidateVariableList(1, Specifications.FirstVariableString))
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            // Splits the selection string into variable names through the input descriptor; the
            // result is null when there is no descriptor.
            string[] variablesInSelectedVariables = Specifications.InputDescriptor != null ? Specifications.InputDescriptor.VariablesStringToArray(Specifications.FirstVariableString) : null;

            // Each non-null outlier list must be a subset of the selected variables. For each list
            // item the inner loop sets valid to true on a match and false on each mismatch, and
            // the outer loop stops at the first item left unmatched. Example: selected {A, B},
            // list {B, C}: B matches, then C fails against A and B, so valid is false. With an
            // empty selection array the inner loop never runs and valid keeps its previous value.
            if (Specifications.MissingDataComboBoxIndex != 0)
            {
                if (Specifications.OutliersVariable1List != null)
                {
                    foreach (var item in Specifications.OutliersVariable1List)
                    {
                        foreach (var item1 in variablesInSelectedVariables)
                        {
                            if (item1 == item)
                            {
                                valid = true;
                                break;
                            }
                            else
                                valid = false;
                        }
                        if (!valid)
                            break;
                    }
                }
                if (Specifications.OutliersVariable2List != null)
                {
                    // Lists two to eight are checked only while valid is still true, so the first
                    // failing list ends all later subset checks.
                    if (valid)
                    {
                        foreach (var item in Specifications.OutliersVariable2List)
                        {
                            foreach (var item1 in variablesInSelectedVariables)
                            {
                                if (item1 == item)
                                {
                                    valid = true;
                                    break;
                                }
                                else
                                    valid = false;
                            }
                            if (!valid)
                                break;
                        }
                    }
                }
                if (Specifications.OutliersVariable3List != null)
                {
                    if (valid)
                    {
                        foreach (var item in Specifications.OutliersVariable3List)
                        {
                            foreach (var item1 in variablesInSelectedVariables)
                            {
                                if (item1 == item)
                                {
                                    valid = true;
                                    break;
                                }
                                else
                                    valid = false;
                            }
                            if (!valid)
                                break;
                        }
                    }
                }
                if (Specifications.OutliersVariable4List != null)
                {
                    if (valid)
                    {
                        foreach (var item in Specifications.OutliersVariable4List)
                        {
                            foreach (var item1 in variablesInSelectedVariables)
                            {
                                if (item1 == item)
                                {
                                    valid = true;
                                    break;
                                }
                                else
                                    valid = false;
                            }
                            if (!valid)
                                break;
                        }
                    }
                }
                if (Specifications.OutliersVariable5List != null)
                {
                    if (valid)
                    {
                        foreach (var item in Specifications.OutliersVariable5List)
                        {
                            foreach (var item1 in variablesInSelectedVariables)
                            {
                                if (item1 == item)
                                {
                                    valid = true;
                                    break;
                                }
                                else
                                    valid = false;
                            }
                            if (!valid)
                                break;
                        }
                    }
                }
                if (Specifications.OutliersVariable6List != null)
                {
                    if (valid)
                    {
                        foreach (var item in Specifications.OutliersVariable6List)
                        {
                            foreach (var item1 in variablesInSelectedVariables)
                            {
                                if (item1 == item)
                                {
                                    valid = true;
                                    break;
                                }
                                else
                                    valid = false;
                            }
                            if (!valid)
                                break;
                        }
                    }
                }
                if (Specifications.OutliersVariable7List != null)
                {
                    if (valid)
                    {
                        foreach (var item in Specifications.OutliersVariable7List)
                        {
                            foreach (var item1 in variablesInSelectedVariables)
                            {
                                if (item1 == item)
                                {
                                    valid = true;
                                    break;
                                }
                                else
                                    valid = false;
                            }
                            if (!valid)
                                break;
                        }
                    }
                }
                if (Specifications.OutliersVariable8List != null)
                {
                    if (valid)
                    {
                        foreach (var item in Specifications.OutliersVariable8List)
                        {
                            foreach (var item1 in variablesInSelectedVariables)
                            {
                                if (item1 == item)
                                {
                                    valid = true;
                                    break;
                                }
                                else
                                    valid = false;
                            }
                            if (!valid)
                                break;
                        }
                    }
                }
            }
            // Index 1 demands at least one outlier list; when all eight lists are null the dialog
            // is shown again with the outliers-not-selected message.
            if (Specifications.MissingDataComboBoxIndex == 1 && Specifications.OutliersVariable1List == null &&
                Specifications.OutliersVariable2List == null && Specifications.OutliersVariable3List == null && Specifications.OutliersVariable4List == null &&
                Specifications.OutliersVariable5List == null && Specifications.OutliersVariable6List == null && Specifications.OutliersVariable7List == null &&
                Specifications.OutliersVariable8List == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_OUTLIERSNOTSEELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }

            // Any of the eight minimum and maximum pairs being inverted fails here, for example
            // Min3 at 5 and Max3 at 2. Equal values pass. This uses the same message as the
            // empty-outlier check.
            if (Specifications.Min1NumUpDown > Specifications.Max1NumUpDown || Specifications.Min2NumUpDown > Specifications.Max2NumUpDown ||
                Specifications.Min3NumUpDown > Specifications.Max3NumUpDown ||
                Specifications.Min4NumUpDown > Specifications.Max4NumUpDown || Specifications.Min5NumUpDown > Specifications.Max5NumUpDown ||
                Specifications.Min6NumUpDown > Specifications.Max6NumUpDown ||
                Specifications.Min7NumUpDown > Specifications.Max7NumUpDown || Specifications.Min8NumUpDown > Specifications.Max8NumUpDown)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_OUTLIERSNOTSEELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }

            // The subset result is computed first but reported only here. An empty outlier
            // selection or an inverted range therefore takes priority over a subset failure.
            if (!valid)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_VARIABLESELECTEDNOTSUBSETOFVARIABLESPLOTTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            // Case label type 1 needs a case label variable list; other type indexes skip this
            // check.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            // The error appears only when interval boundaries and upper boundary entry are both
            // on. Instead of an error message, the UI is asked to open the boundary dialog so the
            // text can be entered.
            if (Specifications.IntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "_Parameters_GetHistogramBoundaryDialog",
                    }
                };
            }
            // Reaching this line means every check passed; failures are reported only by
            // exceptions, never by a false return.
            return true;
        }
        #endregion

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to deserialize this type. It also
        /// creates an empty Specifications so that later calls never find it null.
        /// </summary>
        public CategorizedMissingRangeDataPlots2D()
        {
            Specifications = new CategorizedMissingRangeDataPlots2DSpecifications();
		}

		/// <summary>
		/// Constructor that wires the commands to the given model.
		/// </summary>
		/// <param name="model"></param>
		public CategorizedMissingRangeDataPlots2D(IModel model): this()
		{
			// The chained this() call has already created Specifications, which WireCommands needs
			// before it can wire the specification commands.
			WireCommands(model);
		}
    
		#region Serialization

		#region Command Methods
		/// <summary>
		/// Wire up Commands to respective Methods.
		/// </summary>
		public override void WireCommands(IModel model)
		{
			// Base wiring runs first, then the specifications get this node as their owner.
			base.WireCommands(model);
			Specifications.WireCommands(this);
		}
		#endregion

		#region Copy Methods
		/// <summary>
		/// Create deep copy of CategorizedMissingRangeDataPlots2D
		/// </summary>
		/// <returns>CategorizedMissingRangeDataPlots2D object</returns>
		protected override object CreateCopyViewModel()
		{
			// Makes a deep copy by deserializing the XML that SaveXML returns into a new node, so
			// the copy shares no objects with this one.
			return Serialization.DeserializeObject<CategorizedMissingRangeDataPlots2D>(SaveXML());
		}
		#endregion

		#region Save Methods

		protected override string SaveXMLViewModel()
		{
			// Points the specifications back at this node before the object graph is written.
			if (Specifications != null) { Specifications.ParametersObject = this; }
			string xml = Serialization.SerializeObject(this);

			if ((Specifications != null) && (Specifications.MultipleSubsets != null))
			{
				// The path follows XmlSerializer's default naming of the root element after the
				// class and child elements after the property names. Renaming either one makes
				// this path stop matching the XML.
				Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xml, "CategorizedMissingRangeDataPlots2D/Specifications/MultipleSubsets");
			}
			// Returns the XML after the subset section has been rewritten, or unchanged when there
			// are no specifications or subsets.
			return xml;
		}
		#endregion

		#region Load Methods
		/// <summary>
		/// This method is called by load method of the base class
		/// </summary>
		/// <param name="obj">object to be loaded</param>
		protected override void LoadThisObject(object obj)
		{
			// Base loading runs first. Then only Specifications is taken from obj, which must be a
			// CategorizedMissingRangeDataPlots2D, because the as cast gives null for any other
			// type and the property access would then throw.
			base.LoadThisObject(obj);
			Specifications = (obj as CategorizedMissingRangeDataPlots2D).Specifications;
		}

		#endregion

		#region Load Query

		/// <summary>
		/// this Method is used for Loading data for Query 
		/// </summary>
		/// <param name="xml">Created XML string of this node</param>
		public override void LoadDefaultForNode(string xml)
		{
			// The whole node is deserialized but only its Specifications is kept. All other state
			// of this instance stays as it was.
			CategorizedMissingRangeDataPlots2D inputData = Serialization.DeserializeObject<CategorizedMissingRangeDataPlots2D>(xml);
			Specifications = inputData.Specifications;

		}
		#endregion

		#region Save Query

		/// <summary>
		/// This method is called when Saving Query. It returns SaveXML method in which all relevant methods are called so it is enough of refactoring
		/// </summary>
		/// <returns>Created XML string of this node</returns>
		public override string SaveDefaultForNode()
		{
			// Query saving and the regular save produce the same XML, including the subset rewrite
			// done while saving.
			return SaveXML();
		}
		#endregion

		#endregion
	}
}
