using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Main GUID component to boosted tree classification ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a0d2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BoostedTreeClassification : DataMiningViewModelMainBase, IBoostedTreeClassification
    {
        /// <summary>
        /// Hidden property from the XML serialization
        /// Specification used for persisted settings
        /// Combining the Specifications and Results
        /// Contains ALL Simple and Full properties
        /// Based off the MachineID
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        /// <summary>
        /// Hidden property from the XML serialization
        /// Base results used to access common properties
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Results BaseResults
        {
            get { return Results; }
        }

        #region Hidden Specification Properties
        /// <summary>
        /// Gets from model to determine visibility case category
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets from model to determine visibility weight category
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Specifications
        /// <summary>
        /// Specifications contained in the GUI
        /// </summary>
        public BoostedTreeClassificationSpecifications Specifications { get; set; }
        #endregion

        #region Results
        /// <summary>
        /// Results contained in the GUI
        /// </summary>
        public BoostedTreeClassificationResults Results { get; set; }
        #endregion

        /// <summary>
        /// Default constructor, runs the base constructor
        /// in DataMiningViewModelMain
        /// </summary>
        public BoostedTreeClassification()
        {
            // Both children are created before any wiring, because WireCommands and the XML
            // serializer use them right away.
            this.Specifications = new BoostedTreeClassificationSpecifications();
            this.Results = new BoostedTreeClassificationResults();
        }

        /// <summary>
        /// Alternate constructor
        /// </summary>
        /// <param name="model">model interface for wire commands for partial class library variables</param>
        public BoostedTreeClassification(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Attaches commands from the Presentation layer
        /// </summary>
        /// <param name="model">Specifies the model shown on the GUI</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Specific pre-execution validations for GUI
        /// </summary>
        /// <returns> True or flase </returns>
        public override bool Validate()
        {
            // Results are checked only after base validation passes, so the first failure found
            // decides the result.
            bool isValidated = base.Validate();
            if (isValidated)
                isValidated = Results.Validate();

            return isValidated;
        }

        /// <summary>
        /// Reloads the GUI so all events are called as it is as if it were launched
        /// for the first time  
        /// </summary>    
        /// <returns> Returns object after reload of View Model </returns>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<BoostedTreeClassification>(this.SaveXML());
        }

        /// <summary>
        /// Saves View Model to xml
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        /// <summary>
        /// Loads View Model from object
        /// </summary>
        /// <param name="obj">Descendant of DataMiningViewModelMain</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // With a null or differently typed object this throws NullReferenceException, after
            // the base has already loaded its part.
            this.Specifications = (obj as BoostedTreeClassification).Specifications;
            this.Results = (obj as BoostedTreeClassification).Results;
        }

        /// <summary>
        /// Loads the defaults into the View Model
        /// </summary>
        /// <param name="xml"> Saved serialized settings </param>
        public override void LoadDefaultForNode(string xml)
        {
            // Both children are replaced by the deserialized ones, which are not wired; the host
            // has to call WireCommands again.
            var temp = Serialization.DeserializeObject<BoostedTreeClassification>(xml);
            this.Specifications = temp.Specifications;
            this.Results = temp.Results;
        }
        /// <summary>
        /// Saves the defaults for the user
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
