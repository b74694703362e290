/*
 * Holds the settings of a 2D scatter plot with box plots graph node. The constructor creates its
 * specifications, command wiring hands the node to them, Validate reports problems by exception,
 * and copies and defaults travel as XML. Unlike the 3D scatter node, it checks only the first
 * variable and case labels, and it saves XML without macro-recording edits.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a445-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterPlotsWithBoxPlots2D : GraphsViewModelMainBase, IScatterPlotsWithBoxPlots2D
    {
        #region properties

        #region quick specifications
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return this.Specifications; }
        }
        #endregion
        public ScatterPlotsWithBoxPlots2DSpecifications Specifications { set; get; }
        #region visible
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
        #endregion
        #endregion
        #region validate
        public override bool Validate()
        {
            // A missing first variable makes the UI call event_SelectVariables instead of
            // redisplaying the dialog.
            if (this.Specifications.FirstVariableString == null)
                throw new ValidateOnOKException
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" }
                };
            // A case label type index of 1 requires a case label variable list.
            if (this.Specifications.CaseLabelTypeIndex == 1 && this.Specifications.CaseLabelVariableList == null)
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
        public ScatterPlotsWithBoxPlots2D()
        {
            // The specifications exist from construction, before any wiring.
            this.Specifications = new ScatterPlotsWithBoxPlots2DSpecifications();
        }
        public ScatterPlotsWithBoxPlots2D(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion
        #region WireCommands
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
        }
        #endregion
        #region abstract
        /////////////////////////////////////////////////////
        /// abstract
        /////////////////////////////////////////////////////
        protected override object CreateCopyViewModel()
        {
            // Makes a deep copy by a round trip through SaveXML; only what that XML holds reaches
            // the copy.
            return Serialization.DeserializeObject<ScatterPlotsWithBoxPlots2D>(this.SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            // Serializes directly, without setting the specifications' owner or rewriting any
            // subset paths.
            return Serialization.SerializeObject(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Shares the other node's specifications instance; obj is expected to be of this type.
            this.Specifications = (obj as ScatterPlotsWithBoxPlots2D).Specifications;
        }
        public override void LoadDefaultForNode(string xml)
        {
            ScatterPlotsWithBoxPlots2D inFactory = Serialization.DeserializeObject<ScatterPlotsWithBoxPlots2D>(xml);
            // Only Specifications is taken from the XML; the rest of the node keeps its current
            // values.
            this.Specifications = inFactory.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion
    }
}
