/*
 * Holds the settings of a 2D range plot graph node as a COM-visible view model and checks them
 * before the dialog closes. A RangePlots2DSpecifications instance carries every option.
 * Construction creates it, and WireCommands hands it this view model so its commands can reach the
 * model. The copy, load and default methods move it through XML produced by Serialization.
 * Validate reports missing input by throwing ValidateOnOKException rather than by returning false.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;


using STATISTICA;
namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a27d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RangePlots2D : AlreRen.DataMinerNodes.ViewModel.GraphsViewModelMainBase, IRangePlots2D
    {
        /// <summary>
        /// A small wrapper class around Specifications collecting all settings for this analysis.
        /// </summary>
        public RangePlots2DSpecifications Specifications { get; set; }
        /// <summary>
        /// A small wrapper class around Specifications collecting all settings for this analysis.
        /// This overload is for quick defaults. Required for interface implementation, not for COM.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }

        /// <summary>
        /// Checks variables before case labels, so a dialog missing both first asks the UI to run
        /// event_SelectVariables. Only once variables exist does CaseLabelTypeIndex 1 with no
        /// CaseLabelVariableList reshow the dialog with the case-label error. Returns true only
        /// when neither check throws.
        /// </summary>
        public override bool Validate()
        {
            if (Specifications.FirstVariableString == null)
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    }
                };
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain,
                };
            return true;
        }

        /// <summary>
        /// [TRUE] for quick? [TRUE] for standard
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        /// <summary>
        /// [TRUE] for quick? [TRUE] for standard
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        /// <summary>
        /// XmlSerializer needs this parameterless form, and it means Specifications is non-null
        /// right after construction.
        /// </summary>
        public RangePlots2D()
        {
            Specifications = new RangePlots2DSpecifications();
        }
        /// <summary>
        /// Chains to the parameterless constructor so Specifications exists before WireCommands
        /// calls into it.
        /// </summary>
        public RangePlots2D(IModel model)
            : this()
        {
            WireCommands(model);
        } 

        /// <summary>
        /// Base wiring runs first, then the spec receives this view model as its parameters object,
        /// which its CommandsInterface casts to reach the model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// Copies by round-tripping through XML, so XmlIgnore members are not carried over; this
        /// method does not itself call WireCommands on the copy.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<RangePlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        /// <summary>
        /// obj must be a RangePlots2D, otherwise the as-cast gives null and reading Specifications
        /// throws; the reference is shared, not cloned.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as RangePlots2D).Specifications;
        }

        /// <summary>
        /// Only Specifications is taken from the XML; every other view-model setting stays as it
        /// was.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            RangePlots2D loadedXmlObject = Serialization.DeserializeObject<RangePlots2D>(xml);
            Specifications = loadedXmlObject.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

    }
}
