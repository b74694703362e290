/*
 * View model for the two-dimensional scatter plot dialog, holding a ScatterPlots2DSpecifications
 * instance created in the constructor. Validate throws a ValidateOnOKException at the first
 * incomplete choice, either with a message and ShowDialogAgain or naming a UI method to open, and
 * otherwise returns true. Saving points the specifications back at this object, serializes it, and
 * rewrites each present subset section of the XML. Copies and node defaults are rebuilt from that
 * XML.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// With no class interface generated, COM clients reach this class only through its interfaces.
    /// </summary>
    [ComVisible(true)]
    [Guid(Constants.INTERFACE_STANET_CLASSSCATTERPLOT)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScatterPlot2D : GraphsViewModelMainBase, IScatterPlots2D
    {
        #region Scatter plot  window GUI properties
        /// <summary>
        /// Returns the Specifications object typed as the base class, and it is not serialized
        /// separately.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        public ScatterPlots2DSpecifications Specifications { get; set; }


        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }

        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        #endregion

        #region Constructors

        public override bool Validate()
        {
            // Every graph type needs a first variable, and a missing one opens the variable
            // selection UI rather than showing a message.
            if (Specifications.FirstVariableString == null)
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" }
                };

            // Without an X category variable, only subsets mode passes the first test, so the
            // boundaries and codes branches are reached only in that mode. With a variable, codes
            // mode needs FifthVariableCode.
            if (Specifications.HistXCatOn)
            {
                if (Specifications.XCategoryVariableList == null)
                {
                    if (!Specifications.HistXCatSubsets)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistXCatBoundaries)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistXCatCodes)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
                else if ((Specifications.HistXCatCodes) && this.Specifications.FifthVariableCode == null)
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };

                // Subsets mode also requires an X subset object whose TextFileString is not empty,
                // whether or not a category variable was chosen.
                if (Specifications.HistXCatSubsets)
                {
                    if (Specifications.XCatMultipleSubsets == null ||
                        Specifications.XCatMultipleSubsets.TextFileString == "")
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYMULTIPLESUBSETNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }
            }

            // Y categorization is validated only while X categorization is on, using the same
            // rules with SixthVariableCode and YCatMultipleSubsets.
            if (Specifications.HistYCatOn && Specifications.HistXCatOn)
            {
                if (Specifications.YCategoryVariableList == null)
                {
                    if (!Specifications.HistYCatSubsets)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistYCatBoundaries)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    else if (Specifications.HistYCatCodes)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
                else if ((Specifications.HistYCatCodes) && this.Specifications.SixthVariableCode == null)
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };

                if (Specifications.HistYCatSubsets)
                {
                    if (Specifications.YCatMultipleSubsets == null ||
                        Specifications.YCatMultipleSubsets.TextFileString == "")
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYMULTIPLESUBSETNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }
            }

            // Case label type 1 requires a case label variable list.
            if( Specifications.CaseLabelTypeIndex == 1 && 
                Specifications.CaseLabelVariableList == null )
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };

            // The rectangular matrix plot needs a third variable. This check comes last, so the
            // messages above take precedence.
            if (this.Specifications.GraphType == global::STATISTICA.TypeOfScatterPlot.MatrixPlotRectangular && 
                this.Specifications.ThirdVariableString == null )
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" }
                };
            
            return true;
        }

        public ScatterPlot2D()
            : base()
        {
            // Created here so that WireCommands, which the model constructor calls after chaining
            // to this one, has specifications to wire.
            Specifications = new ScatterPlots2DSpecifications();
        }

        public ScatterPlot2D(IModel model)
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
            // Copies through an XML round trip, so the copy has its own Specifications rather than
            // sharing one.
            return Serialization.DeserializeObject<ScatterPlot2D>(SaveXML());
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
                Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xml, "ScatterPlot2D/Specifications/MultipleSubsets");
            }
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
            {
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "ScatterPlot2D/Specifications/XCatMultipleSubsets");
            }
            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
            {
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "ScatterPlot2D/Specifications/YCatMultipleSubsets");
            }

            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // Shares the loaded object's Specifications instance rather than copying it.
            this.Specifications = (obj as ScatterPlot2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Keeps only the deserialized Specifications and discards the rest of that object.
            var deserializedObject = Serialization.DeserializeObject<ScatterPlot2D>(xml);
            Specifications = deserializedObject.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Defaults are the full SaveXML output that LoadDefaultForNode reads back.
            return SaveXML();
        }
        #endregion
    }
}
