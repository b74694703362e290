/*
 * A COM-visible parameters object for a PI node that owns one PIEFSpecifications and links it back
 * to itself. It saves and copies itself through XML serialization, passing its serialization flag
 * down so the specification writes in the same mode. The definition counts as complete once the
 * specification holds non-empty Settings.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// ClassInterfaceType.None exposes no class interface, so COM clients reach the object under
    /// this GUID through IPIEF.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a539-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PIEFData : STATISTICADialogBased, IPIEF
    {
        public PIEFSpecifications   Specifications        { get; set; }

        public PIEFData()
        {
            Specifications = new PIEFSpecifications();
        }
        

        /// <summary>
        /// Chains to the parameterless constructor so Specifications exists before wiring.
        /// </summary>
        public PIEFData(IModel model) : this()
        {
            WireCommands(model);
        }

        [XmlIgnore()]
        public override int HelpId { get { return 8243; } }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // Runs after the base wiring and makes this object the specification's
            // ParametersObject.
            Specifications.WireCommands(this);
        }

        protected override string SaveXMLViewModel()
        {
            // The specification's ShouldSerialize hooks read its own flag, so it must match this
            // object's flag before serializing.
            if (null != Specifications)
                Specifications.XMLSerializationFlag = XMLSerializationFlag;

            return Serialization.SerializeObject(this);
        }

        protected override object CreateCopyViewModel()
        {
            // A deep copy made by round-tripping through this object's own XML.
            return Serialization.DeserializeObject<PIEFData>(SaveXML());
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a PIEFData; otherwise "as" yields null and this line throws
            // NullReferenceException. The reference is shared, not copied.
            this.Specifications = (obj as PIEFData).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            PIEFData defPI = Serialization.DeserializeObject<PIEFData>(xml);
            // Only Specifications is replaced; other state stays as it was.
            Specifications = defPI.Specifications;
        }

        public override String SaveDefaultForNode()
        {
            return SaveXML();
        }

        [XmlIgnore()]
        public bool IsDefinitionComplete
        {
            // Based on Settings text alone, not on the specification's completion flag.
            get { return !string.IsNullOrEmpty(Specifications.Settings); }
        }

        //required for displaying information in parameters window when Edit Parameters clicked, or when show parameters selected on node right click menu
        public override string EditParametersDisplayText
        {
            // Null when incomplete, so no parameter text is displayed.
            get { return (IsDefinitionComplete ? Resource.RESOURCE_DISPLAY_SELECTED : null); }
        }

    }// end of public class PIEFData : STATISTICADialogBased
}
