/*
 * Serves as the view model for a two-dimensional bag plot graph node. Its settings live in a
 * BagPlots2DSpecifications object that the constructor creates and that QuickSpecifications
 * exposes. Copies and node defaults go through XML: SaveXML output is deserialized into a new
 * instance, and loading takes over the Specifications reference of the deserialized or given
 * object. Before serializing, the specifications get a reference to this view model, and the XML
 * of each non-null multiple-subset section is adjusted for macro recording.
 */
using System;
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Windows.Markup;
using System.Windows;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a25a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BagPlots2D : GraphsViewModelMainBase, IBagPlots2D
    {
        #region Constructors
        public BagPlots2D() : base()
        {
            // The specifications object exists from construction, so WireCommands and
            // QuickSpecifications can dereference it; loading may replace it later.
            Specifications = new BagPlots2DSpecifications();
        }

        public BagPlots2D(IModel model) : this()
        {
            // Commands are wired only in this overload; an instance built with the parameterless
            // constructor has no wired commands until WireCommands is called.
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

        public BagPlots2DSpecifications Specifications { get; set; }
        #endregion

        #region WireCommands
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Base wiring runs first, then the specifications receive this view model; a null
            // Specifications here throws a NullReferenceException.
            this.Specifications.WireCommands(this);
        }
        #endregion

        #region Methods

        protected override object CreateCopyViewModel()
        {
            // The copy is an XML round trip, so only serialized state carries over; members marked
            // XmlIgnore are not copied.
            return Serialization.DeserializeObject<BagPlots2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            // The null checks here and below let an instance without specifications still
            // serialize.
            if (this.Specifications != null)
            { this.Specifications.ParametersObject = this; }

            string xmlString = Serialization.SerializeObject<BagPlots2D>(this);

            // Each subset section is edited in place through ref and addressed by its element path
            // under the BagPlots2D root; the three calls are independent and each is skipped when
            // its section is null.
            if (this.Specifications != null && this.Specifications.MultipleSubsets != null)
            {
                this.Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xmlString, "BagPlots2D/Specifications/MultipleSubsets");
            }
            if (this.Specifications != null && this.Specifications.XCatMultipleSubsets != null)
            {
                this.Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref xmlString, "BagPlots2D/Specifications/XCatMultipleSubsets");
            }
            if (this.Specifications != null && this.Specifications.YCatMultipleSubsets != null)
            {
                this.Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref xmlString, "BagPlots2D/Specifications/YCatMultipleSubsets");
            }
            return xmlString;
        }


        protected override void LoadThisObject(object obj) 
        {
            base.LoadThisObject(obj);
            // obj must be a BagPlots2D; otherwise the as-cast yields null and reading
            // Specifications throws.
            this.Specifications = (obj as BagPlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            BagPlots2D view = Serialization.DeserializeObject<BagPlots2D>(xml);
            // Only Specifications is taken from the stored defaults; the rest of this node's state
            // is left as it is.
            this.Specifications = view.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            // Defaults are stored in the same XML form that LoadDefaultForNode reads back.
            return this.SaveXML();
        }

        #endregion
    }
}
