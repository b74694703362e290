/*
 * Holds the settings of a 2D scatterplot-with-error-bars graph node, and checks, saves and reloads
 * them. The parameterless constructor creates Specifications. The model constructor chains to it
 * so that WireCommands can hand this view model to Specifications, which sends its commands back
 * through it. Validate reports the first missing choice by throwing ValidateOnOKException, not by
 * returning false. Saving serializes the whole view model to XML and then lets the X and Y subset
 * objects rewrite their own nodes for macro recording. Copying and loading defaults both go
 * through that XML.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// A fixed GUID and ClassInterfaceType.None mean COM sees this class only through the
    /// interfaces it implements, such as IScatterPlotsWithErrorBars2D.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4dd-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScatterPlotsWithErrorBars2D : GraphsViewModelMainBase, IScatterPlotsWithErrorBars2D
    {
        /// <summary>
        /// Returns the same object as Specifications, typed as the base Specifications; XmlIgnore
        /// keeps it out of the XML, so the settings are written only once, under Specifications.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }
        
        public ScatterPlotsWithErrorBars2DSpecifications Specifications
        {
            get;
            set;
        }

        /// <summary>
        /// Always true for this graph; it is computed, so the serializer skips it.
        /// </summary>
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

        public override bool Validate()
        {
            // With no first variable there is no error text; the exception instead asks the UI to
            // call the method named event_SelectVariables.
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
            // With no X category variable, the error depends on the mode: subsets off gives
            // "variable not selected", subsets with boundaries or codes give those errors, and
            // subsets alone fall through to the subset check below.
            if (Specifications.HistXCatOn)
            {
                if (Specifications.XCategoryVariableList == null)
                {
                    if (Specifications.HistXCatSubsets == false)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                    else if (Specifications.HistXCatBoundaries == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                    else if (Specifications.HistXCatCodes == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }
                else
                {
                    // Even with a category variable chosen, code mode still needs
                    // FifthVariableCode.
                    if (Specifications.HistXCatCodes == true && Specifications.FifthVariableCode == null)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }

                // Subset mode needs a subset object whose TextFileString is not empty.
                if (Specifications.HistXCatSubsets == true)
                {
                    if (Specifications.XCatMultipleSubsets == null
                        || Specifications.XCatMultipleSubsets.TextFileString == "")
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYMULTIPLESUBSETNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }
            }

            // Y categorization is checked only when X categorization is also on; the rules match
            // the X block, using SixthVariableCode and YCatMultipleSubsets.
            if (Specifications.HistYCatOn == true
                && Specifications.HistXCatOn == true)
            {
                if (Specifications.YCategoryVariableList == null)
                {
                    if (Specifications.HistYCatSubsets == false)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                    else if (Specifications.HistYCatBoundaries == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                    else if (Specifications.HistYCatCodes == true)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }
                else
                {
                    if (Specifications.HistYCatCodes == true && Specifications.SixthVariableCode == null)
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }

                if (Specifications.HistYCatSubsets == true)
                {
                    if (Specifications.YCatMultipleSubsets == null
                        || Specifications.YCatMultipleSubsets.TextFileString == "")
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYMULTIPLESUBSETNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain,
                        };
                }
            }

            // Case label type index 1 needs a case label variable: index 1 with a null
            // CaseLabelVariableList fails, and any other index passes.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED){Action = DialogAction.ShowDialogAgain};
            }

            // Reached only when none of the checks above threw.
            return true;
        }

        public ScatterPlotsWithErrorBars2D()
        {
            // Specifications must exist from the start, because WireCommands, Validate and
            // QuickSpecifications all dereference it.
            Specifications = new ScatterPlotsWithErrorBars2DSpecifications();
        }

        /// <summary>
        /// Chaining to this() creates Specifications before WireCommands uses it.
        /// </summary>
        public ScatterPlotsWithErrorBars2D(IModel model)
            : this()
        {
            WireCommands(model);
        }
        
        public override void WireCommands(IModel model)
        {
            // Base wiring runs first; then Specifications receives this view model as its
            // parameters object, through which its commands reach the model interface.
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }
        
        protected override object CreateCopyViewModel()
        {
            // Deep copy by XML round trip: only serialized members carry over, and the copy comes
            // from the parameterless constructor, so WireCommands is not called on it here.
            return Serialization.DeserializeObject<ScatterPlotsWithErrorBars2D>(SaveXML());
        }
        
        protected override string SaveXMLViewModel()
        {
            // Links Specifications back to this view model before serializing, because
            // LoadThisObject and LoadDefaultForNode can replace the Specifications instance.
            if (Specifications != null)
                Specifications.ParametersObject = this;

            string serializedQuery = Serialization.SerializeObject<ScatterPlotsWithErrorBars2D>(this);

            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
            {
                // The subset object finds its own node in the finished XML by this path and
                // rewrites the string through the ref parameter, so this must follow
                // serialization.
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(
                    ref serializedQuery,
                    @"ScatterPlotsWithErrorBars2D/Specifications/XCatMultipleSubsets");
            }
            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
            {
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(
                    ref serializedQuery,
                    @"ScatterPlotsWithErrorBars2D/Specifications/YCatMultipleSubsets");
            }
            return serializedQuery;
        }
        
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the loaded object's Specifications reference; if obj is not this type, the
            // cast yields null and this line throws.
            Specifications = (obj as ScatterPlotsWithErrorBars2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications is kept from the template; state held by the base class is left
            // as it was.
            ScatterPlotsWithErrorBars2D templateFullObject = Serialization.DeserializeObject<ScatterPlotsWithErrorBars2D>(xml);
            Specifications = templateFullObject.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Writes the full view model XML that LoadDefaultForNode reads back.
            return SaveXML();
        }
    }
}
