/*
 * Backs an editable list of named sample subsets, each with a proportion, together with a choice
 * between creating a new variable and using an existing one, and a random seed. The UI collection
 * of SampleItem rows is built to end with a hidden add row. GenerateSampleItemArray turns the
 * visible rows into DefineSampleSubset entries for XML, and assigning SampleItems rebuilds the
 * rows from such an array. Rows reach their DefineSample through WireCommands to add or delete
 * themselves, and DefineSample re-raises the button flags after each change. Copies, saves and
 * defaults go through XML serialization of the whole object.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using AlreRen.STATISTICA.NET.Include;
    using AlreRen.STATISTICA.NET.Include.ViewModel;
    using System.Collections.ObjectModel;
    using AlreRen.STATISTICA.NET.Include.Support;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A single editable row holding a name and a proportion, with its add and delete actions
    /// forwarded to the owning DefineSample.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a118-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SampleItem : ListViewItemWithAddDelete, ISampleItem
    {
        /// <summary>
        /// Owner set by WireCommands. While it is null, AddRow and DeleteRow do nothing, as for
        /// rows made by the parameterless constructor until DefineSample.WireRowCmds runs.
        /// </summary>
        private DefineSample m_ParentObject;

        private string m_CategoryName = Resource.ID_DEFINESAMPLE_NEWCATEGORY;

        /// <summary>
        /// New rows start at 10 unless a proportion is assigned.
        /// </summary>
        private int m_ApproximatePercentage = 10;

        public string SampleName
        {
            get
            {
                return this.m_CategoryName;
            }
            set
            {
                this.m_CategoryName = value;
                this.OnPropertyChanged("CategoryName");
            }
        }

        public int SampleProportion
        {
            get
            {
                return this.m_ApproximatePercentage;
            }
            set
            {
                this.m_ApproximatePercentage = value;
                this.OnPropertyChanged("SampleProportion");
            }
        }

        /// <summary>
        /// The add row counts as complete whatever its name. Any other row needs a name that is
        /// neither null nor blank after trimming, so "  " fails. The property is derived, so it is
        /// kept out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool IsRowDefinitionComplete => this.IsAddRow || this.SampleName != null && this.SampleName.Trim().Length > 0;

        public SampleItem()
        {
        }

        /// <summary>
        /// Links the row to its owner at creation, so add and delete work at once.
        /// </summary>
        public SampleItem(DefineSample parent)
        {
            this.WireCommands(parent as DefineSample);
        }

        /// <summary>
        /// The owner is stored first, so it is already in place when the base class's wiring runs.
        /// </summary>
        public void WireCommands(DefineSample parentObject)
        {
            this.m_ParentObject = parentObject;
            this.WireCommands();
        }

        protected override void AddRow(object val)
        {
            if (this.m_ParentObject == null)
            {
                return;
            }

            // The new row is wired to the same owner, and DefineSample.AddRecodeRow places it just
            // before the trailing add row.
            this.m_ParentObject.AddRecodeRow(new SampleItem(this.m_ParentObject));
        }

        protected override void DeleteRow(object val)
        {
            if (this.m_ParentObject == null)
            {
                return;
            }

            // Removing through the owner also re-raises the OK and macro button flags.
            this.m_ParentObject.DeleteRecodeRow(this);
        }
    }

    /// <summary>
    /// Flat, serializable form of one sample row, written as an element of the array in the saved
    /// XML.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a297-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DefineSampleSubset : ViewModelBase, IDefineSampleSubset
    {
        /// <summary>
        /// Emitted through typeofclass so that each array element in the XML carries its class
        /// name.
        /// </summary>
        internal const string TYPE_OF_CLASS = "DefineSampleSubset";

        private string m_SampleName;

        private int m_SampleProportion;

        /// <summary>
        /// Fixed value written as an XML attribute. The empty setter lets XmlSerializer treat the
        /// property as read-write so it gets serialized, and any value read back is dropped.
        /// </summary>
        [XmlAttribute]
        public string typeofclass
        {
            get
            {
                return TYPE_OF_CLASS;
            }
            set
            {
            }
        }

        /// <summary>
        /// Likewise fixed to true on output and ignored on input.
        /// </summary>
        [XmlAttribute]
        public bool createnewobject
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        public string SampleName
        {
            get
            {
                string tempName = this.m_SampleName;
                // Wraps the name in double quotes, then collapses doubled quotes, so an already
                // quoted name keeps a single pair: Train gives "Train", and "Train" also gives
                // "Train". ParseSampleItemArray strips the quotes again when loading.
                tempName = string.Format("\"{0}\"", tempName).Replace("\"\"", "\"");
                return tempName;
            }

            set
            {
                this.m_SampleName = value;
            }
        }

        public int SampleProportion
        {
            get
            {
                return this.m_SampleProportion;
            }

            set
            {
                this.m_SampleProportion = value;
            }
        }
    }

    [ComVisible(true)]
    [Guid("c9e2a11a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DefineSample : ViewModelMainBase, IDefineSample
    {
        private const string TEXT_ON_PLUS_BUTTON = "+";

        private const string TEXT_ON_MINUS_BUTTON = "-";

        private const string ARRAY_TYPE = "arrayType";

        private const string ARRAY_TYPE_VALUE = "Array";

        private const string CLASS_TYPE = "typeofclass";

        private const string CLASS_TYPE_VALUE = "DefineSampleSubset";

        private const string IS_CREATE_NEW_OBJ = "createnewobject";

        private const string IS_CREATE_NEW_OBJ_VALUE = "true";

        private const string MACRO_NAME = "macroName";

        private const string MACRO_NAME_VALUE = "SampleItems";

        private const string ARRAY_COUNT = "count";

        private ObservableCollection<SampleItem> m_SampleItemCollection;

        private string m_VarName;

        /// <summary>
        /// Serialized snapshot of the rows. It is filled by GenerateSampleItemArray or from XML and
        /// does not follow later edits to the collection by itself.
        /// </summary>
        private DefineSampleSubset[] m_SampleItems;

        /// <summary>
        /// New-variable mode is on from the start, using the default new variable name.
        /// </summary>
        private bool m_IsCreateNewVar = true;

        private string m_NewVarName = Resource.ID_RECODE_SIMPLERECODE_DEFAULTVARIABLENAME;

        private int m_RandomSeed = 1;

        public DefineSample()
        {
        }

        /// <summary>
        /// Passing true seeds the default rows. The parameterless form, which XmlSerializer needs,
        /// leaves the collection empty.
        /// </summary>
        public DefineSample(bool bInitWithCollection)
        {
            if (bInitWithCollection)
            {
                this.IniDefaultItemCollection();
            }
        }

        /// <summary>
        /// Subtracts the trailing add row, so at least two real categories are needed. The four
        /// default rows give 3; deleting down to three rows gives 2, which still enables the
        /// button; two rows give 1, which disables it.
        /// </summary>
        public bool IsOKButtonEnabled => this.SampleItemCollection.Count - 1 >= 2;

        public bool IsMacroButtonEnabled => this.SampleItemCollection.Count - 1 >= 2;

        public bool IsCreateNewVar
        {
            get
            {
                return this.m_IsCreateNewVar;
            }

            // Switching modes resets the other mode's value. Leaving new-variable mode restores
            // the default new name, and entering it clears the selected variable, so
            // VarNameDisplay falls back to its placeholder.
            set
            {
                this.m_IsCreateNewVar = value;
                this.OnPropertyChanged("IsCreateNewVar");
                if (!this.m_IsCreateNewVar)
                {
                    this.NewVarName = Resource.ID_RECODE_SIMPLERECODE_DEFAULTVARIABLENAME;
                }
                else
                {
                    this.VarName = string.Empty;
                }
            }
        }

        /// <summary>
        /// XmlSerializer consults these ShouldSerialize methods, so only the name belonging to the
        /// active mode is written.
        /// </summary>
        public bool ShouldSerializeNewVarName()
        {
            return this.IsCreateNewVar;
        }

        public string NewVarName
        {
            get
            {
                string tempName = this.m_NewVarName;
                // During macro recording the name comes back in double quotes, so every reader of
                // this property, including serialization and IsRecodeDefinitionComplete, sees the
                // quoted form.
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    tempName = string.Format("\"{0}\"", tempName);
                }

                return tempName;
            }

            set
            {
                this.m_NewVarName = value;
                this.OnPropertyChanged("NewVarName");
            }
        }

        public bool ShouldSerializeVarName()
        {
            // Written only in existing-variable mode and only when a name is present.
            return !this.IsCreateNewVar && !string.IsNullOrEmpty(this.VarName);
        }

        public string VarName
        {
            get
            {
                string tempName = this.m_VarName;
                // Uses the same quoting as NewVarName, but a null or empty name is returned
                // unquoted.
                if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(this.m_VarName))
                {
                    tempName = string.Format("\"{0}\"", tempName);
                }

                return tempName;
            }

            set
            {
                this.m_VarName = value;
                // Raises the change for VarNameDisplay, which is computed from this value.
                this.OnPropertyChanged("VarNameDisplay");
            }
        }

        [XmlIgnore]
        public string VarNameDisplay
        {
            get
            {
                string displayName = this.VarName;
                // A null or blank name is shown as the empty-variable placeholder instead.
                if (this.VarName == null || this.VarName.Trim().Length <= 0)
                {
                    displayName = Resource.ID_RECODE_VARIABLENAME_EMPTY;
                }

                return displayName;
            }

            // The setter only raises the change notice. The value itself is computed from VarName.
            set
            {
                this.OnPropertyChanged("VarNameDisplay");
            }
        }

        public int RandomSeed
        {
            get
            {
                return this.m_RandomSeed;
            }

            set
            {
                this.m_RandomSeed = value;
                this.OnPropertyChanged("RandomSeed");
            }
        }

        /// <summary>
        /// The row collection is written only when the xmlAll flag is set. SampleItemArray has no
        /// such condition.
        /// </summary>
        public bool ShouldSerializeSampleItemCollection()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public ObservableCollection<SampleItem> SampleItemCollection
        {
            get
            {
                // Created on first read, so the getter does not return null. A null assigned
                // through the setter is replaced on the next read.
                if (this.m_SampleItemCollection == null)
                {
                    this.m_SampleItemCollection = new ObservableCollection<SampleItem>();
                }

                return this.m_SampleItemCollection;
            }

            set
            {
                this.m_SampleItemCollection = value;
                this.OnPropertyChanged("SampleItemCollection");
            }
        }

        [XmlIgnore]
        public STATISTICA.NET.Include.Command.RelayCommand SelectVarCmd { get; private set; }
        
        /// <summary>
        /// Untyped entry point for an array. Assigning converts the value with
        /// HelperFunctions.ConvertToArray and then rebuilds the rows from it.
        /// </summary>
        [XmlIgnore]
        public object SampleItems
        {
            get
            {
                return this.m_SampleItems;
            }

            set
            {
                this.m_SampleItems = HelperFunctions.ConvertToArray<DefineSampleSubset>(value);
                this.ParseSampleItemArray();
            }
        }

        /// <summary>
        /// Typed access to the same array. Unlike SampleItems, assigning here leaves the rows
        /// untouched.
        /// </summary>
        public DefineSampleSubset[] SampleItemArray
        {
            get
            {
                return this.m_SampleItems;
            }

            set
            {
                this.m_SampleItems = value;
            }
        }

        private void AddAHiddenPlusRow()
        {
            // The trailing row is collapsed, shows the plus text and has proportion 0. New rows
            // are inserted ahead of it.
            this.SampleItemCollection.Add(new SampleItem() { TextOnButton = TEXT_ON_PLUS_BUTTON, VisibilityDetails = System.Windows.Visibility.Collapsed, SampleName = Resource.ID_RECODE_SIMPLERECODE_COLLAPSEDPLUS, SampleProportion = 0 });
        }

        private void IniDefaultItemCollection()
        {
            // Seeds only an empty collection. The three default proportions come from resource
            // strings parsed with int.Parse, which throws FormatException on a non-integer string.
            if (this.SampleItemCollection != null && this.SampleItemCollection.Count == 0)
            {
                this.SampleItemCollection = new ObservableCollection<SampleItem>
                {
                    new SampleItem
                    {
                        SampleName = Resource.ID_RECODE_SIMPLERECODE_CATEGORY1,
                        SampleProportion = int.Parse(Resource.ID_RECODE_SIMPLERECODE_APPROXIMATEPERCENTAGECATEGORY1)
                    },
                    new SampleItem
                    {
                        SampleName = Resource.ID_RECODE_SIMPLERECODE_CATEGORY2,
                        SampleProportion = int.Parse(Resource.ID_RECODE_SIMPLERECODE_APPROXIMATEPERCENTAGECATEGORY2)
                    },
                    new SampleItem
                    {
                        SampleName = Resource.ID_RECODE_SIMPLERECODE_CATEGORY3,
                        SampleProportion = int.Parse(Resource.ID_RECODE_SIMPLERECODE_APPROXIMATEPERCENTAGECATEGORY3)
                    }
                };

                this.AddAHiddenPlusRow();
            }
        }

        /// <summary>
        /// Generate Sample Item Array
        /// </summary>
        public void GenerateSampleItemArray()
        {
            if (this.SampleItemCollection != null && this.SampleItemCollection.Count > 0)
            {
                int count = this.SampleItemCollection.Count;
                // The last row is the add row and is left out, so four rows give an array of
                // three. An empty collection leaves the existing array as it is.
                this.SampleItemArray = new DefineSampleSubset[count - 1];
                for (int i = 0; i < count - 1; i++)
                {
                    this.SampleItemArray[i] = new DefineSampleSubset();
                    this.SampleItemArray[i].SampleName = this.SampleItemCollection[i].SampleName;
                    this.SampleItemArray[i].SampleProportion = this.SampleItemCollection[i].SampleProportion;
                }
            }
        }

        private void ParseSampleItemArray()
        {
            if (this.SampleItemArray != null && this.SampleItemArray.Length != 0)
            {
                // Runs only for a non-empty array. The rows are replaced, every double quote is
                // removed from the names, the add row is appended, and all rows are wired to this
                // object so add and delete work.
                this.SampleItemCollection.Clear();
                for (int i = 0; i < this.SampleItemArray.Length; i++)
                {
                    this.SampleItemCollection.Add(new SampleItem
                    {
                        TextOnButton = TEXT_ON_MINUS_BUTTON,
                        VisibilityDetails = System.Windows.Visibility.Visible,
                        SampleName = this.SampleItemArray[i].SampleName.Replace("\"", string.Empty),
                        SampleProportion = this.SampleItemArray[i].SampleProportion
                    });
                }

                this.AddAHiddenPlusRow();
                this.WireRowCmds();
            }
        }
        
        private void SelectVariable(object val)
        {
            // Routes through Action with no row, so only VarName can change.
            this.Action(RecodeRowAction.SelectVariable, null, val);
        }

        private void WireRowCmds()
        {
            foreach (SampleItem ri in this.SampleItemCollection)
            {
                ri.WireCommands(this);
            }
        }

        /// <summary>
        /// Tags the SampleItemArray element under the given path with attributes that mark it as an
        /// Array of DefineSampleSubset, with count set to the array length (for example "3").
        /// Nothing changes for a null or empty array.
        /// </summary>
        public void ModifyXMLForMacroRecording(ref string xml, string pathtoobject)
        {
            if (this.SampleItemArray != null && this.SampleItemArray.Length != 0)
            {
                Dictionary<string, string> paramList = new Dictionary<string, string>
                {
                    { ARRAY_TYPE, ARRAY_TYPE_VALUE },
                    { CLASS_TYPE, CLASS_TYPE_VALUE },
                    { IS_CREATE_NEW_OBJ, IS_CREATE_NEW_OBJ_VALUE },
                    { MACRO_NAME, MACRO_NAME_VALUE },
                    { ARRAY_COUNT, this.SampleItemArray.Length.ToString() }
                };

                xml = this.AddAttributeToNode(xml, pathtoobject + "/SampleItemArray", paramList);
            }
        }

        /// <summary>
        /// Delete row from Recode collection
        /// </summary>
        /// <param name="item">Item to delete from collection</param>
        public void DeleteRecodeRow(SampleItem item)
        {
            this.SampleItemCollection.Remove(item);
            // Both flags depend on the row count, so they are re-raised after every add or delete.
            this.OnPropertyChanged("IsOKButtonEnabled");
            this.OnPropertyChanged("IsMacroButtonEnabled");
        }

        public void AddRecodeRow(SampleItem row)
        {
            // Inserts at Count - 1 so the add row stays last. With an empty collection the index
            // is -1, and Insert throws ArgumentOutOfRangeException.
            this.SampleItemCollection.Insert(this.SampleItemCollection.Count - 1, row);
            this.OnPropertyChanged("IsOKButtonEnabled");
            this.OnPropertyChanged("IsMacroButtonEnabled");
        }

        private void ShallowCopy(DefineSample sample)
        {
            // Copies through the properties so change notices fire, and takes the row collection
            // by reference, so both objects share it afterwards. IsCreateNewVar goes first because
            // its setter resets VarName or NewVarName, which the following lines then overwrite.
            this.IsCreateNewVar = sample.IsCreateNewVar;
            this.VarName = sample.VarName;
            this.NewVarName = sample.NewVarName;
            this.RandomSeed = sample.RandomSeed;
            this.SampleItemCollection = sample.SampleItemCollection;
        }

        public void Action(RecodeRowAction action, RecodeItem row, object sender)
        {
            // Only these two actions are answered. The model is asked through GetInformation with
            // the action, row and sender, and a null reply changes nothing.
            if (action == RecodeRowAction.SelectVariable || action == RecodeRowAction.DefineRecodeCondition)
            {
                var retVal = ModelInterface.GetInformation(ModelInformationType.None, new object[] { action, row, sender });
                if (retVal != null)
                {
                    if (action == RecodeRowAction.SelectVariable)
                    {
                        this.VarName = (string)retVal;
                    }
                    else if (action == RecodeRowAction.DefineRecodeCondition)
                    {
                        // A condition reply is either an array holding the variable name at index
                        // 0 and the conditions at index 1, or a plain conditions string.
                        if (retVal is object[])
                        {
                            row.RecodeConditions = (string)(retVal as object[])[1];
                            row.VariableName = (string)(retVal as object[])[0];
                        }
                        else
                        {
                            row.RecodeConditions = (string)retVal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order, and the first failure sets errormessage and returns false: first
        /// the variable name for the active mode, then each row's name, then duplicate names. Names
        /// are compared with exact, case-sensitive equality, so Train, Test, Train fails on the
        /// third row while Train and train pass. The add row takes part in the duplicate check
        /// under its own name.
        /// </summary>
        public bool IsRecodeDefinitionComplete(out string errormessage)
        {
            errormessage = null;
            if (this.IsCreateNewVar)
            {
                if (this.NewVarName == null || this.NewVarName.Trim().Length <= 0)
                {
                    errormessage = Resource.ERROR_RECODE_SIMPLERECODE_SAMPLINGVARIABLENOTDEFINED;
                    return false;
                }
            }
            else
            {
                if (this.VarName == null || this.VarName.Trim().Length <= 0)
                {
                    errormessage = Resource.ERROR_RECODE_SIMPLERECODE_SAMPLINGVARIABLENOTSELECTED;
                    return false;
                }
            }

            if (this.SampleItemCollection == null || this.SampleItemCollection.Count < 0)
            {
                errormessage = Resource.ERROR_RECODE_SIMPLERECODE_NOCATEGORYDEFINED;
                return false;
            }

            int portion = 0;
            List<string> newConditionCombination = new List<string>();
            foreach (SampleItem ri in this.SampleItemCollection)
            {
                if (!ri.IsRowDefinitionComplete)
                {
                    errormessage = Resource.ERROR_RECODE_SIMPLERECODE_CATEGORYNAMEEMPTY;
                    return false;
                }

                portion = portion + ri.SampleProportion;

                if (newConditionCombination.Contains(ri.SampleName))
                {
                    errormessage = Resource.ERROR_RECODE_SIMPLERECODE_DUPLICATECATEGORYNAME;
                    return false;
                }
                else
                {
                    newConditionCombination.Add(ri.SampleName);
                }
            }

            return true;
        }

        public override void WireCommands(IModel model)
        {
            // Base wiring runs first, then each row gets this object as its owner, then the
            // select-variable command is created.
            base.WireCommands(model);
            this.WireRowCmds();
            this.SelectVarCmd = new STATISTICA.NET.Include.Command.RelayCommand(this.SelectVariable);
        }

        protected override object CreateCopyViewModel()
        {
            // Deep copy made by a round trip through XML, so the copy has rows of its own.
            return Serialization.DeserializeObject<DefineSample>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            // Serializes this object, then adds the array attributes when sample items exist.
            var copy = Serialization.SerializeObject<DefineSample>(this);

            if (this.SampleItemArray != null && this.SampleItemArray.Length != 0)
            {
                this.ModifyXMLForMacroRecording(ref copy, "DefineSample");
            }

            return copy;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj is taken as a DefineSample, and its values are copied over through ShallowCopy.
            this.ShallowCopy(obj as DefineSample);
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Builds a temporary object from the XML and takes over its values, including its row
            // collection.
            DefineSample obj = Serialization.DeserializeObject<DefineSample>(xml);
            this.ShallowCopy(obj);
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
    }
}
