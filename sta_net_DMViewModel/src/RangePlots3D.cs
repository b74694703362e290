/*
 * COM-visible view model for a 3D range plot node whose options live in a
 * RangePlots3DSpecifications object. Constructing it creates that object, WireCommands connects
 * both layers to the model, and the XML helpers copy or reload the specifications. Validate
 * signals problems by throwing ValidateOnOKException with a dialog action.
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
    [Guid("c9e2a3f0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RangePlots3D : AlreRen.DataMinerNodes.ViewModel.GraphsViewModelMainBase, IRangePlots3D
    {
        /// <summary>
        /// A small wrapper class around Specifications collecting all settings for this analysis.
        /// </summary>
        public RangePlots3DSpecifications Specifications { get; set; }

        /// <summary>
        /// A small wrapper class around Specifications collecting all settings for this analysis.
        /// This overload is for quick defaults. Required for interface implementation, not for COM.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }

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
        /// The missing-variable check runs first and asks the UI to call event_SelectVariables.
        /// Only when variables are present does case-label mode 1 without a CaseLabelVariableList
        /// reopen the dialog with the case-label message.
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

        public RangePlots3D()
        {
            Specifications = new RangePlots3DSpecifications();
        }
        /// <summary>
        /// Uses this() first so the spec exists when WireCommands forwards this view model to it.
        /// </summary>
        public RangePlots3D(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Base wiring happens before the spec is wired, and the spec receives this view model as
        /// its parameters object.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// Clones by serializing to XML and reading it back, so XmlIgnore properties are not
        /// copied.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<RangePlots3D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        /// <summary>
        /// Requires obj to be a RangePlots3D; the copied Specifications is the same instance, not a
        /// clone.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as RangePlots3D).Specifications;
        }

        /// <summary>
        /// Replaces only Specifications with the one read from the XML.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            RangePlots3D loadedXmlObject = Serialization.DeserializeObject<RangePlots3D>(xml);
            Specifications = loadedXmlObject.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

    }
}
