/*
 * Holds the settings for a 2D means-with-error-plots graph node and exposes them to COM. It checks
 * those settings before the dialog closes and saves them to XML. Validate stops at the first
 * missing selection and throws ValidateOnOKException, which tells the dialog to call a UI method
 * or to show itself again. When saving, the Specifications object gets a back-reference to this
 * object before serialization. The three subset collections then patch the serialized XML for
 * macro recording. Copies and node defaults are both built by deserializing that XML.
 */
using System;
using System.Web.Script.Serialization;

using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

using System.Xml.Serialization;

using System.Runtime.InteropServices;

using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("C9E2A25F-3D45-11D4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MeansWithErrorPlots2D : GraphsViewModelMainBase, IMeansWithErrorPlots2D
    {
        [XmlIgnore]
        public override Specifications QuickSpecifications {
            // Returns the same instance as Specifications, so a change made through either
            // property affects one shared object.
            get { return Specifications; }
        }

        public MeansWithErrorPlots2DSpecifications Specifications
        {
            get;
            set;
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws, so this returns true only when
        /// every check passes.
        /// </summary>
        public override bool Validate()
        {
            // A missing first variable does not produce an error message; instead the UI is asked
            // to run event_SelectVariables.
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

            // With X categorization on and no category variable chosen, it fails unless subsets
            // are used and neither boundaries nor codes are set. For example, Subsets=true,
            // Boundaries=false and Codes=false passes.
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
                else
                {
                    if (Specifications.HistXCatCodes && Specifications.FifthVariableCode == null)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }

            }

            // Y categorization is only checked when X categorization is also on.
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
                else
                {
                    if (Specifications.HistYCatCodes && Specifications.SixthVariableCode == null)
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                }
            }

            // A case label variable is needed only when the label type is Variable.
            if (Specifications.CaseLabelTypeIndex == (int)CaseLabelTypeEnum.Variable &&
                    Specifications.CaseLabelVariableList == null)
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };

            return true;
        }

        public MeansWithErrorPlots2D()
        {
            this.Specifications = new MeansWithErrorPlots2DSpecifications();
        }

        /// <summary>
        /// Chaining to the parameterless constructor ensures Specifications exists before
        /// WireCommands passes this object into it.
        /// </summary>
        public MeansWithErrorPlots2D(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            // The base commands are wired before the Specifications commands.
            base.WireCommands(model);

            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is rebuilt from XML, so it holds its own Specifications instance rather
            // than sharing this one.
            return Serialization.DeserializeObject<MeansWithErrorPlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if (Specifications != null)
            {
                // The back-reference is set before serialization so the serialized Specifications
                // can refer to this object.
                Specifications.ParametersObject = this;
            }

            string xml = Serialization.SerializeObject(this);

            if (Specifications != null && Specifications.MultipleSubsets != null)
            {
                // Each subset collection edits its own section, addressed by an element path under
                // MeansWithErrorPlots2D/Specifications, so these paths must match the serialized
                // element names.
                Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xml, "MeansWithErrorPlots2D/Specifications/MultipleSubsets");
            }

            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
            {
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "MeansWithErrorPlots2D/Specifications/XCatMultipleSubsets");
            }

            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
            {
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "MeansWithErrorPlots2D/Specifications/YCatMultipleSubsets");
            }

            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // If obj is not a MeansWithErrorPlots2D, the `as` cast yields null and this line
            // throws NullReferenceException.
            this.Specifications = (obj as MeansWithErrorPlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications is taken from the stored defaults; everything else on the
            // deserialized object is discarded.
            var o = Serialization.DeserializeObject<MeansWithErrorPlots2D>(xml);
            this.Specifications = o.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
