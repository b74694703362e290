/*
 * Defines a COM-visible view model for a two-dimensional box plot and its specification object,
 * which starts in the box-and-whisker graph style. Validate checks the specification in a fixed
 * order and throws ValidateOnOKException at the first failure. Saving serializes the whole view
 * model to XML and then lets each subset object edit that XML for macro recording. Copies and node
 * defaults are built by deserializing that XML. Construction creates Specifications before
 * WireCommands runs, because wiring passes the view model into the specification.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The GUID is fixed and no class interface is generated, so COM clients reach this class only
    /// through IBoxPlots2DSpecifications.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9E2A262-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BoxPlots2DSpecifications : BoxPlots2DSpec,IBoxPlots2DSpecifications 
    {
        public BoxPlots2DSpecifications() : base()
        {
            // Runs after the base constructor, so every new specification starts in this graph
            // style.
            UseGraphStyle = "Box & Whisker Graph";
        }
    }

    [ComVisible(true)]
    [Guid("c9E2A264-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BoxPlots2D : GraphsViewModelMainBase,IBoxPlots2D
    {
        /// <summary>
        /// Hands back the same Specifications instance. XmlIgnore keeps it from being written to
        /// XML a second time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        public BoxPlots2DSpecifications Specifications { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Returns true only when no check throws. The first check throws with no message and asks
        /// the UI to call event_SelectVariables rather than show the dialog again.
        /// </summary>
        public override bool Validate()
        {
            if (this.Specifications.FirstVariableString == null && this.Specifications.FirstVariableString == null)
            {
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } }; 
            }
            // With no X category variable list, subset mode is needed, and it passes only when
            // neither boundaries nor codes are selected. For example, subsets on with codes on
            // still throws the code error.
            if (this.Specifications.HistXCatOn == true)
            {
                if (this.Specifications.XCategoryVariableList == null)
                {
                    if (this.Specifications.HistXCatSubsets == false)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                    else
                    {
                        if (this.Specifications.HistXCatBoundaries == true)
                        {
                            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                        }
                        if (this.Specifications.HistXCatCodes == true)
                        {
                            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                        }
                    }
                }
                else
                {
                    // When a variable list exists, code mode also needs FifthVariableCode.
                    if (this.Specifications.HistXCatCodes == true && this.Specifications.FifthVariableCode == null)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                }
            }
            // Y-category checks run only when X categories are also on. Turning on Y categories
            // alone skips these checks.
            if (this.Specifications.HistYCatOn == true && this.Specifications.HistXCatOn == true)
            {
                if (this.Specifications.YCategoryVariableList == null)
                {
                    if (this.Specifications.HistYCatSubsets == false)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                    else
                    {
                        if (this.Specifications.HistYCatBoundaries == true)
                        {
                            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                        }
                        if (this.Specifications.HistYCatCodes == true)
                        {
                            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                        }
                    }
                }
                else
                {
                    if (this.Specifications.HistYCatCodes == true && this.Specifications.SixthVariableCode == null)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                }
            }
            // Case label type index 1 needs a case label variable list.
            if (this.Specifications.CaseLabelTypeIndex == 1 && this.Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }
            return true;
        }
        public BoxPlots2D() : base()
        {
            this.Specifications = new BoxPlots2DSpecifications();
        }
        /// <summary>
        /// Chains to the parameterless constructor so Specifications exists before wiring.
        /// </summary>
        public BoxPlots2D(IModel model) : this()
        {
            this.WireCommands(model);
        }
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The base is wired first, then the specification is wired against this view model.
            this.Specifications.WireCommands(this);
        }
        /// <summary>
        /// Makes a copy by round-tripping through the XML text, including the macro edits. Members
        /// marked XmlIgnore are not carried into the copy.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            string xml = SaveXML();
            return Serialization.DeserializeObject<BoxPlots2D>(xml);
        }
        protected override string SaveXMLViewModel()
        {
            if (this.Specifications != null)
            {
                // Sets the back-reference to this view model on every save, before serializing.
                this.Specifications.ParametersObject = this;
            }
            string returnValue = Serialization.SerializeObject(this);
            if (this.Specifications != null && this.Specifications.MultipleSubsets != null)
            {
                // Each subset object rewrites its own part of the XML. These paths assume
                // BoxPlots2D is the root element.
                this.Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref returnValue, "BoxPlots2D/Specifications/MultipleSubsets");
            }
            if (this.Specifications != null && this.Specifications.XCatMultipleSubsets != null)
            {
                this.Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref returnValue, "BoxPlots2D/Specifications/XCatMultipleSubsets");
            }
            if (this.Specifications != null && this.Specifications.YCatMultipleSubsets != null)
            {
                this.Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref returnValue, "BoxPlots2D/Specifications/YCatMultipleSubsets");
            }
            return returnValue;
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the specification reference without copying it. If obj is not a BoxPlots2D,
            // the as cast yields null and this line throws NullReferenceException.
            this.Specifications = (obj as BoxPlots2D).Specifications;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Keeps only the specification from the saved default and discards the rest of the
            // deserialized view model.
            BoxPlots2D svm = Serialization.DeserializeObject<BoxPlots2D>(xml);
            this.Specifications = svm.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            // Uses the same XML form as SaveXML, so LoadDefaultForNode can read it back.
            return SaveXML();
        }
    }
}
