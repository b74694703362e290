using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    [ComVisible(true)]
    [Guid("C9E2A363-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FitDistribution : DataMiningViewModelMainBase, IFitDistribution
    {
        #region array names for macro recording
        /// <summary>
        /// These attribute names and values are written onto the serialized array nodes so macro
        /// recording can rebuild the variable arrays. The keys and values must stay as written
        /// because they are matched by name.
        /// </summary>
        private const string ARRAY_TYPE = "arrayType";
        private const string ARRAY_TYPE_VALUE = "Array";

        private const string CLASS_TYPE = "typeofclass";
        private const string CLASS_TYPE_VALUE1 = "ContinuousVariableSubset";
        private const string CLASS_TYPE_VALUE2 = "DiscreteVariableSubset";

        private const string ARRAY_POSTFIX = "arrayindexpostfix";

        private const string IS_CREATE_NEW_OBJ = "createnewobject";
        private const string IS_CREATE_NEW_OBJ_VALUE = "true";

        private const string MACRO_NAME = "macroName";
        private const string MACRO_NAME_VALUE1 = "ContinuousVariables";
        private const string MACRO_NAME_VALUE2 = "DiscreteVariables";

        private const string ARRAY_COUNT = "count";
        #endregion

        /// <summary>
        /// Specifications and Results are created here, before any WireCommands call, because
        /// wiring calls into both.
        /// </summary>
        public FitDistribution()
            : base()
        {
            this.Specifications = new FitDistributionSpecs();
            this.Results = new FitDistributionResults();
        }

        /// <summary>
        /// This method is overridden so that from the calling methods we don't need to know
        /// if we are dealing with Specifications or FitDistributionSpecs
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Gets or Sets the Specifications
        /// </summary>
        public FitDistributionSpecs Specifications { get; set; }

        /// <summary>
        /// Gets or Sets the Results
        /// </summary>
        public FitDistributionResults Results { get; set; }

        /// <summary>
        /// Adds the macro-recording attributes to the ContinuousVariableArray and
        /// DiscreteVariableArray nodes under pathtoobject. An array that is null or empty gets no
        /// attributes.
        /// </summary>
        private void ModifyXMLForMacroRecording(ref string xml, string pathtoobject)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();

            if ((Specifications.ContinuousVariableArray != null) && (Specifications.ContinuousVariableArray.Length > 0))
            {
                attributes.Add(ARRAY_TYPE, ARRAY_TYPE_VALUE);
                attributes.Add(CLASS_TYPE, CLASS_TYPE_VALUE1);
                attributes.Add(IS_CREATE_NEW_OBJ, IS_CREATE_NEW_OBJ_VALUE);
                attributes.Add(MACRO_NAME, MACRO_NAME_VALUE1);

                attributes.Add(ARRAY_COUNT, Specifications.ContinuousVariableArray.Length.ToString());
                // The postfix "1" for continuous and "2" for discrete keeps the two arrays apart
                // when they are recorded.
                attributes.Add(ARRAY_POSTFIX, "1");

                xml = this.AddAttributeToNode(xml, pathtoobject + "/ContinuousVariableArray", attributes);
            }

            if ((Specifications.DiscreteVariableArray != null) && (Specifications.DiscreteVariableArray.Length > 0))
            {
                // Dictionary.Add throws on a duplicate key, so the continuous entries must be
                // cleared before the same keys are added for the discrete array.
                attributes.Clear();

                attributes.Add(ARRAY_TYPE, ARRAY_TYPE_VALUE);
                attributes.Add(CLASS_TYPE, CLASS_TYPE_VALUE2);
                attributes.Add(IS_CREATE_NEW_OBJ, IS_CREATE_NEW_OBJ_VALUE);
                attributes.Add(MACRO_NAME, MACRO_NAME_VALUE2);

                // The count is the length of the array at save time.
                attributes.Add(ARRAY_COUNT, Specifications.DiscreteVariableArray.Length.ToString());
                attributes.Add(ARRAY_POSTFIX, "2");

                xml = this.AddAttributeToNode(xml, pathtoobject + "/DiscreteVariableArray", attributes);
            }
        }

        /// <summary>
        /// Case selection should typically be visible for models that support it.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }

        /// <summary>
        /// Weight variables should typically be visible for models that support it.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }

        #region overrides
        /// <summary>
        /// Chains to the parameterless constructor so Specifications and Results exist before
        /// WireCommands runs.
        /// </summary>
        public FitDistribution(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// this function initializes the commands that will be called from the view
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // The base wiring runs first, then each child is wired with this object as its parent;
            // the Results Specs property reaches the specs through that parent.
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Returns TARGET_XML object copy
        /// </summary>
        /// <param name="flag">XMLSerializationIdentifiers flag</param>
        /// <returns>Returns FitDistribution object copy</returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            //we are overriding this method because we need to save only a specific part of the Results class in the memento
            //so that when saving a workbook we don't save everything and when loading it, it appears as if the analysis is run
            //at this time we only want to save the marked variables in the results section.
            object objCopy = base.ObjectCopyFor(flag);
            // The serialization flag goes only to Results, which uses it in
            // ShouldSerializeVariableList and ShouldSerializeQuickTabDistributionIndex to decide
            // what is stored.
            if (objCopy != null && objCopy is FitDistribution)
            {
                (objCopy as FitDistribution).Results.SetXMLSerializationFlag(flag);
            }
            return objCopy;
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is made by a round trip through the saved XML, so the copy holds newly
            // deserialized objects. The macro attributes added by SaveXMLViewModel are part of
            // that XML.
            return Serialization.DeserializeObject<FitDistribution>(this.SaveXML());
        }

        /// <summary>
        /// Return an XML representation of the class
        /// </summary>
        /// <returns></returns>
        protected override String SaveXMLViewModel()
        {
            // The attributes are added after serialization because XmlSerializer cannot emit them.
            // The path must match the root element name and the Specifications property name.
            String xml = Serialization.SerializeObject<FitDistribution>(this);

            // XML attributes added to denote array changes
            ModifyXMLForMacroRecording(ref xml, "FitDistribution/Specifications");

            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // obj is expected to be a FitDistribution; any other type makes the cast null and
            // these lines throw.
            this.Specifications = (obj as FitDistribution).Specifications;
            this.Results = (obj as FitDistribution).Results;
        }

        /// <summary>
        /// Loads default node xml
        /// </summary>
        /// <param name="xml">Default node xml</param>
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications and Results are taken from the default XML. The rest of the
            // deserialized object is discarded.
            FitDistribution dm = Serialization.DeserializeObject<FitDistribution>(xml);

            this.Specifications = dm.Specifications;
            this.Results = dm.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        #endregion
    }
}
