/*
 * A COM-visible view model for the 2D pie chart node that owns a PieCharts2DSpecifications object
 * holding its dialog settings. Copies, saves and node defaults all go through XML.
 * SaveXMLViewModel serializes the whole object and then lets each multiple-subset container
 * rewrite its part of the string, while CreateCopyViewModel and LoadDefaultForNode deserialize
 * such XML back. Validate reports the first missing selection by throwing ValidateOnOKException,
 * which asks either for a named UI method to be called or for the dialog to be shown again.
 * WireCommands connects the base class to the model and then hands this view model to the
 * specifications.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Runtime.InteropServices;


using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;



namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients use the object through
    /// IPieCharts2D, and the fixed Guid gives the class a stable COM identity.
    /// </summary>
    [Guid("c9e2a404-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class PieCharts2D : GraphsViewModelMainBase, IPieCharts2D
    { 
        #region Constructors and Destructor

        public PieCharts2D()
            : base()
        {
           
            // Validate and WireCommands dereference Specifications without a null check. This
            // parameterless constructor, which XML deserialization also uses, creates the object
            // they rely on.
            this.Specifications = new PieCharts2DSpecifications();

        }
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            // Returns the same specifications object, so changes made through either property are
            // shared.
            get { return Specifications; }
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so Specifications exists before
        /// WireCommands passes this view model to it.
        /// </summary>
        public PieCharts2D(IModel model)
			: this()
        {
            WireCommands(model);
        }

        #endregion

        public PieCharts2DSpecifications Specifications { get; set; }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        #region Serialize Modifications
        override protected object CreateCopyViewModel()
        {
            // Copies by round trip: the XML from SaveXML is parsed into a new PieCharts2D, so the
            // copy holds only what that XML carries.
            return Serialization.DeserializeObject<PieCharts2D>(SaveXML());
        }


        override protected string SaveXMLViewModel()
        {
            // The back-reference is set before serializing. Each non-null subset container then
            // receives the string by ref, together with its element path under the PieCharts2D
            // root.
            if (Specifications != null) Specifications.ParametersObject = this;

            string returnString = Serialization.SerializeObject(this);
            if (Specifications != null && Specifications.MultipleSubsets != null)
                Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref returnString, "PieCharts2D/Specifications/MultipleSubsets");
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref returnString, "PieCharts2D/Specifications/XCatMultipleSubsets");
            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref returnString, "PieCharts2D/Specifications/YCatMultipleSubsets");
            return returnString;
        }
        #endregion

        #region Overireden Methods

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // After the base class loads its own state, the specifications object is taken by
            // reference from the source.
            Specifications = (obj as PieCharts2D).Specifications;
        }

        /// <summary>
        /// Checks run in order and the first failure throws. For example, HistXCatOn true, no
        /// XCategoryVariableList and HistXCatSubsets false gives CATEGORYVARIABLENOTSELECTED with
        /// the dialog shown again.
        /// </summary>
        public override bool Validate()
        {
            if (Specifications.FirstVariableString == null)
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" } };
            // The variable list is checked only once a first variable string exists; an invalid
            // list gives a plain error message.
            if (!ModelInterface.ValidateVariableList(1, Specifications.FirstVariableString))
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            
            #region Parameters Validate
            if (Specifications.HistXCatOn)
            {
                // Without a category variable, X categorisation passes only in subset mode with
                // the boundaries and codes flags off. With a variable in codes mode, a code must
                // also be chosen.
                if (Specifications.XCategoryVariableList == null)
                {
                    if (!Specifications.HistXCatSubsets)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    if (Specifications.HistXCatBoundaries)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    if (Specifications.HistXCatCodes)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
                else if (Specifications.HistXCatCodes)
                {
                    if (Specifications.FifthVariableCode == null)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
            }
            // The Y category is checked only when X categorisation is also on, using the same
            // rules and SixthVariableCode for its codes.
            if (Specifications.HistYCatOn && Specifications.HistXCatOn)
            {
                if (Specifications.YCategoryVariableList == null)
                {
                    if (!Specifications.HistYCatSubsets)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    if (Specifications.HistYCatBoundaries)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    if (Specifications.HistYCatCodes)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
                else if (Specifications.HistYCatCodes)
                {
                    if (Specifications.SixthVariableCode == null)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
            }
            // For GraphTypesIndex 0, a missing boundary text or first-variable code makes the
            // dialog call the named UI method instead of showing an error message.
            if (Specifications.GraphTypesIndex == 0)
            {
                if (Specifications.IntervalsBoundaries)
                {
                    if (Specifications.AdvPreviousBoundaryDisplay.DefaultText == null)
                        throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" } };
                }
                else if (Specifications.IntervalsCodes)
                {
                    if (Specifications.FirstVariableCode == null)
                        throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters__SelectFirstVariableCode" } };
                }
            }

            // label type
            if (Specifications.CaseLabelTypeIndex == 1)
            {
                // CaseLabelTypeIndex 1 requires a case label variable list.
                if (Specifications.CaseLabelVariableList == null)
                {
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
            }

            #endregion
            return true;
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Base wiring runs first; the specifications then receive this view model as their
            // parameters object.
            Specifications.WireCommands(this);
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications is taken from the deserialized node; the rest of that object is
            // discarded.
            PieCharts2D parms = Serialization.DeserializeObject<PieCharts2D>(xml);
            Specifications = parms.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            // Node defaults use the same XML as SaveXML, so LoadDefaultForNode can read them back.
            return SaveXML();
        }
        #endregion

    }
}
