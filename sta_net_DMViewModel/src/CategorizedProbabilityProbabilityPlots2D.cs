/*
 * A COM-visible view model for a categorized probability-probability plot dialog that keeps all
 * user choices in one Specifications object. Validate checks the required selections in a fixed
 * order and reports the first gap by throwing ValidateOnOKException, which tells the UI to call a
 * named method or to show the dialog again. Copying and node defaults go through XML:
 * SaveXMLViewModel links the specifications back to this view model, serializes, then rewrites the
 * X and Y multiple-subset sections for macro recording. CreateCopyViewModel and LoadDefaultForNode
 * deserialize that XML.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Defines COM visiblity
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a44d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedProbabilityProbabilityPlots2DSpecifications : CategorizedProbabilityProbabilityPlots2DSpec, ICategorizedProbabilityProbabilityPlots2DSpecifications
    {

    }

    /// <summary>
    /// Defines COM visiblity
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a44f-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedProbabilityProbabilityPlots2D : GraphsViewModelMainBase, ICategorizedProbabilityProbabilityPlots2D
    {
        /// <summary>
        /// Returns quick specifications as base
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }

        /// <summary>
        /// Gets or sets specifications
        /// </summary>
        public CategorizedProbabilityProbabilityPlots2DSpecifications Specifications {get; set;}

        /// <summary>
        /// Both flags are fixed to true for this plot, and XmlIgnore keeps these computed values
        /// out of the serialized XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleWeight { get { return true; } }
      
        /// <summary>
        /// Validate model before OK
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // The checks run in order and the first one that matches throws, so a missing variable
            // is reported before any case-label or boundary problem. The method returns true only
            // when no check fires.
            if (Specifications.FirstVariableString == null)
                throw new ValidateOnOKException()
                              { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };
            // A case-label type index of 1 needs a case-label variable list. Without one, the
            // error resource is shown and the dialog opens again.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                              { Action = DialogAction.ShowDialogAgain };
            // The X boundary dialog is requested only when interval boundaries and an entered
            // upper boundary are both on and no boundary text exists yet.
            if (Specifications.XIntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
                throw new ValidateOnOKException()
                              {Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() {MethodToCall = "_Parameters_GetHistogramBoundaryDialog"}};
            // This is the Y-axis twin of the X check and calls the Y boundary dialog method.
            if (Specifications.YIntervalsBoundaries && Specifications.YEnterUpperBoundary && Specifications.YBoundaryText == null)
                throw new ValidateOnOKException()
                              {Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() {MethodToCall = "_Parameters_YGetHistogramBoundaryDialog"}};
            return true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategorizedProbabilityProbabilityPlots2D"/> class.
        /// </summary>
        public CategorizedProbabilityProbabilityPlots2D()
        {
            // Specifications is created here, so it is not null when the model constructor chains
            // through this() and then calls WireCommands.
            Specifications = new CategorizedProbabilityProbabilityPlots2DSpecifications();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategorizedProbabilityProbabilityPlots2D"/> class.
        /// </summary>
        public CategorizedProbabilityProbabilityPlots2D(IModel model): this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Wire commands
        /// </summary>
        /// <param name="model">IModel object</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The base wiring runs first, then the specifications are wired against this view
            // model.
            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // A copy is a full serialize/deserialize round trip, so the result is a new object
            // with its own Specifications.
            return Serialization.DeserializeObject<CategorizedProbabilityProbabilityPlots2D>(SaveXML());            
        }

        protected override string SaveXMLViewModel()
        {
            string res;
            // ParametersObject is assigned before serialization, and every use of Specifications
            // is guarded because the property can be set to null.
            if (Specifications != null)
                Specifications.ParametersObject = this;

            res = Serialization.SerializeObject(this);
            // The serialized string is passed by ref and edited in place at the given element
            // path. The Y subsets below are handled the same way.
            if (Specifications != null && Specifications.XMultipleSubsets != null)
                Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref res, "CategorizedProbabilityProbabilityPlots2D/Specifications/XMultipleSubsets");
            if (Specifications != null && Specifications.YMultipleSubsets != null)
                Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref res, "CategorizedProbabilityProbabilityPlots2D/Specifications/YMultipleSubsets");

            return res;
        }            

        /// <summary>
        /// Loads this object
        /// </summary>
        /// <param name="obj">Object to load</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj is cast with as and must be this type. Its Specifications reference is taken
            // over, not copied.
            Specifications = (obj as CategorizedProbabilityProbabilityPlots2D).Specifications;
        }
        
        /// <summary>
        /// Loads default xml for node
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadDefaultForNode(string xml)
        {
            CategorizedProbabilityProbabilityPlots2D loaded = Serialization.DeserializeObject<CategorizedProbabilityProbabilityPlots2D>(xml);
            // Only the Specifications of the deserialized object are kept. The other members of
            // this instance stay as they were.
            Specifications = loaded.Specifications;
        }

        /// <summary>
        /// Saves default xml for node
        /// </summary>
        /// <returns>Serialized string</returns>
        public override string SaveDefaultForNode()
        {
            // Defaults use the same XML as SaveXML, so LoadDefaultForNode can read them back.
            return SaveXML();
        }
    
    }
}
