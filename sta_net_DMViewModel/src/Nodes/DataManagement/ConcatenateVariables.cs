/*
 * Holds the settings of a node that combines variable selections from two inputs, following the
 * same construct, copy, save, load and validate path as CartesianVariables. Its specification adds
 * three flags that choose how unmatched cases are handled. The setters keep these flags mutually
 * exclusive, and fill-with-missing-data is on by default. Each flag is written to XML only when
 * true, and a completion flag is kept out of XML altogether.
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
    [Guid("c9e2a2b8-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConcatenateVariablesSpecifications : ConcatenateVariablesSpec, IConcatenateVariablesSpecifications
    {
    }

    [ComVisible(true)]
    [Guid("c9e2a2ba-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConcatenateVariables : ViewModelMainBase, IConcatenateVariables
    {
        public ConcatenateVariablesSpecifications Specifications { get; set; }

        public ConcatenateVariables()
            : base()
        {
            // Created here so that WireCommands, Validate and the save path can dereference
            // Specifications without a null check.
            Specifications = new ConcatenateVariablesSpecifications();
         }


        public ConcatenateVariables(IModel model)
            : this()
        {
            WireCommands(model);
        }


        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // The base commands must be wired before this line; the specifications receive this
            // view model, not the model.
            this.Specifications.WireCommands(this as ConcatenateVariables);
        }

        #region Merge Copy and Select
        protected override object CreateCopyViewModel()
        {
            // The copy is built by serializing and deserializing, so the XmlIgnore completion flag
            // is reset to true in the copy.
            return Serialization.DeserializeObject<ConcatenateVariables>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if (Specifications != null)
            {
                // Without this step the nested specifications would be written at their own flag
                // level instead of their owner's.
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            }

            return Serialization.SerializeObject<ConcatenateVariables>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The specifications are shared by reference with the source object. A source that is
            // not a ConcatenateVariables throws at the member access.
            this.Specifications = (obj as ConcatenateVariables).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            ConcatenateVariables defObj = Serialization.DeserializeObject<ConcatenateVariables>(xml);

            // Only Specifications is taken from the default XML; the rest of the deserialized
            // object is discarded.
            this.Specifications = defObj.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion

        public override bool Validate()
        {
            // Each input needs a non-empty variable list; a null or empty list fails before the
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
                // Input numbers 1 and 2 tell the model which input each macro text is checked
                // against.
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

            // Only InvalidOperationException is swallowed above; any other exception from the
            // model reaches the caller.
            return true;
        }
    }

    public class ConcatenateVariablesSpec : MergeSpecificationsBase
    {
        /// <summary>
        /// This flag starts true while the other two start false, so a new spec has exactly one
        /// unmatched-case option selected.
        /// </summary>
        private bool m_bUnmatchedCasesFillMD = true;

        public bool UnmatchedCasesFillMD
        {
            get { return m_bUnmatchedCasesFillMD; }
            set
            {
                // Setting true clears the other two flags through their setters. Those setters
                // only clear when given true, so the calls do not recurse. Setting false clears
                // only this flag, which can leave all three false.
                if (value)
                {
                    this.UnmatchedCasesDelete = false;
                    this.UnmatchedCasesAbort = false;
                }

                m_bUnmatchedCasesFillMD = value;
                // All three names are raised because any one setter can change all three flags.
                // For example, setting Delete to true while FillMD is true runs the FillMD and
                // Abort setters with false, so nine notifications fire in total.
                OnPropertyChanged("UnmatchedCasesFillMD");
                OnPropertyChanged("UnmatchedCasesDelete");
                OnPropertyChanged("UnmatchedCasesAbort");
            }

        }

        /// <summary>
        /// Under the ShouldSerialize naming pattern, the flag is written only when true. If a spec
        /// is saved with all three flags false, none are written, and a reload shows FillMD as true
        /// from its initializer.
        /// </summary>
        public virtual bool ShouldSerializeUnmatchedCasesFillMD()
        {
            return UnmatchedCasesFillMD;
        }

        private bool m_bUnmatchedCasesDelete;

        public bool UnmatchedCasesDelete
        {
            get { return m_bUnmatchedCasesDelete; }
            set
            {
                if (value)
                {
                    // This assignment also clears FillMD if it was left at its initial true value
                    // after a load in which FillMD itself was omitted.
                    this.UnmatchedCasesFillMD = false;
                    this.UnmatchedCasesAbort = false;
                }
                m_bUnmatchedCasesDelete = value;
                OnPropertyChanged("UnmatchedCasesFillMD");
                OnPropertyChanged("UnmatchedCasesDelete");
                OnPropertyChanged("UnmatchedCasesAbort");

            }
        }

        /// <summary>
        /// This flag is written only when true; when it is read back as true, its setter clears the
        /// default FillMD.
        /// </summary>
        public virtual bool ShouldSerializeUnmatchedCasesDelete()
        {
            return UnmatchedCasesDelete;
        }

        private bool m_bUnmatchedCasesAbort;

        public bool UnmatchedCasesAbort
        {
            get { return m_bUnmatchedCasesAbort; }
            set
            {
                if (value)
                {
                    // These calls keep the three flags mutually exclusive when Abort is chosen.
                    this.UnmatchedCasesFillMD = false;
                    this.UnmatchedCasesDelete = false;
                }
                m_bUnmatchedCasesAbort = value;
                OnPropertyChanged("UnmatchedCasesFillMD");
                OnPropertyChanged("UnmatchedCasesDelete");
                OnPropertyChanged("UnmatchedCasesAbort");
            }
        }

        /// <summary>
        /// This flag is written only when true, which matches the other two flags.
        /// </summary>
        public virtual bool ShouldSerializeUnmatchedCasesAbort()
        {
            return UnmatchedCasesAbort;
        }

        /// <summary>
        /// The flag starts true and is XmlIgnore, so copies and loaded instances begin complete.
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
