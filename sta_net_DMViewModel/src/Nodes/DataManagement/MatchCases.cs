/*
 * View models for three two-input data management nodes: match cases, merge cases and merge text
 * labels. Each pairs a COM-visible main object with a Specifications object that holds the
 * dialog's settings. The main object creates its Specifications in the parameterless constructor.
 * WireCommands then wires its base first and the Specifications second, with the main object
 * passed in as owner. Copying, saving and restoring all go through XML. MergeSpecificationsBase
 * supplies the shared variable lists for the two inputs and the select commands, which reach the
 * model through the owner's ModelInterface. Option flags are kept mutually exclusive by their
 * setters, and Validate reports bad input by throwing.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// The fixed GUID and ClassInterfaceType.None expose this class to COM only through the
    /// interfaces it implements, such as IMatchCases; no class interface is generated.
    /// </summary>
    [Guid("c9e2a2b5-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MatchCases : ViewModelMainBase, IMatchCases
    {
        #region Properties
        /// <summary>
        /// Holds every dialog setting and is serialized together with this object. WireCommands
        /// hands it this object as owner so its select commands can reach the model.
        /// </summary>
        public MatchCasesSpecifications Specifications { get; set; }
        #endregion
        
        /// <summary>
        /// XML deserialization needs a public parameterless constructor, and this is it. It leaves
        /// the commands unwired, so an object built only this way has no select commands until
        /// WireCommands is called.
        /// </summary>
        public MatchCases()
        {
            //Initialize Specifications here
            Specifications = new MatchCasesSpecifications();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so that Specifications exists before
        /// WireCommands passes this object to it.
        /// </summary>
        public MatchCases(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Base setup runs ahead of the Specifications. The Specifications' Model property reads
        /// ModelInterface back from this owner each time a select command runs.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// Deep copy by round trip: this object is saved to XML and read back as a new MatchCases,
        /// so only serialized state carries over. XmlIgnore members such as IsComplete and the
        /// commands come back at their defaults or unset.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<MatchCases>(this.SaveXML());
        }

        /// <summary>
        /// Pushes this object's XMLSerializationFlag down to the Specifications first. Its
        /// variable-list getters check the macro-recording flag to decide whether to add quotes,
        /// and without this copy they would use whatever flag the Specifications last held.
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            if (this.Specifications != null)
                this.Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
            return Serialization.SerializeObject<MatchCases>(this);
        }

        /// <summary>
        /// obj must be a MatchCases: any other type makes the as-cast yield null, and reading
        /// Specifications from it throws. The same Specifications instance is taken over, not a
        /// copy, so later edits made through either object are shared.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as MatchCases).Specifications;
        }
        /// <summary>
        /// Only the Specifications is taken from the defaults XML; all other state of this object
        /// stays as it was. The new Specifications comes straight from deserialization, so its
        /// select commands stay unset until WireCommands runs on it.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            MatchCases matchfilecases = Serialization.DeserializeObject<MatchCases>(xml);
            Specifications = matchfilecases.Specifications;
        }
        /// <summary>
        /// Defaults are stored in the same XML form that LoadDefaultForNode reads back.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        //Use this method to validate the input before leaving the dialog box
        public override bool Validate()
        {
            // Failure is signalled by throwing ValidateOnOKException, never by returning false.
            // File1Variables is null or empty only when the display's short text is, because the
            // display getter replaces a null display with the all-variables placeholder. When the
            // macro flag is set, the getter adds quotes, so the text is never empty then.
            if ((Specifications.File1Variables == null) || (Specifications.File1Variables.Length == 0))  
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION); 
            }
            // The second input's list is checked for null or empty in the same way as the first.
            if ((Specifications.File2Variables == null) || (Specifications.File2Variables.Length == 0)) 
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            // Each list is then checked by the model in its macro text form. The first argument, 1
            // or 2, selects the input whose variables the list must name.
            try
            {
                if (!ModelInterface.ValidateVariableList(1, Specifications.File1VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
                if (!ModelInterface.ValidateVariableList(2, Specifications.File2VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
            }
            catch (System.InvalidOperationException invopE)
            {
                //file may not be loaded
            }
            // Reached when both lists pass. It is also reached when the model check threw
            // InvalidOperationException, which is caught and ignored, for instance while an input
            // file is not loaded.
            return true;
        }

    }
    /// <summary>
    /// Options for matching cases, built on the shared two-input variable lists. Most options come
    /// in groups that act like radio buttons. Setting one flag true clears the others in its group
    /// through their setters and raises change notices for the whole group. Setting a flag false
    /// leaves the rest untouched, so a group can end with none set.
    /// </summary>
    public class MatchCasesSpec : MergeSpecificationsBase
    {
        private Boolean m_bMatchVariablesNumeric;
        /// <summary>
        /// First of the three-way match-type group with Text and Auto. Setting it true calls the
        /// other two setters with false. Those calls clear nothing further, because only a true
        /// value triggers clearing, so the setters do not recurse endlessly.
        /// </summary>
        public Boolean MatchVariablesNumeric
        {
            get
            {
                return m_bMatchVariablesNumeric;
            }
            set
            {
                if (value)
                {
                    MatchVariablesText = false;
                    MatchVariablesAuto = false;
                }
                m_bMatchVariablesNumeric = value;
                OnPropertyChanged("MatchVariablesNumeric");
                OnPropertyChanged("MatchVariablesText");
                OnPropertyChanged("MatchVariablesAuto");
            }
        }
        /// <summary>
        /// XmlSerializer calls a ShouldSerialize method named after a property to decide whether to
        /// write it. Here only a true value is written, and an omitted flag keeps its field default
        /// when read back.
        /// </summary>
        public virtual bool ShouldSerializeMatchVariablesNumeric()
        {
            return MatchVariablesNumeric;
        }

        private Boolean m_bMatchVariablesText;
        public Boolean MatchVariablesText
        {
            get
            {
                return m_bMatchVariablesText;
            }
            set
            {
                if (value)
                {
                    MatchVariablesNumeric = false;
                    MatchVariablesAuto = false;
                }
                m_bMatchVariablesText = value;
                OnPropertyChanged("MatchVariablesNumeric");
                OnPropertyChanged("MatchVariablesText");
                OnPropertyChanged("MatchVariablesAuto");
            }
        }
        public virtual bool ShouldSerializeMatchVariablesText()
        {
            return MatchVariablesText;
        }

        /// <summary>
        /// Auto starts true, so a fresh object has exactly one match type set. Because false is not
        /// written, a saved Numeric or Text flag reloads with its setter clearing Auto, while a
        /// group saved with all three false reloads with Auto true.
        /// </summary>
        private Boolean m_bMatchVariablesAuto = true;
        public Boolean MatchVariablesAuto
        {
            get
            {
                return m_bMatchVariablesAuto;
            }
            set
            {
                if (value)
                {
                    MatchVariablesNumeric = false;
                    MatchVariablesText = false;
                }
                m_bMatchVariablesAuto = value;
                OnPropertyChanged("MatchVariablesNumeric");
                OnPropertyChanged("MatchVariablesText");
                OnPropertyChanged("MatchVariablesAuto");
            }
        }
        public virtual bool ShouldSerializeMatchVariablesAuto()
        {
            return MatchVariablesAuto;
        }

        /// <summary>
        /// Four-way group with Delete, Cartesian and Abort, with FillMD set by default. It follows
        /// the same clearing and serialization rules as the match-type flags, so a group saved all
        /// false reloads with FillMD true.
        /// </summary>
        private Boolean m_bUnmatchedCasesFillMD = true;
        public Boolean UnmatchedCasesFillMD
        {
            get
            {
                return m_bUnmatchedCasesFillMD;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesDelete = false;
                    UnmatchedCasesCartesian = false;
                    UnmatchedCasesAbort = false;
                }
                m_bUnmatchedCasesFillMD = value;
                OnPropertyChanged("UnmatchedCasesFillMD");
                OnPropertyChanged("UnmatchedCasesDelete");
                OnPropertyChanged("UnmatchedCasesCartesian");
                OnPropertyChanged("UnmatchedCasesAbort");
            }
        }
        public virtual bool ShouldSerializeUnmatchedCasesFillMD()
        {
            return UnmatchedCasesFillMD;
        }

        /// <summary>
        /// Delete, like Cartesian and Abort below, starts false and is written to XML only when
        /// true.
        /// </summary>
        private Boolean m_bUnmatchedCasesDelete;
        public Boolean UnmatchedCasesDelete
        {
            get
            {
                return m_bUnmatchedCasesDelete;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesFillMD = false;
                    UnmatchedCasesCartesian = false;
                    UnmatchedCasesAbort = false;
                }
                m_bUnmatchedCasesDelete = value;
                OnPropertyChanged("UnmatchedCasesFillMD");
                OnPropertyChanged("UnmatchedCasesDelete");
                OnPropertyChanged("UnmatchedCasesCartesian");
                OnPropertyChanged("UnmatchedCasesAbort");
            }
        }
        
        public virtual bool ShouldSerializeUnmatchedCasesDelete()
        {
            return UnmatchedCasesDelete;
        }

        private Boolean m_bUnmatchedCasesCartesian;
        public Boolean UnmatchedCasesCartesian
        {
            get
            {
                return m_bUnmatchedCasesCartesian;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesFillMD = false;
                    UnmatchedCasesDelete = false;
                    UnmatchedCasesAbort = false;
                }
                m_bUnmatchedCasesCartesian = value;
                OnPropertyChanged("UnmatchedCasesFillMD");
                OnPropertyChanged("UnmatchedCasesDelete");
                OnPropertyChanged("UnmatchedCasesCartesian");
                OnPropertyChanged("UnmatchedCasesAbort");
            }
        }
        public virtual bool ShouldSerializeUnmatchedCasesCartesian()
        {
            return UnmatchedCasesCartesian;
        }

        private Boolean m_bUnmatchedCasesAbort;
        public Boolean UnmatchedCasesAbort
        {
            get
            {
                return m_bUnmatchedCasesAbort;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesFillMD = false;
                    UnmatchedCasesDelete = false;
                    UnmatchedCasesCartesian = false;
                }
                m_bUnmatchedCasesAbort = value;
                OnPropertyChanged("UnmatchedCasesFillMD");
                OnPropertyChanged("UnmatchedCasesDelete");
                OnPropertyChanged("UnmatchedCasesCartesian");
                OnPropertyChanged("UnmatchedCasesAbort");
            }
        }
        public virtual bool ShouldSerializeUnmatchedCasesAbort()
        {
            return UnmatchedCasesAbort;
        }

        /// <summary>
        /// A second four-way group, kept apart from the first. Setting a flag here never touches
        /// the FillMD, Delete, Cartesian or Abort flags without the 2 suffix, and FillMD2 starts
        /// true.
        /// </summary>
        private Boolean m_bUnmatchedCasesFillMD2 = true;
        public Boolean UnmatchedCasesFillMD2
        {
            get
            {
                return m_bUnmatchedCasesFillMD2;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesDelete2 = false;
                    UnmatchedCasesCartesian2 = false;
                    UnmatchedCasesAbort2 = false;
                }
                m_bUnmatchedCasesFillMD2 = value;
                OnPropertyChanged("UnmatchedCasesFillMD2");
                OnPropertyChanged("UnmatchedCasesDelete2");
                OnPropertyChanged("UnmatchedCasesCartesian2");
                OnPropertyChanged("UnmatchedCasesAbort2");
            }
        }
        public virtual bool ShouldSerializeUnmatchedCasesFillMD2()
        {
            return UnmatchedCasesFillMD2;
        }

        private Boolean m_bUnmatchedCasesDelete2;
        public Boolean UnmatchedCasesDelete2
        {
            get
            {
                return m_bUnmatchedCasesDelete2;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesFillMD2 = false;
                    UnmatchedCasesCartesian2 = false;
                    UnmatchedCasesAbort2 = false;
                }
                m_bUnmatchedCasesDelete2 = value;
                OnPropertyChanged("UnmatchedCasesFillMD2");
                OnPropertyChanged("UnmatchedCasesDelete2");
                OnPropertyChanged("UnmatchedCasesCartesian2");
                OnPropertyChanged("UnmatchedCasesAbort2");
            }
        }
        
        public virtual bool ShouldSerializeUnmatchedCasesDelete2()
        {
            return UnmatchedCasesDelete2;
        }

        private Boolean m_bUnmatchedCasesCartesian2;
        public Boolean UnmatchedCasesCartesian2
        {
            get
            {
                return m_bUnmatchedCasesCartesian2;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesFillMD2 = false;
                    UnmatchedCasesDelete2 = false;
                    UnmatchedCasesAbort2 = false;
                }
                m_bUnmatchedCasesCartesian2 = value;
                OnPropertyChanged("UnmatchedCasesFillMD2");
                OnPropertyChanged("UnmatchedCasesDelete2");
                OnPropertyChanged("UnmatchedCasesCartesian2");
                OnPropertyChanged("UnmatchedCasesAbort2");
            }
        }
        public virtual bool ShouldSerializeUnmatchedCasesCartesian2()
        {
            return UnmatchedCasesCartesian2;
        }

        private Boolean m_bUnmatchedCasesAbort2;
        public Boolean UnmatchedCasesAbort2
        {
            get
            {
                return m_bUnmatchedCasesAbort2;
            }
            set
            {
                if (value)
                {
                    UnmatchedCasesFillMD2 = false;
                    UnmatchedCasesDelete2 = false;
                    UnmatchedCasesCartesian2 = false;
                }
                m_bUnmatchedCasesAbort2 = value;
                OnPropertyChanged("UnmatchedCasesFillMD2");
                OnPropertyChanged("UnmatchedCasesDelete2");
                OnPropertyChanged("UnmatchedCasesCartesian2");
                OnPropertyChanged("UnmatchedCasesAbort2");
            }
        }
        public virtual bool ShouldSerializeUnmatchedCasesAbort2()
        {
            return UnmatchedCasesAbort2;
        }

        /// <summary>
        /// Two-way group with CopyDown, with FillMD starting true. Each setter clears only the
        /// other flag of this pair.
        /// </summary>
        private Boolean m_bMultipleCasesFillMD = true;
        public Boolean MultipleCasesFillMD
        {
            get
            {
                return m_bMultipleCasesFillMD;
            }
            set
            {
                if (value)
                {
                    MultipleCasesCopyDown = false;
                }
                m_bMultipleCasesFillMD = value;
                OnPropertyChanged("MultipleCasesFillMD");
                OnPropertyChanged("MultipleCasesCopyDown");
            }
        }
        public virtual bool ShouldSerializeMultipleCasesFillMD()
        {
            return MultipleCasesFillMD;
        }

        /// <summary>
        /// Setting CopyDown true clears MultipleCasesFillMD. Since false is not written, a saved
        /// CopyDown reloads by this setter clearing the default FillMD.
        /// </summary>
        private Boolean m_bMultipleCasesCopyDown;
        public Boolean MultipleCasesCopyDown
        {
            get
            {
                return m_bMultipleCasesCopyDown;
            }
            set
            {
                if (value)
                {
                    MultipleCasesFillMD = false;
                }
                m_bMultipleCasesCopyDown = value;
                OnPropertyChanged("MultipleCasesFillMD");
                OnPropertyChanged("MultipleCasesCopyDown");
            }
        }
        public virtual bool ShouldSerializeMultipleCasesCopyDown()
        {
            return MultipleCasesCopyDown;
        }

        /// <summary>
        /// Plain flag outside any group: the setter raises no change notice, the default is false
        /// and only true is written to XML.
        /// </summary>
        private Boolean m_bDropMultiplesFile1;
        public Boolean DropMultiplesFile1
        {
            get
            {
                return m_bDropMultiplesFile1;
            }
            set
            {
                m_bDropMultiplesFile1 = value;
            }
        }
        public virtual bool ShouldSerializeDropMultiplesFile1()
        {
            return DropMultiplesFile1;
        }

        private Boolean m_bDropMultiplesFile2;
        public Boolean DropMultiplesFile2
        {
            get
            {
                return m_bDropMultiplesFile2;
            }
            set
            {
                m_bDropMultiplesFile2 = value;
            }
        }
        public virtual bool ShouldSerializeDropMultiplesFile2()
        {
            return DropMultiplesFile2;
        }

        /// <summary>
        /// Like the drop flags, this flag and the two sorted flags below are independent, start
        /// false and raise no change notice.
        /// </summary>
        private Boolean m_bPreserveInputOrder;
        public Boolean PreserveInputOrder
        {
            get
            {
                return m_bPreserveInputOrder;
            }
            set
            {
                m_bPreserveInputOrder = value;
            }
        }
        public virtual bool ShouldSerializePreserveInputOrder()
        {
            return PreserveInputOrder;
        }

        private Boolean m_bFile1DataIsSorted;
        public Boolean File1DataIsSorted
        {
            get
            {
                return m_bFile1DataIsSorted;
            }
            set
            {
                m_bFile1DataIsSorted = value;
            }
        }
        public virtual bool ShouldSerializeFile1DataIsSorted()
        {
            return File1DataIsSorted;
        }

        private Boolean m_bFile2DataIsSorted;
        public Boolean File2DataIsSorted
        {
            get
            {
                return m_bFile2DataIsSorted;
            }
            set
            {
                m_bFile2DataIsSorted = value;
            }
        }
        public virtual bool ShouldSerializeFile2DataIsSorted()
        {
            return File2DataIsSorted;
        }

        /// <summary>
        /// Never written to XML, so every deserialized object, including copies made by
        /// CreateCopyViewModel, has it true whatever the source held.
        /// </summary>
        [XmlIgnore]
        public Boolean IsComplete
        {
            get { return  m_bIsComplete;}
            set { m_bIsComplete = value;}
        }
        private Boolean m_bIsComplete = true;

        private Boolean m_bMatchLikeSQL;
        public Boolean MatchLikeSQL
        {
            get
            {
                return m_bMatchLikeSQL;
            }
            set
            {
                m_bMatchLikeSQL = value;
            }
        }
        /// <summary>
        /// Reads the field rather than the property; both give the same value.
        /// </summary>
        public virtual bool ShouldSerializeMatchLikeSQL()
        {
            return m_bMatchLikeSQL;
        }
    }
    /// <summary>
    /// COM-visible settings type for merge cases that adds only COM identity and
    /// IMergeCasesSpecifications to MergeCasesSpec.
    /// </summary>
    [Guid("c9e2a2c7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MergeCasesSpecifications : MergeCasesSpec, IMergeCasesSpecifications
    {
    }
    /// <summary>
    /// Same life cycle as MatchCases, with MergeCasesSpecifications as its settings: constructed,
    /// wired, copied and saved the same way.
    /// </summary>
    [Guid("c9e2a2c9-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MergeCases : ViewModelMainBase, IMergeCases
    {
        #region Properties
        public MergeCasesSpecifications Specifications { get; set; }
        #endregion

        public MergeCases()
        {
            //Initialize Specifications here
            Specifications = new MergeCasesSpecifications();

        }

        /// <summary>
        /// Chains to the parameterless constructor so Specifications exists before it is wired.
        /// </summary>
        public MergeCases(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Base setup runs first, then the Specifications gets this object as the owner through
        /// which it finds the model.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// Copy by XML round trip; the result is a new MergeCases whose Specifications commands are
        /// unwired.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<MergeCases>(this.SaveXML());
        }

        /// <summary>
        /// Copies the serialization flag down so the variable-list getters quote their text in
        /// macro mode.
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            if (this.Specifications != null)
                this.Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
            return Serialization.SerializeObject<MergeCases>(this);
        }

        /// <summary>
        /// obj must be a MergeCases, or the as-cast yields null and the access throws. The
        /// Specifications instance is shared, not copied.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as MergeCases).Specifications;
        }

        /// <summary>
        /// Replaces only the Specifications with the one read from the defaults XML; its commands
        /// need WireCommands before use.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            MergeCases mergecases = Serialization.DeserializeObject<MergeCases>(xml);
            Specifications = mergecases.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            string strsavedefaults = SaveXML();
            return strsavedefaults;
        }
        //Use this method to validate the input before leaving the dialog box
        public override bool Validate()
        {
            // Same rules as MatchCases.Validate: both file lists must be non-empty. When the model
            // can check them, they must also be valid for inputs 1 and 2.
            if ((Specifications.File1Variables == null) || (Specifications.File1Variables.Length == 0))  
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION); 
            }
            if ((Specifications.File2Variables == null) || (Specifications.File2Variables.Length == 0)) 
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            try
            {
                if (!ModelInterface.ValidateVariableList(1, Specifications.File1VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
                if (!ModelInterface.ValidateVariableList(2, Specifications.File2VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
            }
            catch (System.InvalidOperationException invopE)
            {
                //file may not be loaded
            }
            return true;
        }

    }
    /// <summary>
    /// Options for merging cases. The match-by-name and drop-unmatching flags are independent,
    /// default false and written only when true. The text-label pair is exclusive.
    /// </summary>
    public class MergeCasesSpec : MergeSpecificationsBase
    {
        private Boolean m_bMergeCasesMatchByVariableName;
        public Boolean MergeCasesMatchByVariableName
        {
            get
            {
                return m_bMergeCasesMatchByVariableName;
            }
            set
            {
                m_bMergeCasesMatchByVariableName = value;
            }
        }
        public virtual bool ShouldSerializeMergeCasesMatchByVariableName()
        {
            return MergeCasesMatchByVariableName;
        }

        private Boolean m_bMergeCasesDropUnmatchingVariables;
        public Boolean MergeCasesDropUnmatchingVariables
        {
            get
            {
                return m_bMergeCasesDropUnmatchingVariables;
            }
            set
            {
                m_bMergeCasesDropUnmatchingVariables = value;
            }
        }
        public virtual bool ShouldSerializeMergeCasesDropUnmatchingVariables()
        {
            return MergeCasesDropUnmatchingVariables;
        }

        /// <summary>
        /// These setters clear the other flag's field directly instead of going through its setter,
        /// so no nested setter runs; both change notices are still raised here. Adjust starts true,
        /// so a saved Leave reloads by its setter clearing Adjust.
        /// </summary>
        private Boolean m_bMergeCasesTextLabelsAdjust = true;
        public Boolean MergeCasesTextLabelsAdjust
        {
            get
            {
                return m_bMergeCasesTextLabelsAdjust;
            }
            set
            {
                if (value)
                {
                    m_bMergeCasesTextLabelsLeave = false;
                }
                m_bMergeCasesTextLabelsAdjust = value;
                OnPropertyChanged("MergeCasesTextLabelsAdjust");
                OnPropertyChanged("MergeCasesTextLabelsLeave");
            }
        }

        public virtual bool ShouldSerializeMergeCasesTextLabelsAdjust()
        {
            return MergeCasesTextLabelsAdjust;
        }

        /// <summary>
        /// Setting Leave true clears the Adjust field. Setting it false leaves Adjust as it was, so
        /// both can end false, which reloads as Adjust true.
        /// </summary>
        private Boolean m_bMergeCasesTextLabelsLeave;
        public Boolean MergeCasesTextLabelsLeave
        {
            get
            {
                return m_bMergeCasesTextLabelsLeave;
            }
            set
            {
                if (value)
                {
                    m_bMergeCasesTextLabelsAdjust = false;
                }
                m_bMergeCasesTextLabelsLeave = value;

                OnPropertyChanged("MergeCasesTextLabelsAdjust");
                OnPropertyChanged("MergeCasesTextLabelsLeave");
            }
        }
        public virtual bool ShouldSerializeMergeCasesTextLabelsLeave()
        {
            return MergeCasesTextLabelsLeave;
        }

        /// <summary>
        /// Not written to XML; deserialized objects always have it true.
        /// </summary>
        [XmlIgnore]
        public Boolean IsComplete
        {
            get { return m_bIsComplete; }
            set { m_bIsComplete = value; }
        }
        private Boolean m_bIsComplete = true;
    }
    /// <summary>
    /// Shared part of the merge settings. It stores an owner object, builds the select commands and
    /// keeps four variable lists, two per input. Each list is a TextDisplay paired with a string
    /// property, and the string property is what gets serialized.
    /// </summary>
    [ComVisible(false)]
    public abstract class MergeSpecificationsBase : ViewModelBase
    {
        /// <summary>
        /// Placeholder text meaning all variables. A list holding it is the default and is left out
        /// of the XML.
        /// </summary>
        private string m_strAll = Resource.ID_ALL_VARIABLES;
        /// <summary>
        /// Default names shown for the two inputs when no name is set.
        /// </summary>
        private string m_strFile1 = "File 1";
        private string m_strFile2 = "File 2";
        
        /// <summary>
        /// Resolved on each access. It is null unless WireCommands has set an owner that is a
        /// ViewModelMainBase with a non-null ModelInterface implementing IMergeModel, since the
        /// as-cast yields null otherwise.
        /// </summary>
        protected IMergeModel Model
        {
            get
            {
                if (ParametersObject != null)
                {
                    if (ParametersObject is ViewModelMainBase)
                    {
                        if ((ParametersObject as ViewModelMainBase).ModelInterface != null)
                            return (ParametersObject as ViewModelMainBase).ModelInterface as IMergeModel;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Must run before the commands are used: it stores the owner that Model reads and creates
        /// one RelayCommand per select method. The commands are XmlIgnore, so objects read from XML
        /// need this call again.
        /// </summary>
        public virtual void WireCommands( object pMainParametersObject)
        {
            // Assign the Command object
            this.ParametersObject = pMainParametersObject;
            this.SelectMatchVariablesCommand = new RelayCommand(this.SelectMatchVariables);
            this.SelectFile1VariablesCommand = new RelayCommand(this.SelectFile1Variables);
            this.SelectFile2VariablesCommand = new RelayCommand(this.SelectFile2Variables);
            this.SelectSubsetVariablesCommand = new RelayCommand(this.SelectSubsetVariables);
        }

        /// <summary>
        /// Each select method passes the command parameter, and event args wrapping this settings
        /// object, to the matching model method. It does nothing when Model is null.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectMatchVariablesCommand { get; private set; }
        public virtual void SelectMatchVariables(object val)
        {
            if (Model != null)
            {
                Model.SelectMatchVariables(val, new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectFile1VariablesCommand { get; private set; }
        public virtual void SelectFile1Variables(object val)
        {
            if (Model != null)
            {
                Model.SelectFile1Variables(val, new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectFile2VariablesCommand { get; private set; }
        public virtual void SelectFile2Variables(object val)
        {
            if (Model != null)
            {
                Model.SelectFile2Variables(val, new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectSubsetVariablesCommand { get; private set; }
        public virtual void SelectSubsetVariables(object val)
        {
            if (Model != null)
            {
                Model.SelectSubsetVariables(val, new ViewModelEventArgs(this));
            }
        }

        #region Properties
        /// <summary>
        /// Not written to XML. The getter never returns null: a null value, or one whose
        /// DisplayText equals RESOURCE_DISPLAY_NONE, is replaced on read with a display of the
        /// default input name. Setting such a value therefore resets the name to the default.
        /// </summary>
        private TextDisplay m_File1Name;
        [XmlIgnore]
        public TextDisplay File1Name
        {
            get
            {
                if ((m_File1Name == null) || (m_File1Name.DisplayText == Resource.RESOURCE_DISPLAY_NONE))
                {
                    m_File1Name = new TextDisplay(m_strFile1, m_strFile1, m_strFile1); 
                }
                return m_File1Name;
            }
            set
            {
                m_File1Name = value;
                OnPropertyChanged("File1Name");
            }
        }

        /// <summary>
        /// Not serialized itself; File1Variables carries it. As with the name, a null or none
        /// display is replaced on read, here with the all-variables placeholder, so callers such as
        /// Validate can read ShortMacroText without a null check.
        /// </summary>
        private TextDisplay m_File1VariableDisplay;
        [XmlIgnore]
        public TextDisplay File1VariableDisplay
        {
            get
            {
                if ((m_File1VariableDisplay == null) || (m_File1VariableDisplay.DisplayText == Resource.RESOURCE_DISPLAY_NONE))
                {
                    m_File1VariableDisplay = new TextDisplay(m_strAll, m_strAll, m_strAll); 
                }
                return m_File1VariableDisplay;
            }
            set
            {
                m_File1VariableDisplay = value;
                OnPropertyChanged("File1VariableDisplay");
            }
        }
        /// <summary>
        /// Serialized form of the file 1 list: the display's short text, wrapped in double quotes
        /// when the macro-recording flag is set. For example, short text v1 becomes "v1" in that
        /// mode. The setter stores the value as all three texts of a new display through the
        /// File1VariableDisplay setter, which raises its change notice.
        /// </summary>
        public string File1Variables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", File1VariableDisplay.ShortText);
                }
                else
                {
                    return  File1VariableDisplay.ShortText;
                }
            }
            set
            { 
                File1VariableDisplay = new TextDisplay(value, value, value);
            }
        }

        /// <summary>
        /// Same lazy default as File1Name, using the second input's default name.
        /// </summary>
        private TextDisplay m_File2Name;
        [XmlIgnore]
        public TextDisplay File2Name
        {
            get
            {
                if ((m_File2Name == null) || (m_File2Name.DisplayText == Resource.RESOURCE_DISPLAY_NONE))
                {
                    m_File2Name = new TextDisplay(m_strFile2, m_strFile2, m_strFile2); 
                }
                return m_File2Name;
            }
            set
            {
                m_File2Name = value;
                OnPropertyChanged("File2Name");
            }
        }

        /// <summary>
        /// Same lazy all-variables default as File1VariableDisplay, for the second input.
        /// </summary>
        private TextDisplay m_File2VariableDisplay;
        [XmlIgnore]
        public TextDisplay File2VariableDisplay
        {
            get
            {
                if ((m_File2VariableDisplay == null) || (m_File2VariableDisplay.DisplayText == Resource.RESOURCE_DISPLAY_NONE))
                {
                    m_File2VariableDisplay = new TextDisplay(m_strAll, m_strAll, m_strAll); 
                }
                return m_File2VariableDisplay;
            }
            set
            {
                m_File2VariableDisplay = value;
                OnPropertyChanged("File2VariableDisplay");
            }
        }
        /// <summary>
        /// Same quoting and setter rules as File1Variables, for the second input.
        /// </summary>
        public string File2Variables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", File2VariableDisplay.ShortText);
                }
                else
                {
                    return File2VariableDisplay.ShortText;
                }
            }
            set
            { 
                File2VariableDisplay = new TextDisplay(value, value, value);
            }
        }
        /// <summary>
        /// Leaves a list out of the XML while it still holds the all-variables placeholder. On
        /// load, the display getter supplies the same placeholder, so the default survives the
        /// round trip. The comparison uses the unquoted short text, so the macro flag does not
        /// change it.
        /// </summary>
        public virtual bool ShouldSerializeFile1Variables()
        {
            return File1VariableDisplay.ShortText != m_strAll;
        }

        public virtual bool ShouldSerializeFile2Variables()
        {
            return File2VariableDisplay.ShortText != m_strAll;
        }

        /// <summary>
        /// Display for the first match list. A null or none value is replaced on read with the
        /// all-variables placeholder.
        /// </summary>
        private TextDisplay m_Match1VariableDisplay;
        [XmlIgnore]
        public TextDisplay Match1VariableDisplay
        {
            get
            {
                if ((m_Match1VariableDisplay == null) || (m_Match1VariableDisplay.DisplayText == Resource.RESOURCE_DISPLAY_NONE))
                {
                    m_Match1VariableDisplay = new TextDisplay(m_strAll, m_strAll, m_strAll); 
                }
                return m_Match1VariableDisplay;
            }
            set
            {
                m_Match1VariableDisplay = value;
                OnPropertyChanged("Match1VariableDisplay");
            }
        }

        /// <summary>
        /// Display for the second match list, with the same lazy placeholder rule.
        /// </summary>
        private TextDisplay m_Match2VariableDisplay;
        [XmlIgnore]
        public TextDisplay Match2VariableDisplay
        {
            get
            {
                if ((m_Match2VariableDisplay == null) || (m_Match2VariableDisplay.DisplayText == Resource.RESOURCE_DISPLAY_NONE))
                {
                    m_Match2VariableDisplay = new TextDisplay(m_strAll, m_strAll, m_strAll); 
                }
                return m_Match2VariableDisplay;
            }
            set
            {
                m_Match2VariableDisplay = value;
                OnPropertyChanged("Match2VariableDisplay");
            }
        }
        /// <summary>
        /// Serialized forms of the two match lists, quoted in macro mode and rebuilt into displays
        /// on set, as with File1Variables.
        /// </summary>
        public string Match1Variables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", Match1VariableDisplay.ShortText);
                }
                else
                {
                    return Match1VariableDisplay.ShortText;
                }
            }
            set
            { 
                Match1VariableDisplay = new TextDisplay(value, value, value);
            }
        }
        public string Match2Variables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", Match2VariableDisplay.ShortText);
                }
                else
                {
                    return Match2VariableDisplay.ShortText;
                }
            }
            set
            { 
                Match2VariableDisplay = new TextDisplay(value, value, value);
            }
        }
        /// <summary>
        /// Match lists still at the placeholder are omitted from the XML, mirroring the file lists.
        /// </summary>
        public virtual bool ShouldSerializeMatch1Variables()
        {
            return Match1VariableDisplay.ShortText != m_strAll;
        }

        public virtual bool ShouldSerializeMatch2Variables()
        {
            return Match2VariableDisplay.ShortText != m_strAll;
        }
        #endregion
    }
    /// <summary>
    /// COM-visible settings type for merge text labels that adds only COM identity and
    /// IMergeTextLabelsSpecifications to its base.
    /// </summary>
    [Guid("c9e2a2c2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MergeTextLabelsSpecifications : MergeTextLabelsSpec, IMergeTextLabelsSpecifications
    {
    }
    /// <summary>
    /// Same life cycle as MatchCases, with MergeTextLabelsSpecifications as its settings.
    /// </summary>
    [Guid("c9e2a2c4-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MergeTextLabels : ViewModelMainBase, IMergeTextLabels
    {
        #region Properties
        public MergeTextLabelsSpecifications Specifications { get; set; }
        #endregion

        public MergeTextLabels()
        {
            //Initialize Specifications here
            Specifications = new MergeTextLabelsSpecifications();

        }

        /// <summary>
        /// Chains to the parameterless constructor so Specifications exists before it is wired.
        /// </summary>
        public MergeTextLabels(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Base setup first, then the Specifications gets this object as its owner for model
        /// lookups.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// Copy by XML round trip, so XmlIgnore state and wired commands do not carry over.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<MergeTextLabels>(this.SaveXML());
        }

        /// <summary>
        /// Copies the serialization flag down before serializing so the list getters apply macro
        /// quoting consistently.
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            if (this.Specifications != null)
                this.Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
            return Serialization.SerializeObject<MergeTextLabels>(this);
        }

        /// <summary>
        /// obj must be a MergeTextLabels, or the as-cast yields null and the access throws. The
        /// Specifications instance is shared, not copied.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as MergeTextLabels).Specifications;
        }
        /// <summary>
        /// Takes only the Specifications from the defaults XML; its commands stay unset until
        /// WireCommands runs on it.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            MergeTextLabels mergelabels = Serialization.DeserializeObject<MergeTextLabels>(xml);
            Specifications = mergelabels.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            string strsavedefaults = SaveXML();
            return strsavedefaults;
        }
        //Use this method to validate the input before leaving the dialog box
        public override bool Validate()
        {
            // Checks the file 1 list and both match lists for null or empty text; the file 2 list
            // is not checked here.
            if ((Specifications.File1Variables == null) || (Specifications.File1Variables.Length == 0))  
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION); 
            }
            if ((Specifications.Match1Variables == null) || (Specifications.Match1Variables.Length == 0)) 
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            if ((Specifications.Match2Variables == null) || (Specifications.Match2Variables.Length == 0)) 
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            // In the model check, the file 1 list and the first match list are validated against
            // input 1 and the second match list against input 2.
            try
            {
                if (!ModelInterface.ValidateVariableList(1, Specifications.File1VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
                if (!ModelInterface.ValidateVariableList(1, Specifications.Match1VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
                if (!ModelInterface.ValidateVariableList(2, Specifications.Match2VariableDisplay.ShortMacroText))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
            }
            catch (System.InvalidOperationException invopE)
            {
                //file may not be loaded
            }
            // Returned when every check passes, and also when the model check threw
            // InvalidOperationException, which is caught and ignored.
            return true;
        }

    }

}
