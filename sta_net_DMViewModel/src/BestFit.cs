/*
 * Defines a COM-visible view model for a two-dimensional categorized histogram graph, with all its
 * settings held in one specifications object. Before a dialog closes, the view model checks those
 * settings and throws an exception that tells the UI which method to call or whether to show the
 * dialog again. Copies and node defaults go through XML serialization. After serializing, each
 * multiple-subsets setting may rewrite its own part of the XML. Building it with a model wires
 * commands to both the base view model and the specifications.
 */
using System;
using System.Runtime.InteropServices;
using Xml = System.Xml;
using System.Xml.Serialization;
namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Adds no members, so it exposes the base specifications under its own COM class identity and
    /// interface.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a42f-3d45-11d4-9ff4-00c04fa0d540")]
    public class CategorizedHistograms2DSpecifications : CategorizedHistograms2DSpec, ICategorizedHistograms2DSpecifications
    {
        public CategorizedHistograms2DSpecifications()
        {

        }

    }
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a431-3d45-11d4-9ff4-00c04fa0d540")]
    public class CategorizedHistograms2D : GraphsViewModelMainBase, ICategorizedHistograms2D
    {
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            // Returns the same object as Specifications, so changes made through either property
            // are shared.
            get { return Specifications; }
        }
        public CategorizedHistograms2DSpecifications Specifications { get; set; }
        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }
        /// <summary>
        /// Checks run in order and the first one that fails throws. The method returns true only
        /// when none fail. A third variable is required only while YCategoriesOn is set.
        /// </summary>
        public override bool Validate()
        {
            if (Specifications.FirstVariableString == null || Specifications.SecondVariableString == null)
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };
            if (Specifications.YCategoriesOn && Specifications.ThirdVariableString == null)
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };
            // This is the only check that shows a message and redisplays the dialog instead of
            // sending the UI to a method.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            // For each of the V, Y and X axes, boundary text is needed only when both interval
            // boundaries and entering an upper boundary are on. Missing text sends the UI to that
            // axis's boundary dialog method.
            if (Specifications.VIntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" } };
            if (Specifications.YIntervalsBoundaries && Specifications.YEnterUpperBoundary && Specifications.YBoundaryText == null)
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "_Parameters_YGetHistogramBoundaryDialog" } };
            if (Specifications.XIntervalsBoundaries && Specifications.XEnterUpperBoundary && Specifications.XBoundaryText == null)
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "_Parameters_XGetHistogramBoundaryDialog" } };
            return true;
        }

        public CategorizedHistograms2D()
        {
            Specifications = new CategorizedHistograms2DSpecifications();
        }
        /// <summary>
        /// Chaining to the parameterless constructor creates Specifications before WireCommands
        /// uses it.
        /// </summary>
        public CategorizedHistograms2D(IModel model)
            : this()
        {
            WireCommands(model);
        }
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Passes this view model so the specifications can wire their commands against it.
            Specifications.WireCommands(this);
        }
        protected override Object CreateCopyViewModel()
        {
            // Copies by round-tripping through SaveXML, which yields a separate object graph.
            return Serialization.DeserializeObject<CategorizedHistograms2D>(SaveXML());
        }
        protected override String SaveXMLViewModel()
        {
            // Each step checks for null because Specifications is a public settable property.
            if (Specifications != null) Specifications.ParametersObject = this;
            var xml = Serialization.SerializeObject(this);
            // The element path passed in starts at the class name, which matches the root of the
            // serialized XML.
            if (Specifications != null && Specifications.XMultipleSubsets != null)
                Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "CategorizedHistograms2D/Specifications/XMultipleSubsets");
            if (Specifications != null && Specifications.VMultipleSubsets != null)
                Specifications.VMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "CategorizedHistograms2D/Specifications/VMultipleSubsets");
            if (Specifications != null && Specifications.YMultipleSubsets != null)
                Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "CategorizedHistograms2D/Specifications/YMultipleSubsets");
            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the other object's Specifications reference without copying it. The obj
            // argument must be a CategorizedHistograms2D.
            Specifications = (obj as CategorizedHistograms2D).Specifications;
        }

        public override void LoadDefaultForNode(String xml)
        {
            // Only Specifications is kept from the deserialized object; the rest of its state is
            // discarded.
            var iU = Serialization.DeserializeObject<CategorizedHistograms2D>(xml);
            Specifications = iU.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Produces the same XML that LoadDefaultForNode reads back.
            return SaveXML();
        }
    }
}
