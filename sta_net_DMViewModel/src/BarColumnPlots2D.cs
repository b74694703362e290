/*
 * Serves as the view model for a two-dimensional bar/column plot graph node, keeping its settings
 * in a BarColumnPlots2DSpecifications object that the constructor creates. Unlike the bag plot
 * view model, this class validates the settings itself by reading them through Specifications.
 * Copies and node defaults go through XML: SaveXML output is deserialized into a new instance, and
 * loading takes over the Specifications reference of the deserialized or given object.
 * Serialization here sets no back-reference and adjusts no XML sections.
 */
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using _Graphs = AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows.Markup;
using System.Windows;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a277-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BarColumnPlots2D : GraphsViewModelMainBase, IBarColumnPlots2D
    {
        /// <summary>
        /// Let's have one for validation of BarColumn2D Graph
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // Validate dereferences Specifications, so the specifications object must be set. A
            // missing first variable makes the dialog run event_SelectVariables instead of showing
            // a message.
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
            // Case label type index 1 needs a case label variable list; on failure the message is
            // shown and the dialog is reopened.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(_Graphs.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            // Only these two checks apply to this graph.
            return true;
        }

        #region Constructors
        public BarColumnPlots2D() : base()
        {
            // Created up front so that Validate, WireCommands and QuickSpecifications can
            // dereference it.
            Specifications = new BarColumnPlots2DSpecifications();
        }

        public BarColumnPlots2D(IModel model) : this()
        {
            // Only this overload wires commands; an instance from the parameterless constructor is
            // unwired until WireCommands is called.
            WireCommands(model);
        }
        #endregion

        #region Properties
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        public BarColumnPlots2DSpecifications Specifications { get; set; }
        #endregion

        #region WireCommands
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The specifications are wired after the base wiring and are given this view model.
            this.Specifications.WireCommands(this);
        }
        #endregion

        #region Methods

        protected override object CreateCopyViewModel()
        {
            // The copy is an XML round trip, so members marked XmlIgnore are not carried over.
            return Serialization.DeserializeObject<BarColumnPlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<BarColumnPlots2D>(this);
        }

        protected override void LoadThisObject(object obj) 
        {
            base.LoadThisObject(obj);
            // obj must be a BarColumnPlots2D; otherwise the as-cast gives null and the access
            // throws.
            this.Specifications = (obj as BarColumnPlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            BarColumnPlots2D view = Serialization.DeserializeObject<BarColumnPlots2D>(xml);
            // Only the specifications are taken from the stored defaults.
            this.Specifications = view.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            // Saves defaults in the XML form that LoadDefaultForNode parses.
            return this.SaveXML();
        }

        #endregion
    }
}
