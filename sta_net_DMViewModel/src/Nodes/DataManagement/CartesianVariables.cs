/*
 * Holds the settings of a node that takes variable selections from two input files, and carries
 * them through copies, saved node defaults and XML round trips. The COM-visible specifications
 * class adds nothing to CartesianVariablesSpec, which extends MergeSpecificationsBase with a
 * completion flag that is kept out of XML. The view model creates its specifications in the
 * parameterless constructor. Given a model, it wires the base commands first and then the
 * specifications, which receive this view model. Copy, save and load all serialize the whole view
 * model, and Validate rejects an empty or model-rejected list for either input.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a2bd-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CartesianVariablesSpecifications : CartesianVariablesSpec, ICartesianVariablesSpecifications
    {
    }

    [ComVisible(true)]
    [Guid("c9e2a2bf-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CartesianVariables : ViewModelMainBase, ICartesianVariables
    {
        /// <summary>
        /// The load methods below replace this object outright, so a reference taken earlier will
        /// not see later loads.
        /// </summary>
        public CartesianVariablesSpecifications Specifications { get; set; }

        public CartesianVariables()
            : base()
        {
            Specifications = new CartesianVariablesSpecifications();
        }


        /// <summary>
        /// The chained this() runs first, so Specifications already exists when WireCommands
        /// dereferences it.
        /// </summary>
        public CartesianVariables(IModel model)
            : this()
        {
            WireCommands(model);
        }


        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // The specifications are wired with this view model, not with the model, so they can
            // reach the node's own state.
            this.Specifications.WireCommands(this as CartesianVariables);
        }
        #region Merge Copy and Select
        protected override object CreateCopyViewModel()
        {
            // This is a deep copy made by writing to XML and reading back, so only serialized
            // members survive. IsComplete is XmlIgnore, so it returns at its initial value of
            // true.
            return Serialization.DeserializeObject<CartesianVariables>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if (Specifications != null)
            {
                // The flag must be pushed down before serializing, so the nested specifications
                // are written at the same level as their owner.
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            }

            return Serialization.SerializeObject<CartesianVariables>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The other object's specifications are taken by reference, so both view models share
            // one instance. An argument that is not a CartesianVariables makes the cast null and
            // the access throws.
            this.Specifications = (obj as CartesianVariables).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            CartesianVariables defObj = Serialization.DeserializeObject<CartesianVariables>(xml);

            // Only Specifications is taken from the default XML; the base-class state of the
            // deserialized object is discarded.
            this.Specifications = defObj.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion

        public override bool Validate()
        {
            // Both inputs need at least one variable. A null or empty list fails here, before the
            // model is consulted.
            if (this.Specifications.File1Variables == null || this.Specifications.File1Variables.Length == 0)
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            if (this.Specifications.File2Variables == null || this.Specifications.File2Variables.Length == 0)
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            try
            {
                // The model checks each list's short macro text against input 1 and input 2 in
                // turn; a false result becomes a validation error.
                if (!ModelInterface.ValidateVariableList(1, this.Specifications.File1VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }

                if (!ModelInterface.ValidateVariableList(2, this.Specifications.File2VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
            }
            catch (InvalidOperationException)
            {
                // do nothing, ValidateVariableList failed due to short-cut expression,
                // so just defer to input ports
            }

            // This is reached when both lists are non-empty and either both model checks passed or
            // the model threw InvalidOperationException. Any other exception propagates.
            return true;
        }
    }

    public class CartesianVariablesSpec : MergeSpecificationsBase
    {
        /// <summary>
        /// The field starts true and is never written to XML, so every deserialized instance begins
        /// complete.
        /// </summary>
        private bool m_bIsComplete = true;
        [XmlIgnore]
        public bool IsComplete
        {
            get { return m_bIsComplete; }
            set { m_bIsComplete = value; }
        }
    }
}
