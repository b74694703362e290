/*
 * Holds the COM-visible view model for a regression node and its specifications. It is built like
 * the classification model: the constructor creates Specifications and Results, and WireCommands
 * wires both after the base. Copying, saving and node defaults go through whole-view-model XML.
 * Only the regression training and evaluation criterion types differ.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    [ComVisible(true)]
    [Guid("c9e2a518-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNTKRegression : CNTKViewModelMainBase, ICNTKRegression, ICNTKResultsViewModel
    {
        /// <summary>
        /// Returned as QuickSpecifications, so base validation and the variable lists read this
        /// object.
        /// </summary>
        public CNTKRegressionSpecifications Specifications { get; set; }

        public CNTKResults Results { get; set; }

        /// <summary>
        /// view model contructor
        /// </summary>
        public CNTKRegression()
        {
            Results = new CNTKResults();
            Specifications = new CNTKRegressionSpecifications();
        }

        /// <summary>
        /// This constructor runs the parameterless one first, so Specifications and Results exist
        /// when WireCommands dereferences them.
        /// </summary>
        public CNTKRegression(IModel model) : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // Base wiring runs first, then each child is wired to this view model.
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Overrides the base's null value. XmlIgnore avoids writing the specifications twice.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications => Specifications;

        #region Limited Declaration Support

        protected override object CreateCopyViewModel()
        {
            // The copy is made by a round trip through SaveXML, so the copy holds only serialized
            // state.
            return Serialization.DeserializeObject<CNTKRegression>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }


        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // References are shared with obj, not cloned. An obj of another type makes the cast
            // null, and this line throws.
            Specifications = (obj as CNTKRegression).Specifications;
            Results = (obj as CNTKRegression).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the two children are taken from the XML; base state is left as it is.
            var loaded = Serialization.DeserializeObject<CNTKRegression>(xml);
            Specifications = loaded.Specifications;
            Results = loaded.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        #endregion
    }

    [ComVisible(true)]
    [Guid("c9e2a517-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNTKRegressionSpecifications: CNTKSpecifications, ICNTKRegressionSpecifications
    {
        protected TrainingCriterionRegressionTypesEnum m_enumTrainingCriterion;


        /// <summary>
        /// XmlIgnore leaves this out of saved XML. After a copy or load it holds the enum's default
        /// value (0).
        /// </summary>
        [XmlIgnore]
        public TrainingCriterionRegressionTypesEnum trainingCriterion
        {
            get { return m_enumTrainingCriterion; }
            set
            {
                m_enumTrainingCriterion = value;
                OnPropertyChanged("trainingCriterion");
            }
        }

        [XmlIgnore]
        public EvaluationCriterionRegressionTypesEnum evalCriterion
        {
            // There is no setter, so the regression evaluation criterion is always SquareError.
            get { return EvaluationCriterionRegressionTypesEnum.SquareError; }
        }
    }
}
