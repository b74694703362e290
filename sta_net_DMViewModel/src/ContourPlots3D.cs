/*
 * Holds the view-model state of a 3D contour plot node. A single specifications object carries
 * every option, and this class adds the validation run on OK and the XML round trips used for
 * copying, defaults and macro recording. Construction creates the specifications, and WireCommands
 * then hands this object to them so they can reach the model. Saving serializes the whole object
 * and lets the X and Y subset helpers edit the XML; during macro recording it also tags the
 * distribution list node. Loading replaces only the specifications.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;
namespace AlreRen.DataMinerNodes.ViewModel
{
    #region Contour Plots 3D Main
    [Serializable]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), GuidAttribute("c9e2a468-3d45-11d4-9ff4-00c04fa0d540")]
    public class ContourPlots3D : GraphsViewModelMainBase, IContourPlots3D
    {
        /// <summary>
        /// Returns the same object as Specifications. It is excluded from XML, so the shared
        /// options are written only once, under Specifications.
        /// </summary>
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }
        //Interface Implementation
        #region Interface Implementation




        public ContourPlots3DSpecifications Specifications
        {
            // Every option lives here. LoadThisObject and LoadDefaultForNode replace the instance
            // rather than merging into it, so anything still holding the old instance keeps it.
            get;
            set;
        }



        [XmlIgnore]
        public override bool VisibleCase
        {
            // The case and weight selectors are offered for every setting of this plot.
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

        #endregion

        #region Validate
        /// <summary>
        /// Checks run in a fixed order, and the first failure throws a ValidateOnOKException that
        /// tells the dialog what to do next; the method never returns false. A missing first
        /// variable makes the UI open variable selection instead of showing the dialog again.
        /// </summary>
        public override bool Validate()
        {
            if (Specifications.FirstVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" },
                };
            }

            // With no X category variable, the settings pass only when subsets are used and
            // neither boundaries nor codes are chosen. For example, HistXCatSubsets true,
            // HistXCatBoundaries false and HistXCatCodes true gives the code-not-selected error.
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
                    else
                    {
                        if (Specifications.HistXCatBoundaries)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        if (Specifications.HistXCatCodes)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }

                }
                else if (Specifications.HistXCatCodes && Specifications.FifthVariableCode == null)
                {
                    // Even when a category variable is chosen, code-based categories still need
                    // codes, which are held in FifthVariableCode.
                    throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }

            }

            // Y categorization is checked only while X categorization is on, so with X off the Y
            // settings are not validated. Otherwise the rules mirror the X block, with
            // SixthVariableCode holding the Y codes.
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
                    else
                    {
                        if (Specifications.HistYCatBoundaries)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        if (Specifications.HistYCatCodes)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                }
                else if (Specifications.HistYCatCodes && Specifications.SixthVariableCode == null)
                {

                    throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }
            // Only case label type index 1 needs a label variable.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
            {

                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }

            return true;
        }
        #endregion

        #region constructors
        /// <summary>
        /// Gives the object specifications before any load; commands are not wired here.
        /// </summary>
        public ContourPlots3D() : base()
        {
            Specifications = new ContourPlots3DSpecifications();
        }
        public ContourPlots3D(IModel model) : this()
        {
            WireCommands(model);
        }
        /// <summary>
        /// The base wiring runs first. The specifications then receive this object as their
        /// ParametersObject, through which they reach the model interface.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }


        #endregion

        protected override object CreateCopyViewModel()
        {
            // Copies by round-tripping through the saved XML, so anything the serializer skips is
            // left at its default in the copy.
            return Serialization.DeserializeObject<ContourPlots3D>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            string xmlString = Serialization.SerializeObject(this);
            // After serializing, re-points the specifications at this instance, so later command
            // calls reach it.
            if (Specifications != null)
                Specifications.ParametersObject = this;
             
            // Each subset helper edits its own node inside the XML string, addressed by its path
            // from the root element.
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref xmlString, "ContourPlots3D/Specifications/XCatMultipleSubsets");

            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref xmlString, "ContourPlots3D/Specifications/YCatMultipleSubsets");

            // During macro recording, the item list node is described as an array of entries. For
            // example, three overlaid variables give count "3". The class name and createnewobject
            // values match the constant attributes each entry writes itself.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {

                System.Collections.Generic.Dictionary<string, string> attributes = new System.Collections.Generic.Dictionary<string, string>();
                attributes.Add("arrayType", "Array");
                attributes.Add("typeofclass", "DistributionsContourPlots3D");
                attributes.Add("macroName", "DistributionsCollection");
                attributes.Add("createnewobject", "true");
                attributes.Add("count", Specifications.ItemCollection.Count.ToString());
                attributes.Add("arrayindexpostfix", "3");

                xmlString = AddAttributeToNode(xmlString, @"ContourPlots3D/Specifications/ItemCollection", attributes);
            }

            return xmlString;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // After this, both objects share one specifications instance. obj must be a
            // ContourPlots3D; otherwise the cast yields null and this line throws.
            this.Specifications = (obj as ContourPlots3D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            ContourPlots3D defaultViewModel = Serialization.DeserializeObject<ContourPlots3D>(xml);
            // Only the specifications of the deserialized default are kept; the rest of that
            // object is discarded.
            Specifications = defaultViewModel.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Stores defaults in the same XML form that LoadDefaultForNode reads back.
            return SaveXML();
        }

    }
    #endregion
}
