/*
 * Holds the dialog settings for a categorized box-and-whisker graph and checks and stores them.
 * CategorizedBoxPlots2D owns one CategorizedBoxPlots2DSpecifications instance, which every method
 * here reads or replaces. Validate runs when the dialog closes on OK and reports the first missing
 * setting by throwing ValidateOnOKException; the exception tells the dialog either to show itself
 * again with a message or to call a named UI method. Copying, saving and default loading all go
 * through an XML round trip of the whole view model. After construction with a model, or after a
 * copy, WireCommands must run so that the base and the specifications are hooked to the model.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{


    /// <summary>
    /// Specifications for categorized box plots
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a43e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedBoxPlots2DSpecifications : CategorizedBoxPlots2DSpec, ICategorizedBoxPlots2DSpecifications
    {
        public CategorizedBoxPlots2DSpecifications()
        {
            // Every new specifications object starts with this graph style; XML deserialization
            // builds objects through this constructor, then overwrites the style when the saved
            // XML carries one.
            UseGraphStyle = "Box & Whisker Graph";
        }
    }



    /// <summary>
    /// Categorized box plots
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a440-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedBoxPlots2D : GraphsViewModelMainBase, ICategorizedBoxPlots2D
    {

        #region special properies
        /// <summary>
        /// Return quick specifications
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }

        /// <summary>
        /// Categorized box plots specifications
        /// </summary>
        public CategorizedBoxPlots2DSpecifications Specifications { get; set; }
        #endregion

        #region specific propeties
        /// <summary>
        /// Graph case selection condition is visible
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            // Fixed at true, so the dialog always offers the case selection condition for this
            // graph.
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Graph weight settings are visible
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            // Fixed at true, so weight settings are always offered for this graph.
            get
            {
                return true;
            }
        }
        #endregion

        #region specific methods
        /// <summary>
        /// Called by dialog when closing on OK to perform special validation of model's data.
        /// </summary>
        public override bool Validate()
        {
            // Variables
            if (Specifications.FirstVariableString == null)
            {
                // A missing first variable does not show a message; the dialog calls its
                // variable-selection handler instead. Checks run in order and the first failure
                // wins, so if both the first and third variables are missing, variable selection
                // opens and no error text appears.
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    },
                };
            }
            if (Specifications.ThirdVariableString == null)
            {
                // The third variable is mandatory; the dialog reopens with the not-selected
                // message.
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_VARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }
            // The fourth variable is required only when Y categories are switched on; otherwise a
            // null value passes.
            if (Specifications.YCategoriesOn && Specifications.FourthVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    },
                };
            }
            // Category codes are needed only when that axis uses code-based intervals: V checks
            // the second variable's codes, X the third's and Y the fourth's.
            if (Specifications.VIntervalsCodes && Specifications.SecondVariableCode == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }
            if (Specifications.XIntervalsCodes && Specifications.ThirdVariableCode == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }
            if (Specifications.YIntervalsCodes && Specifications.FourthVariableCode == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }
            // Case label type index 1 needs a label variable list; other index values pass without
            // one.
            if ((Specifications.CaseLabelTypeIndex == 1) && (Specifications.CaseLabelVariableList == null))
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }

            // The boundary text is demanded only when all three conditions hold: boundary
            // intervals, upper-boundary entry and no text yet. The dialog then opens the matching
            // boundary dialog. The Y and X checks below follow the same pattern with their own
            // handler names.
            if (Specifications.VIntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "_Parameters_GetHistogramBoundaryDialog"
                    },
                };
            }
            if (Specifications.YIntervalsBoundaries && Specifications.YEnterUpperBoundary && Specifications.YBoundaryText == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "_Parameters_YGetHistogramBoundaryDialog"
                    },
                };
            }
            if (Specifications.XIntervalsBoundaries && Specifications.XEnterUpperBoundary && Specifications.XBoundaryText == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "_Parameters_XGetHistogramBoundaryDialog"
                    },
                };
            }

            // Reaching here means every check passed; failures never return false, they always
            // throw.
            return true;
        }
        #endregion

        #region constructor/destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CategorizedBoxPlots2D()
        {
            // The specifications exist from construction on, so Validate and WireCommands can use
            // them without a null check.
            Specifications = new CategorizedBoxPlots2DSpecifications();

        }

        /// <summary>
        /// Constructor with WireCommands
        /// </summary>
        public CategorizedBoxPlots2D(IModel model) : this()
        {
            // The parameterless constructor runs first, so Specifications already exists when
            // WireCommands reaches it.
            WireCommands(model);
        }

        /// <summary>
        /// Wire commands, base and specifications
        /// WireCommands should be called everywhere where copy is needed 
        /// It is used by platform, so we can't just rely on Destructor to free resources
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The base is wired before the specifications, and the specifications receive this
            // view model as their owner.
            Specifications.WireCommands(this);
        }

        #endregion

        #region Copy/Save/Load

        /// <summary>
        /// Internal method for copy object.
        /// Usually used by toolbar's Save Model button.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            // The copy comes from serializing and then deserializing the object, so it shares no
            // Specifications instance with the source. The copy is not wired here.
            return Serialization.DeserializeObject<CategorizedBoxPlots2D>(SaveXML());
        }

        /// <summary>
        /// SaveXML object. 
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            //we must call this before serialization.
            if (Specifications != null) Specifications.ParametersObject = this;
            // ParametersObject is set above, before this call, so serialization sees the owning
            // view model.
            string sXML = Serialization.SerializeObject(this);

            // Each multiple-subsets object rewrites its own part of the XML, located by an element
            // path from the root. That path must match the class and property names, or the edit
            // misses its node.
            if (Specifications != null && Specifications.XMultipleSubsets != null)
                Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref sXML, "CategorizedBoxPlots2D/Specifications/XMultipleSubsets");

           if (Specifications != null && Specifications.VMultipleSubsets != null)
                Specifications.VMultipleSubsets.ModifyXMLForMacroRecording(ref sXML, "CategorizedBoxPlots2D/Specifications/VMultipleSubsets");

            if (Specifications != null && Specifications.YMultipleSubsets != null)
                Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref sXML, "CategorizedBoxPlots2D/Specifications/YMultipleSubsets");

            return sXML;
        }

        /// <summary>
        /// Load this object. wirecommands is called automatically.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The loaded object must be a CategorizedBoxPlots2D, or the cast yields null and
            // reading Specifications throws. Its Specifications instance is adopted by reference
            // and shared.
            Specifications = (obj as CategorizedBoxPlots2D).Specifications;
        }

        /// <summary>
        /// Used by macro recorder REALLY uses internally by statnote
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            // Only the deserialized Specifications are kept; base-class state in the XML is
            // ignored here.
            CategorizedBoxPlots2D desirializedModel = Serialization.DeserializeObject<CategorizedBoxPlots2D>(xml);
            Specifications = desirializedModel.Specifications;
        }

        /// <summary>
        /// Used by macro recorder
        /// REALLY uses internally by statnote
        /// </summary>
        public override string SaveDefaultForNode()
        {
            // The output is the same XML that SaveXML produces, so LoadDefaultForNode can read it
            // back.
            return SaveXML();
        }
        #endregion

    }


}
