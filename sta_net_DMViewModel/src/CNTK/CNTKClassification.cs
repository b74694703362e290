/*
 * Holds the COM-visible view model for a classification node and its specifications. The
 * parameterless constructor creates the view model's own Specifications and Results objects, and
 * WireCommands runs the base wiring before wiring both children to this view model. Copying,
 * saving and node defaults all serialize the whole view model to XML, and loading swaps in the
 * deserialized Specifications and Results. The specifications class marks the analysis as
 * classification and exposes the dependent code through FirstVariableCode. Its evaluation
 * criterion is fixed.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    ///     View model for Activex version of CNTK Clssification node.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a512-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNTKClassification : CNTKViewModelMainBase, ICNTKClassification, ICNTKResultsViewModel
    {
        /// <summary>
        /// Returned as QuickSpecifications, so the base class's variable lists and
        /// ValidateSpecifications read this object.
        /// </summary>
        public CNTKClassificationSpecifications Specifications { get; set; }

        public CNTKResults Results { get; set; }

        /// <summary>
        /// view model contructor
        /// </summary>
        public CNTKClassification()
        {
            Results = new CNTKResults();
            Specifications = new CNTKClassificationSpecifications();
        }

        /// <summary>
        /// This constructor runs the parameterless one first, so Specifications and Results are
        /// set when WireCommands runs and dereferences them.
        /// </summary>
        public CNTKClassification(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // Each child is wired to this view model, not to the model passed in.
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Replaces the base's null QuickSpecifications. XmlIgnore keeps it out of the XML, because
        /// Specifications is already written under its own name.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications => Specifications;

        #region Limited Declaration Support

        protected override object CreateCopyViewModel()
        {
            // The copy is made by a round trip: SaveXML output is deserialized into a new
            // instance. The copy holds only what that XML carries.
            return Serialization.DeserializeObject<CNTKClassification>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // The references are taken over, not cloned, so afterwards this instance and obj share
            // the same children. An obj of another type makes the as-cast null, and this line
            // throws NullReferenceException.
            Specifications = (obj as CNTKClassification).Specifications;
            Results = (obj as CNTKClassification).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the two children are taken from the XML. Unlike LoadThisObject, no base-class
            // state is loaded here.
            var loaded = Serialization.DeserializeObject<CNTKClassification>(xml);
            Specifications = loaded.Specifications;
            Results = loaded.Results;
        }

        public override string SaveDefaultForNode()
        {
            // The whole view-model XML is stored, which is the form LoadDefaultForNode reads back.
            return SaveXML();
        }

        #endregion
    }

    [ComVisible(true)]
    [Guid("c9e2a514-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNTKClassificationSpecifications
           : CNTKSpecifications, ICNTKClassificationSpecifications
    {
        protected TrainingCriterionClassificationTypesEnum m_enumTrainingCriterion;

        /// <summary>
        /// This is an alias for FirstVariableCode. CNTKSpecifications keeps that property out of
        /// serialization, so this read-write property carries the value instead.
        /// </summary>
        public virtual string DependentCode
        {
            get { return FirstVariableCode; }
            set { FirstVariableCode = value; }
        }

        [XmlIgnore]
        public override bool IsClassificationAnalysis
        {
            get { return true; }
        }

        /// <summary>
        /// XmlIgnore keeps this out of saved XML. A copied or loaded instance therefore holds the
        /// enum's default value (0).
        /// </summary>
        [XmlIgnore]
        public TrainingCriterionClassificationTypesEnum trainingCriterion
        {
            get { return m_enumTrainingCriterion; }
            set
            {
                m_enumTrainingCriterion = value;
                OnPropertyChanged("trainingCriterion");
            }
        }

        /// <summary>
        /// ong Form: errorPrediction . [Short Form: e]
        /// </summary>
        [XmlIgnore]
        public EvaluationCriterionClassificationTypesEnum evalCriterion
        {
            // There is no setter, so the classification evaluation criterion is always
            // ErrorPrediction.
            get { return EvaluationCriterionClassificationTypesEnum.ErrorPrediction; }
        }
    }
}
