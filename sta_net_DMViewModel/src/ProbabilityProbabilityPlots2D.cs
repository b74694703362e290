/*
 * View model for a 2D probability-probability plot node: it holds one Specifications object, which
 * also serves as the node's QuickSpecifications. Validate checks the selected variables and
 * category options before the dialog closes. On failure it throws a ValidateOnOKException that
 * tells the UI what to do next. State moves through XML: SaveXMLViewModel serializes the node and
 * adjusts subset entries for macro recording, and copies and defaults are rebuilt by deserializing
 * that XML. The IModel constructor must run the parameterless one first so Specifications exists
 * before WireCommands reaches it.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Contains the properties and methods specific for the 2D probability-probability plots.
    /// </summary>
    [ComVisible(true), Guid("c9e2a44a-3d45-11d4-9ff4-00c04fa0d540"), ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ProbabilityProbabilityPlots2D : GraphsViewModelMainBase, IProbabilityProbabilityPlots2D
    {
        #region Standard DataMineNode items

        /// <summary>
        /// This property indicates whether support for case label and weight variables and VARLIST should be provided.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// This property indicates support for weight variable.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Provides specifications for the graph parameters specific to the node.
        /// </summary>
        public ProbabilityProbabilityPlots2DSpecifications Specifications { get; set; }

        /// <summary>
        /// Allows access to the QuickSpecifications object (an object of a type derived from Specifications class), 
        /// maintained in the QuickRun object.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications 
        { 
            get 
            {
                // Returns the same object as Specifications, so when a load replaces
                // Specifications, QuickSpecifications follows it.
                return Specifications;
            }
        }

        /// <summary>
        /// Validates the specifications for the node.
        /// </summary>
        /// <returns>True if validation is successful.</returns>
        public override bool Validate()
        {
            // Checks run in a fixed order and stop at the first failure by throwing. With no first
            // variable, the exception asks the UI to call event_SelectVariables instead of showing
            // the dialog again.
            if (Specifications.FirstVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    }
                };
            }
            else
            {
                // With no X category list, the error depends on the flags. Without subsets it is
                // "variable not selected". With subsets, boundaries is checked before codes.
                // Example: subsets on, boundaries off, codes on gives the codes error. Subsets on
                // with neither boundaries nor codes passes.
                if (Specifications.HistXCatOn)
                {
                    if (Specifications.XCategoryVariableList == null)
                    {
                        if (!Specifications.HistXCatSubsets)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        else if (Specifications.HistXCatBoundaries)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        else if (Specifications.HistXCatCodes)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                    else if (Specifications.HistXCatCodes)
                    {
                        if (Specifications.FifthVariableCode == null)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                }

                // Y categories are checked only when X categorization is also on, so Y on by
                // itself passes. The rules mirror the X checks, with SixthVariableCode in place of
                // FifthVariableCode.
                if (Specifications.HistYCatOn && Specifications.HistXCatOn)
                {
                    if (Specifications.YCategoryVariableList == null)
                    {
                        if (!Specifications.HistYCatSubsets)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        else if (Specifications.HistYCatBoundaries)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        else if (Specifications.HistYCatCodes)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                    else if (Specifications.HistYCatCodes)
                    {
                        if (Specifications.SixthVariableCode == null)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                }

                // Only index 1 needs a case label variable list; any other index skips this check.
                if (Specifications.CaseLabelTypeIndex == 1)
                {
                    if (Specifications.CaseLabelVariableList == null)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
            }

            // Validation never returns false: every failure throws, so reaching this line means
            // all checks passed.
            return true;

        }


        #endregion

        #region Constructors
        /// <summary>
        /// XmlSerializer builds instances through this parameterless constructor. It only creates a
        /// fresh Specifications and wires no commands.
        /// </summary>
        public ProbabilityProbabilityPlots2D() : base()
        {
            Specifications = new ProbabilityProbabilityPlots2DSpecifications();
        }


        /// <summary>
        /// The chained this() call runs first, so Specifications is set before WireCommands uses
        /// it.
        /// </summary>
        public ProbabilityProbabilityPlots2D(IModel model) : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Initializes child properties and wires commands defined within the current object.
        /// </summary>
        /// <param name="model">Reference to the IModel object from the Main UI.</param>
        public override void WireCommands(IModel model)
        {
            // The base wiring runs first, then Specifications is wired with this node as its
            // owner.
            base.WireCommands(model);
            Specifications.WireCommands(this);

        }


        #endregion
        #region Serialization
        protected override object CreateCopyViewModel()
        {
            // Copies by round-tripping through SaveXML, so properties marked XmlIgnore are not
            // carried over. The copy comes from the parameterless constructor, so its commands are
            // not wired here.
            return Serialization.DeserializeObject<ProbabilityProbabilityPlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            // Sets the Specifications back-reference to this node before serializing; this step is
            // skipped when Specifications is null.
            String xml; if (Specifications != null) { Specifications.ParametersObject = this ; }
            xml = Serialization.SerializeObject<ProbabilityProbabilityPlots2D>(this);
            //########################## this part for Macro recording #################################
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(
                    ref xml, "ProbabilityProbabilityPlots2D/Specifications/XCatMultipleSubsets");
            // The X and Y subset lists each rewrite the XML string in place through ref, using
            // element paths rooted at this class's name. Either step is skipped when its list is
            // null.
            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(
                    ref xml, "ProbabilityProbabilityPlots2D/Specifications/YCatMultipleSubsets");
            //##########################################################################################
            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a ProbabilityProbabilityPlots2D; otherwise temp is null and the next
            // line throws a NullReferenceException.
            ProbabilityProbabilityPlots2D temp = obj as ProbabilityProbabilityPlots2D;
            
            // Only Specifications is taken here; base.LoadThisObject has already loaded the
            // inherited state.
            this.Specifications = temp.Specifications;

        }


        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications comes from the default XML; everything else on this node is left
            // as it was.
            ProbabilityProbabilityPlots2D temp = Serialization.DeserializeObject<ProbabilityProbabilityPlots2D>(xml);
            this.Specifications = temp.Specifications;
        }


        public override string SaveDefaultForNode()
        {
            // Saves defaults in the same XML format as a normal save, so LoadDefaultForNode can
            // deserialize them back into this type.
            return this.SaveXML();
        }

         
        #endregion

    }
}
