/*
 * Holds the view model for one analysis node, with its options kept in a MultipleIndependentSpec.
 * The IModel constructor runs WireCommands, which wires the base macro-recording commands first
 * and then passes this object to the specifications as their parameters object. Copies and saved
 * defaults go through this object's own XML form. LoadDefaultForNode keeps only the specifications
 * parsed from the given XML, while LoadThisObject also runs the base load and then takes the other
 * object's specifications instance.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent
{
    [ComVisible(true)]
    [Guid("c9e2a290-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MultipleIndependent : DataMiningViewModelMainBase, IMultipleIndependent
    {
        #region Constructors
        public MultipleIndependent() : base()
        {
            this.Specifications = new MultipleIndependentSpec();
        }
        public MultipleIndependent(MultipleIndependentSpec specifications)
        {
            this.Specifications = specifications;
        }
        public MultipleIndependent(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model); // wire up macro recording commands
            Specifications.WireCommands(this);
        }

        #region Persistance Support
        protected override object CreateCopyViewModel()
        {
            // Copies by round-tripping through this object's own XML, so only members that reach
            // the XML are carried into the copy.
            return Serialization.DeserializeObject<MultipleIndependent>(this.SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<MultipleIndependent>(this);
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the loaded object's specifications instance itself rather than copying its
            // options, so both view models then refer to the same object.
            this.Specifications = (obj as MultipleIndependent).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            MultipleIndependent templObj = Serialization.DeserializeObject<MultipleIndependent>(xml);
            // Only the specifications come from the template XML; the rest of this object's state
            // is left as it was.
            Specifications = templObj.Specifications;
        }
        #endregion

        #region Private Properties
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; private set; }
        #endregion

        #region Implementation DataMiningViewModelMainBase:Spec members
        /// <summary>
        /// Exposes Specifications through the base type; XmlIgnore keeps the same options from
        /// being written to the XML a second time.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }
        public MultipleIndependentSpec Specifications { get; set; }
        [XmlIgnore]
        public override bool VisibleCase
        {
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

        #region Overridden methods
        /// <summary>
        /// Keeps the output document type string out of the XML for this node.
        /// </summary>
        public override bool ShouldSerializeOutputDocumentTypeString()
        {
            return false;
        }
        #endregion
    }
}
