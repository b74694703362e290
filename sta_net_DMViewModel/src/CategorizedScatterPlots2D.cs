/*
 * Holds the settings and validation for a categorized 2D scatter plot and exposes them to COM. The
 * view model owns one specifications object, created in the parameterless constructor and wired to
 * the model's commands after the base class is wired. Validate runs before OK and, on the first
 * missing input, throws an exception that tells the UI which dialog to open or to show the current
 * dialog again. Saving serializes the whole view model to XML and then lets each multiple-subset
 * object rewrite its part of that string. Copying and loading defaults deserialize that XML back.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Adds no members of its own; it gives the inherited specification type a COM class identity
    /// and interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a41b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedScatterPlots2DSpecifications : CategorizedScatterPlots2DSpec, ICategorizedScatterPlots2DSpecifications
    {           
    }

    [ComVisible(true)]
    [Guid("c9e2a41d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedScatterPlots2D : GraphsViewModelMainBase, ICategorizedScatterPlots2D
    {
        /// <summary>
        /// Returns the same instance as Specifications, and XmlIgnore keeps XML serialization from
        /// writing it twice.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }

        public CategorizedScatterPlots2DSpecifications Specifications { get; set; }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        /// <summary>
        /// The checks run in order and each throws, so only the first unmet condition is reported.
        /// It returns true only when all checks pass.
        /// </summary>
        public override bool Validate()
        {
            if (Specifications.FirstVariableString == null ||
                Specifications.SecondVariableString == null     ||
                Specifications.ThirdVariableString == null)
            {
                // Open the Variable dialog.
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" } };
            }
            // A fourth variable is required only when Y categories are turned on.
            if (Specifications.YCategoriesOn && Specifications.FourthVariableString == null)
            {
                // Open the Variable dialog.
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" } };
            }

            // Unlike the other checks, this one shows an error message and reopens the current
            // dialog instead of calling a UI method.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null) // 1 means "Selected variable"
            {
                // Show the dialog again.
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }

            // Both the interval-boundaries option and the upper-boundary entry must be on before
            // missing boundary text matters. The Y check below works the same way with its own
            // dialog.
            if (Specifications.XIntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
            {
                // Open the dialog.
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" } };
            }
            if (Specifications.YIntervalsBoundaries && Specifications.YEnterUpperBoundary && Specifications.YBoundaryText == null)
            {
                // Open the dialog.
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_YGetHistogramBoundaryDialog" } };
            }

            return true;
        }

        public CategorizedScatterPlots2D()
        {
            // Created here because WireCommands and Validate dereference Specifications.
            Specifications = new CategorizedScatterPlots2DSpecifications();
        }

        public CategorizedScatterPlots2D(IModel model) : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The base class is wired first, then the specifications receive this view model.
            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is a serialize and deserialize round trip, so it gets its own
            // specifications object rather than sharing this one.
            return Serialization.DeserializeObject<CategorizedScatterPlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if (Specifications != null)
            {
                Specifications.ParametersObject = this; // Needed for field names during serialization.
            }
            string str = Serialization.SerializeObject(this);
            if (Specifications != null && Specifications.XMultipleSubsets != null)
            {
                // The path given matches where XmlMultipleSubsets sits under the serialized root
                // element.
                Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref str, "CategorizedScatterPlots2D/Specifications/XMultipleSubsets");
            }
            if (Specifications != null && Specifications.YMultipleSubsets != null)
            {
                Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref str, "CategorizedScatterPlots2D/Specifications/YMultipleSubsets");
            }
            return str;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a CategorizedScatterPlots2D, or the cast yields null and reading
            // Specifications throws.
            Specifications = (obj as CategorizedScatterPlots2D).Specifications;
        }


        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications is taken from the deserialized object, and any other state on
            // this instance is left unchanged.
            CategorizedScatterPlots2D obj = Serialization.DeserializeObject<CategorizedScatterPlots2D>(xml);
            Specifications = obj.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Uses the same XML as SaveXML, so LoadDefaultForNode can read back what this returns.
            return SaveXML();
        }
    }
}
