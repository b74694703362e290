/*
 * Validates, copies and persists the settings of a normal probability plot node, keeping them in a
 * NormalProbabilityPlots2DSpecifications object that the base class also reaches through
 * QuickSpecifications. Construction with a model wires the base commands first and then the
 * specifications, which keep this view model as their parameters object. Validate reports each
 * problem by throwing ValidateOnOKException, whose Action tells the dialog either to run a UI
 * method or to show itself again. Copies are made by an XML round trip, and saving rewrites the X
 * and Y multiple-subset sections of that XML for macro recording.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region NormalProbabilityPlots2DSpecifications
    /// <summary>
    /// COM-visible class with a fixed GUID that adds nothing to NormalProbabilityPlots2DSpec except
    /// the INormalProbabilityPlots2DSpecifications interface.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a270-3d45-11d4-9ff4-00c04fa0d540")]
    public class NormalProbabilityPlots2DSpecifications : NormalProbabilityPlots2DSpec, INormalProbabilityPlots2DSpecifications
    {
        public NormalProbabilityPlots2DSpecifications()
        {
        }
    }
    #endregion

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a272-3d45-11d4-9ff4-00c04fa0d540")]
    public class NormalProbabilityPlots2D : GraphsViewModelMainBase, INormalProbabilityPlots2D
    {
        /// <summary>
        /// Hands the typed Specifications to the base class; it is XmlIgnore so the same object is
        /// not written to the XML a second time.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }
        public NormalProbabilityPlots2DSpecifications Specifications { get; set; }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        public override bool Validate()
        {
            // With no variable chosen, the exception asks the UI to run event_SelectVariables
            // instead of showing an error message.
            if (Specifications.FirstVariableString == null)
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };

            if (Specifications.HistXCatOn)
            {
                // With X categories on but no category variable list, the message follows the
                // category mode: not subsets gives the variable message, subsets with boundaries
                // or with codes give those messages, and subsets with neither set pass this check.
                if (Specifications.XCategoryVariableList == null)
                {
                    if (!(Specifications.HistXCatSubsets))
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistXCatBoundaries)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistXCatCodes)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
                else
                {
                    // A chosen list in codes mode also needs FifthVariableCode.
                    if (Specifications.HistXCatCodes)
                    {
                        if (Specifications.FifthVariableCode == null)
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                }
            }

            // Y categories are only checked when X categories are also on, with the same rules,
            // using SixthVariableCode for codes.
            if (Specifications.HistYCatOn && Specifications.HistXCatOn)
            {
                if (Specifications.YCategoryVariableList == null)
                {
                    if (!(Specifications.HistYCatSubsets))
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistYCatBoundaries)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistYCatCodes)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
                else
                {
                    if (Specifications.HistYCatCodes)
                    {
                        if (Specifications.SixthVariableCode == null)
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                }
            }

            // Case label type index 1 requires a case label variable; other index values are not
            // checked here.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };

            return true;
        }

        /// <summary>
        /// Parameterless constructor, which the XML serializer needs; it creates empty
        /// specifications but wires no commands.
        /// </summary>
        public NormalProbabilityPlots2D()
        {
            Specifications = new NormalProbabilityPlots2DSpecifications();
        }
        public NormalProbabilityPlots2D(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The specifications receive this view model as their parameters object and use it to
            // reach the model interface for the case label command.
            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // Copies by serializing and deserializing; the copy is built through the parameterless
            // constructor, so this method does not wire its commands.
            return Serialization.DeserializeObject<NormalProbabilityPlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            // Points the specifications back at this view model before serializing, as
            // WireCommands also does.
            if (Specifications != null)
                Specifications.ParametersObject = this;
            string result = Serialization.SerializeObject<NormalProbabilityPlots2D>(this);
            // The patch paths follow the XML element path of this class and its properties, so
            // renaming either means the rewrite no longer finds its section.
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref result, "NormalProbabilityPlots2D/Specifications/XCatMultipleSubsets");
            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref result, "NormalProbabilityPlots2D/Specifications/YCatMultipleSubsets");
            return result;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a NormalProbabilityPlots2D; any other type makes the cast null and this
            // line throw NullReferenceException.
            Specifications = (obj as NormalProbabilityPlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the Specifications are taken from the parsed node, and they are not wired to
            // commands here.
            var ml = Serialization.DeserializeObject<NormalProbabilityPlots2D>(xml);
            Specifications = ml.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
