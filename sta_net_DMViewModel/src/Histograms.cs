/*
 * View models for the histogram dialog: HistogramsSpecifications exposes the specifications type
 * to COM, and Histograms holds one instance of it, created in its constructor. Validate throws a
 * ValidateOnOKException at the first incomplete choice. The exception carries either a message
 * with ShowDialogAgain or the name of a UI method to call, and Validate returns true only after
 * every check passes. Saving points the specifications back at this object, serializes it, and
 * then rewrites each present subset section of the XML. Copies and node defaults are rebuilt from
 * that XML.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Adds only a public parameterless constructor and the IHistogramsSpecifications interface to
    /// HistogramsSpec. With no class interface generated, COM clients reach it through that
    /// interface.
    /// </summary>
    [ComVisible(true)]
    [Guid(Constants.INTERFACE_STANET_CLASSHISTOGRAMSPECIFICATIONS)]
    [ClassInterface(ClassInterfaceType.None)]
    public class HistogramsSpecifications : HistogramsSpec, IHistogramsSpecifications
    {
        #region Constructor
        public HistogramsSpecifications()
            : base()
        {
            
        }
        #endregion
    }




    [ComVisible(true)]
    [Guid(Constants.INTERFACE_STANET_CLASSHISTOGRAM)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Histograms : GraphsViewModelMainBase, IHistograms
    {
        #region Histogram  window GUI properties
        /// <summary>
        /// Returns the Specifications object typed as the base class, and XmlIgnore keeps it from
        /// being serialized a second time.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        public HistogramsSpecifications Specifications { get; set; }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }

        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        #endregion

        #region Constructors

        public override bool Validate()
        {
            // Interval modes exclude fitting: unique values, codes, user boundaries with an upper
            // boundary, or subsets all require FitTypeIndex 0, otherwise the dialog is shown again
            // with the fitting error.
            if (Specifications.HistIntervalsUniqueValues
                || Specifications.HistIntervalsCodes
                || (Specifications.HistAdvIntervalsBoundaries && Specifications.EnterUpperBoundary)
                || Specifications.HistAdvIntervalsSubsets
                )
            {
                if (Specifications.FitTypeIndex != 0)
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_FITTINGOFF) { Action = DialogAction.ShowDialogAgain };

            }

            // Graph type 2 needs two variables and is checked next. Every other type needs the
            // first variable, and a missing one opens variable selection rather than showing a
            // message.
            if ((Specifications.GraphTypeIndex != 2) 
                && Specifications.FirstVariableString == null)
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" }
                };
            if (Specifications.GraphTypeIndex == 2)
            {
                if (Specifications.FirstVariableString == null || Specifications.SecondVariableString == null)
                    throw new ValidateOnOKException()
                    {
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" }
                    };
            }

            // Codes mode takes precedence, so the subset condition check below is skipped when
            // both flags are set.
            if (Specifications.HistIntervalsCodes)
            {
                if (Specifications.FirstVariableCode == null)
                    throw new ValidateOnOKException()
                    {
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate() {MethodToCall = "_Parameters__SelectFirstVariableCode"}
                    };
            }
            else if (Specifications.HistAdvIntervalsSubsets)
            {
                // Subsets need an object with conditions and at least one entry in its conditions
                // array, otherwise the subset selection dialog is opened.
                if (Specifications.MultipleSubsets == null || 
                    Specifications.MultipleSubsets.Conditions == null ||
                    Specifications.MultipleSubsets.MultipleSubsetConditionsArray.Length == 0)
                    throw new ValidateOnOKException()
                    {
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate() { MethodToCall = "_Parameters__MultipleSubsetSelectionDialog" }
                    };

            }

            // Without an X category variable, only subsets mode passes the first test, so the
            // boundaries and codes checks run only in that mode. With a variable, codes mode also
            // needs FifthVariableCode.
            if (Specifications.HistXCatOn)
            {
                if (Specifications.XCategoryVariableList == null)
                {
                    if (!Specifications.HistXCatSubsets)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    if (Specifications.HistXCatBoundaries)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    if (Specifications.HistXCatCodes)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
                else if ((Specifications.HistXCatCodes )&& this.Specifications.FifthVariableCode == null)
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }


            // Y categorization is checked only while X categorization is on, using the same rules
            // with SixthVariableCode.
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
                else if ((Specifications.HistYCatCodes )&& this.Specifications.SixthVariableCode == null)
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }

            // Case label type 1 requires a case label variable list.
            if( Specifications.CaseLabelTypeIndex == 1 &&
                Specifications.CaseLabelVariableList == null )
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };

            return true;
        }

        public Histograms()
            : base()
        {
            // Created here so that WireCommands, which the model constructor calls after chaining
            // to this one, has specifications to wire.
            Specifications = new HistogramsSpecifications();
        }

        public Histograms(IModel model)
            : this()
        {
            WireCommands(model);
        }
        
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Base wiring runs first, then the specifications are given this view model.
            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // Copies through an XML round trip, so the copy gets its own Specifications instead of
            // sharing one.
            return Serialization.DeserializeObject<Histograms>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if (Specifications != null)
            {
                // Set before serializing, so the specifications point at this view model during
                // serialization.
                Specifications.ParametersObject = this;
            }

            string xml = Serialization.SerializeObject(this);

            if (Specifications != null && Specifications.MultipleSubsets != null)
            {
                // Each non-null subset section rewrites the XML, which may be replaced through
                // ref. The path strings spell out the root element and property names, so renaming
                // the class or these properties means changing them.
                Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xml, "Histograms/Specifications/MultipleSubsets");
            }
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
            {
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "Histograms/Specifications/XCatMultipleSubsets");
            }
            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
            {
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "Histograms/Specifications/YCatMultipleSubsets");
            }

            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // Shares the loaded object's Specifications instance rather than copying it.
            this.Specifications = (obj as Histograms).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            var deserializedObject = Serialization.DeserializeObject<Histograms>(xml);
            // Keeps only the deserialized Specifications and discards the rest of that object.
            Specifications = deserializedObject.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Node defaults are the full SaveXML output, which LoadDefaultForNode reads back.
            return SaveXML();
        }

        #endregion
    }
}
