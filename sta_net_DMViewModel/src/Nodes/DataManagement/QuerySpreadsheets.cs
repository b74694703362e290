using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.QuerySpreadsheet;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// ComVisible Interface for data access to the node
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a32c-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QuerySpreadsheets : ViewModelMainBase, IQuerySpreadsheets
    {
        public QuerySpreadsheetsSpecifications Specifications { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public QuerySpreadsheets()
        {
            Specifications = new QuerySpreadsheetsSpecifications();
        }

        /// <summary>
        /// Constructor used when creating new nodes.
        /// </summary>
        public QuerySpreadsheets(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Set up the event binding.  Called on new and deserialize.
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Must run after base.WireCommands, because the specification reaches the model
            // through this object's ModelInterface.
            Specifications.WireCommands(this);
        }

        //copy function override

        protected override object CreateCopyViewModel()
        {
            // A copy is a full round trip through XML, so only serialized members carry over to
            // it.
            return Serialization.DeserializeObject<QuerySpreadsheets>(this.SaveXML());
        }

        //serialization override

        protected override string SaveXMLViewModel()
        {

            // The node's flag is pushed down first, because the specification's getters read their
            // own flag to pick the macro or XML form.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;

            return Serialization.SerializeObject<QuerySpreadsheets>(this);
        }

        //this object load function

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the specification object itself rather than a copy, so both nodes then share
            // it.
            this.Specifications = (obj as QuerySpreadsheets).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            QuerySpreadsheets defaultNode = Serialization.DeserializeObject<QuerySpreadsheets>(xml);
            // Only the specification is taken from the default XML; the node's base state is left
            // as it is.
            this.Specifications = defaultNode.Specifications;
        }

        public override String SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
