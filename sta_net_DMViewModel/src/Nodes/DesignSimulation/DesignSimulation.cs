/*
 * View model for the design simulation node, holding its settings in a DesignSimulationSpecs
 * object that also serves as its quick specifications. Saving serializes the whole object to XML.
 * Then, for each of two specification arrays that is non-empty, it adds attributes to that array's
 * element describing it for macro recording. Copying and loading node defaults both go back
 * through deserialization, and only the Specifications object is carried over. Wiring commands
 * runs the base wiring first and then passes this object to the specifications.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    [Guid("C9E2A36F-3D45-11D4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DesignSimulation : DataMiningViewModelMainBase, IDesignSimulation
    {
        #region Constructor
        public DesignSimulation()
            : base()
        {
        } 

        /// <summary>
        /// Use this constructor when a model is available; the parameterless one leaves commands
        /// unwired and is the one XML deserialization uses.
        /// </summary>
        public DesignSimulation(IModel model)
            : this()
        {
            WireCommands(model);
        }

        #endregion

        /// <summary>
        /// Positions in DesignSimulationSpecs.DistributionList.
        /// </summary>
        public enum Distributions
        {
            Normal = 0,
            /// <summary>
            /// Values are list positions, not codes: index 12 is the Poisson entry in the list
            /// shown in DefineDistributionsDialog.
            /// </summary>
            Poisson = 12
        }

        #region public properties

        
        
        [XmlIgnore]
        public override ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            // Returns the same object as Specifications, so changes made through either are
            // shared.
            get { return Specifications; }
        }
        #endregion

        /// <summary>
        /// Specification of the dialog.
        /// </summary>
        /// <value>The specifications.</value>
        public DesignSimulationSpecs Specifications
        {
            get { return m_Specs; }
            set { m_Specs = value; }
        }

        private void ModifyXMLForMacroRecording(ref string xml, string pathtoobject)
        {
            // Each array is annotated only when it exists and has elements; a null or empty array
            // leaves its element untouched. For a three-element array the count attribute is "3",
            // and the postfix "1" or "2" tells the two arrays apart.
            if (Specifications.CustomDistributionSpecificationArray != null && Specifications.CustomDistributionSpecificationArray.Length != 0)
            {
                Dictionary<string, string> newAttribute = new Dictionary<string, string>();
                newAttribute.Add(ARRAY_TYPE, ARRAY_TYPE_VALUE);
                newAttribute.Add(CLASS_TYPE, CLASS_TYPE_VALUE1);
                newAttribute.Add(IS_CREATE_NEW_OBJ, IS_CREATE_NEW_OBJ_VALUE);
                newAttribute.Add(MACRO_NAME, MACRO_NAME_VALUE1);
                newAttribute.Add(ARRAY_COUNT, Specifications.CustomDistributionSpecificationArray.Length.ToString());
                newAttribute.Add(ARRAY_POSTFIX, "1");

                // The path points at the array's element beneath the specifications element, and
                // the returned string replaces xml, which the caller sees through ref.
                xml = AddAttributeToNode(xml, pathtoobject + "/CustomDistributionSpecificationArray", newAttribute);
            }

            if (Specifications.SimulationSpecificationOfVariableArray != null && Specifications.SimulationSpecificationOfVariableArray.Length != 0)
            {
                Dictionary<string, string> newAttribute = new Dictionary<string, string>();
                newAttribute.Add(ARRAY_TYPE, ARRAY_TYPE_VALUE);
                newAttribute.Add(CLASS_TYPE, CLASS_TYPE_VALUE2);
                newAttribute.Add(IS_CREATE_NEW_OBJ, IS_CREATE_NEW_OBJ_VALUE);
                newAttribute.Add(MACRO_NAME, MACRO_NAME_VALUE2);
                newAttribute.Add(ARRAY_COUNT, Specifications.SimulationSpecificationOfVariableArray.Length.ToString());
                newAttribute.Add(ARRAY_POSTFIX, "2");

                xml = AddAttributeToNode(xml, pathtoobject + "/SimulationSpecificationOfVariableArray", newAttribute);
            }
        }
        /// <summary>
        /// Wire commands and delegates
        /// </summary>
        public override void WireCommands(IModel model)
        {
            // Base wiring runs before the specifications receive this object.
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        #region DataMiningViewModelBase methods
        protected override object CreateCopyViewModel()
        {

            // Builds the copy by deserializing XML saved from this instance, so the copy is a
            // separate object graph rather than a shared reference.
            return Serialization.DeserializeObject<DesignSimulation>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            string xml = Serialization.SerializeObject<DesignSimulation>(this);

            // This path names the serialized class element and its Specifications property
            // element, so it must change if either of them is renamed.
            string pathToObject = "DesignSimulation/Specifications";


            ModifyXMLForMacroRecording(ref xml, pathToObject);


            return xml;
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a DesignSimulation; any other type makes the as-cast yield null and this
            // member access throw.
            this.Specifications = (obj as DesignSimulation).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the deserialized Specifications are kept; the rest of the temporary object is
            // discarded.
            DesignSimulation loadDefault = Serialization.DeserializeObject<DesignSimulation>(xml);

            Specifications = loadDefault.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }


        #endregion

        #region fields
        /// <summary>
        /// Attribute names and values written onto the array elements for macro recording; the
        /// values ending in 1 go with CustomDistributionSpecificationArray and those ending in 2
        /// with SimulationSpecificationOfVariableArray.
        /// </summary>
        private const string ARRAY_TYPE = "arrayType";
        private const string ARRAY_TYPE_VALUE = "Array";
        private const string CLASS_TYPE = "typeofclass";
        private const string CLASS_TYPE_VALUE1 = "CustomDistributionSpecificationSubset";
        private const string CLASS_TYPE_VALUE2 = "SimulationSpecificationOfVariableSubset";
        private const string ARRAY_POSTFIX = "arrayindexpostfix";
        private const string IS_CREATE_NEW_OBJ = "createnewobject";
        private const string IS_CREATE_NEW_OBJ_VALUE = "true";
        private const string MACRO_NAME = "macroName";
        private const string MACRO_NAME_VALUE1 = "CustomDistributionSpecifications";
        private const string MACRO_NAME_VALUE2 = "SimulationSpecificationOfVariables";
        private const string ARRAY_COUNT = "count";

        DesignSimulationSpecs m_Specs = new DesignSimulationSpecs();
        #endregion
    }
}
