using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System.ComponentModel;
using System.Reflection;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.IO;

namespace AlreRen.DataMinerNodes.ViewModel
{


    /// <summary>
    /// Base class for all individual node's ViewModels
    /// </summary>
    [ComVisible(false)]
    [Guid("c9e2a13f-3d45-11d4-9ff4-00c04fa0d540")]
    public abstract class ViewModelMainBase : ViewModelBase, IViewModelMainBase, IValidateOnOK
    {
        /// <summary>
        /// This generally stores a reference to node model
        /// This object stores a reference to the node it applies to and is used for the specification object
        /// contained in this class
        /// </summary>
        private IModel _ModelInterface;

        /// <summary>
        /// Starts at CurrentVersion; LoadThisObject overwrites it with the version read from the
        /// loaded or copied object.
        /// </summary>
        protected double m_Version = CurrentVersion;

        /// <summary>
        /// Creates a copy of the concrete view model
        /// </summary>
        protected abstract object CreateCopyViewModel();

        /// <summary>
        /// Serializes the concrete view model to XML
        /// </summary>
        protected abstract string SaveXMLViewModel();

        /// <summary>
        /// Current verison of the view of the node
        /// </summary>
        [XmlIgnore]
        public static double CurrentVersion { get { return 1.0f; } }

        /// <summary>
        /// Version property
        /// </summary>
        public virtual double Version
        {
            get
            {
                return m_Version;
            }
            set
            {
                m_Version = value;
            }
        }

        /// <summary>
        /// XML serialization not required for version info
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeVersion()
        {
            // The version is left out of the XML only while a macro is being recorded, so the
            // generated macro carries no version line.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Used by SVB when instantiating the node. 
        /// does not require xml serialization
        /// </summary>
        [XmlIgnore]
        public IModel ModelInterface
        {
            get { return _ModelInterface; }
            protected set { _ModelInterface = value; }
        }

        public virtual bool Validate()
        {
            return true;
        }

        [XmlIgnore]
        public virtual bool VisibleWeight
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("VisibleWeight");
            }
        }

        [XmlIgnore]
        public virtual bool VisibleCase
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("VisibleCase");
            }
        }

        [XmlIgnore]
        public virtual bool VisibleOption
        {
            get
            {
                return true;
            }
            set
            {
                OnPropertyChanged("VisibleOption");
            }
        }

        /// <summary>
        /// Case Selection Condition
        /// </summary>
        private SelectionCondition m_SelectionConditions;
        /// <summary>
        /// Case Selection Condition property for serialization
        /// avoid donwstream issues with UBM
        /// during serialization
        /// </summary>
        [XmlElement("SelectionCondition")]
        public virtual SelectionCondition SelectionConditions
        {
            get
            {
                return m_SelectionConditions;
                
            }
            set
            {
                m_SelectionConditions = value;
                OnPropertyChanged("SelectionConditions");
            }
        }

        /// <summary>
        /// Used to serialize defaults only
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeSelectionConditions()
        {
            // Under the default-settings flag the case selection is not written, so saved defaults
            // never carry one node's selection condition to another.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        /// <summary>
        /// Case Selection condition property
        /// ignoring xml serialization. var casename used by
        /// xml for node tooltips etc. Has tyo be public
        /// for CMP
        /// </summary>
        [XmlIgnore]
        public virtual SelectionCondition SelectionCondition
        {
            get
            {
                // Lazily creates an empty condition so callers never get null; the backing
                // property can still be null and then is not written to XML.
                if (SelectionConditions == null)
                {
                    SelectionConditions = new SelectionCondition();
                }
                return SelectionConditions;
            }
            set
            {
                SelectionConditions = value;
            }
        }

        #region VariableWeightSettings

        /// <summary>
        /// A variable weight can be specified to weigh the downstream results
        /// according to the values of this variable. Any existing weight variable type
        /// from the datamining library can be used for this.
        /// </summary>
        private Weight m_WeightVariable;

        /// <summary>
        /// Weight variable
        /// wrapper around the usual datamining weight (hence removed for xml serialization
        /// </summary>
        [XmlElement("Weight")]
        public virtual Weight WeightVariable
        {
            get
            {
                return m_WeightVariable;
            }
            set
            {
                m_WeightVariable = value;
                OnPropertyChanged("WeightVariable");
            }
        }

        public bool ShouldSerializeWeightVariable()
        {
            // Same rule as the selection condition: a weight variable is never part of saved node
            // defaults.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings);
        }

        /// <summary>
        /// accessor to the weight variable
        /// for internal usage purposes
        /// no xml serialization
        /// </summary>
        [XmlIgnore]
        public virtual Weight Weight
        {
            get
            {
                // Lazily creates an empty weight, so reading Weight sets WeightVariable and raises
                // a property change.
                if (WeightVariable == null)
                {
                    WeightVariable = new Weight();
                }
                return WeightVariable;
            }
            set
            {
                WeightVariable = value;
            }
        }

        #endregion

        /// <summary>
        /// Used by the ViewModel to determine whether to turn
        /// the case condition button green or now
        /// not xml serializable
        /// </summary>
        [XmlIgnore]
        public bool IsCaseSelectionConditionOn
        {
            get
            {
                if (ModelInterface != null)
                {
                    bool isConditionSetInDM;
                    // The model's own condition comes first; the local copy is used only when
                    // there is no model or it returns null.
                    SelectionCondition tempSelectionCondition = ModelInterface.SelectionConditionForNode(null, new ViewModelEventArgs(this), out isConditionSetInDM);
                    if (tempSelectionCondition != null) 
                        return tempSelectionCondition.Enabled;
                }
                return (SelectionConditions != null) && SelectionConditions.Enabled;
            }
        }

        /// <summary>
        /// Function to check the case weight selection
        /// not visible on the UI hence not needed for xml serialization   
        /// </summary>
        [XmlIgnore]
        public bool IsWeightOn
        {
            get
            {
                if (ModelInterface != null)
                {
                    // Same order as the case selection: the model's weight wins over the local
                    // WeightVariable.
                    Weight tempWeight = ModelInterface.WeightForNode(null, new ViewModelEventArgs(this));
                    if (tempWeight != null)
                        return tempWeight.Enabled;
                }
                return (WeightVariable != null && WeightVariable.Enabled);
            }
        }

        /// <summary>
        /// Dialog title taken from the node name, or a default title
        /// </summary>
        public string DialogTitle
        {
            get
            {
                Object objTitle = null;
                if (ModelInterface != null)
                {
                    objTitle = ModelInterface.GetInformation(ModelInformationType.NodeName, null);
                }

                if (objTitle == null)
                {
                    objTitle = Support.Resource.ID_DEFAULT_NODETITLE;
                }
                // A node name that is not a string gives a null title here instead of the default.
                return objTitle as string;
            }
        }

        /// <summary>
        /// Spec for additional information downstream
        /// for the downstream views
        /// Also wrapper around the global one
        /// </summary>
        protected DownstreamDocumentSpecification m_DownstreamDocumentSpecification;

        [XmlIgnore]
        public virtual DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get { return m_DownstreamDocumentSpecification; }
            set
            {
                m_DownstreamDocumentSpecification = value;
                OnPropertyChanged("OutputDocumentForDownstreamView");
            }
        }

        /// <summary>
        /// Property to be implemented for defining a text which is appended as a parameter to the output document
        /// used downstream of the node as an item name
        /// Used if the Node creates more than one output documents
        /// </summary>
        [XmlIgnore]
        public virtual OutputItem OutputDocumentForDownStream
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Property to be implemented for defining a text which is appended as a parameter to the output document
        /// used downstream of the node as an item name
        /// Used if the Node creates more than one output documents
        /// </summary>
        [XmlIgnore]
        public virtual OutputItem OutputVariableForDownStream
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Home object
        /// </summary>
        Home m_HomePage;
        /// <summary>
        /// Home object is a property wrapper for every node
        /// as it's used for individual macro creation for SVB
        /// You can't just create it once here as the Node object is just a copy
        /// and Serializable doesn't handle a non-Xmlignored getter-only reference
        /// </summary>
        public Home Home
        {
            get
            {
                if (m_HomePage == null)
                {
                    m_HomePage = new Home();
                }

                // Model and flag are copied on every read, so the Home object follows the current
                // model and serialization state even after a copy or load replaced it.
                m_HomePage.Model = ModelInterface;
                m_HomePage.XMLSerializationFlag = this.XMLSerializationFlag;
                return m_HomePage;
            }
            set
            {
                m_HomePage = value;
                // A null value throws here, because Model is set on it without a check.
                m_HomePage.Model = ModelInterface;
                m_HomePage.XMLSerializationFlag = this.XMLSerializationFlag;
            }
        }

        /// <summary>
        /// Dont produce for defaults and not for no macro related homepage
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeHome()
        {
            // Outside macro recording Home is always written; while recording, only when Home
            // itself reports that it has something to write.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || Home.ShouldSerializeThisObject();
        }

        /// <summary>
        /// Wrapper around HomeView
        /// not visible for serialization
        /// </summary>
        [XmlIgnore]
        public virtual HomeView HomeView
        {
            get { return new HomeView(this); }
        }

        bool m_bIsDesigningPropertyGridMode;
        [XmlIgnore]
        public bool IsDesigningPropertyGridMode
        {
            get { return m_bIsDesigningPropertyGridMode ; }
        }


        /// <summary>
        /// command to fire the create macro button
        /// </summary>
        [XmlIgnore]
        public RelayCommand CreateMacroButtonClickCommand { get;  private set; }

        /// <summary>
        /// command to enable the Set as default button
        /// </summary>
        [XmlIgnore]
        public RelayCommand SetAsDefaultButtonClickedCommand { get; private set; }
        /// <summary>
        /// command to fire the SVB interface button clicked for OK and CLOSE
        /// </summary>
        [XmlIgnore]
        public RelayCommand OKButtonClickedCommand { get;  private set; }

        /// <summary>
        /// command to enable get as default
        /// </summary>
        [XmlIgnore]
        public RelayCommand GetDefaultButtonClickedCommand { get;  private set; }
        /// <summary>
        /// command to enable the case conditions button
        /// </summary>
        [XmlIgnore]
        public RelayCommand CaseSelectionButtonClickedCommand { get; private set; }
        /// <summary>
        /// command to enable the weight button
        /// </summary>
        [XmlIgnore]
        public RelayCommand CaseWeightButtonClickedCommand { get; private set; }

        #region Exposed Authorial Methods

        /// <summary>
        /// Sets the XML serialization flag for sub objects
        /// </summary>
        /// <param name="flag">Flag to apply to subobjects</param>
        protected virtual void SetSubObjectsSerializationFlag(int flag)
        {
            // Sub objects keep their own flag, so it is pushed down each time it changes;
            // otherwise their ShouldSerialize checks would see a stale state.
            if (SelectionConditions != null)
            {
                SelectionConditions.XMLSerializationFlag = flag;
            }

            if (WeightVariable != null)
            {
                WeightVariable.XMLSerializationFlag = flag;
            }

            if (this.Home != null)
            {
                this.Home.XMLSerializationFlag = flag;
            }
        }

        /// <summary>
        /// The copying flag is set only around the copy and pushed to sub objects both before and
        /// after, so the object is left with its earlier flags. An exception inside
        /// CreateCopyViewModel leaves the flag set.
        /// </summary>
        public object CreateCopy()
        {
            AddSerializationFlag (XMLSerializationIdentifiers.xmlCopying);
            SetSubObjectsSerializationFlag(this.XMLSerializationFlag);
            object retVal = CreateCopyViewModel();
            RemoveSerializationFlag(XMLSerializationIdentifiers.xmlCopying);
            SetSubObjectsSerializationFlag(this.XMLSerializationFlag);
            return retVal;
        }

        /// <summary>
        /// Same bracketing as CreateCopy, using the saving flag.
        /// </summary>
        public string SaveXML()
        {
            AddSerializationFlag(XMLSerializationIdentifiers.xmlSaving);
            SetSubObjectsSerializationFlag(this.XMLSerializationFlag);
            string retVal = SaveXMLViewModel();
            RemoveSerializationFlag(XMLSerializationIdentifiers.xmlSaving);
            SetSubObjectsSerializationFlag(this.XMLSerializationFlag);
            return retVal;
        }

        protected virtual void LoadThisObject(object obj)
        {
            // Takes references, not copies: after loading, this object and obj share the weight,
            // selection and Home instances. A null or unrelated obj throws a
            // NullReferenceException.
            WeightVariable = (obj as ViewModelMainBase).WeightVariable;
            SelectionConditions = (obj as ViewModelMainBase).SelectionConditions;
            this.Home = (obj as ViewModelMainBase).Home;
            this.Version = (obj as ViewModelMainBase).Version;
            this.m_subVersion = (obj as ViewModelMainBase).m_subVersion; //protected property in ViewModelBase.
            this.LoadedFromXml = (obj as ViewModelMainBase).LoadedFromXml;
        }

        public void LoadXML(string xml, Type typeofobject)
        {
            // LoadedFromXml is set on the new instance before loading, so LoadThisObject carries
            // it over to this object.
            object copy = Serialization.DeserializeObject(xml, typeofobject);
            if (copy is ViewModelMainBase)
            {
                (copy as ViewModelMainBase).LoadedFromXml = true;
            }

            if (copy != null)
            {
                LoadThisObject(copy);
            }
            else
            {
                // A null result from deserialization is turned into an exception instead of
                // leaving the current settings in place silently.
                throw new Exception("Failed to create instance of the object.");
            }
        }

        public virtual void LoadDefaultForNode(string xml)
        {

        }

        public virtual string SaveDefaultForNode()
        {
            return null;
        }

        public virtual string SaveDefaultForNode1()
        {
            // Works on a copy flagged for defaults, so the selection and weight ShouldSerialize
            // checks drop them, while this object's flags stay as they are.
            object copy = ObjectCopyFor(XMLSerializationIdentifiers.xmlDefaultSettings);
            if (copy != null && copy is ViewModelMainBase)
            {
                return (copy as ViewModelMainBase).SaveDefaultForNode();
            }
            return null;
        }

        
        internal virtual Object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The copy gets a single flag and the live model and parameters, because those are
            // XmlIgnored and are lost by the copy.
            object copy = CreateCopy();
            if (copy is ViewModelMainBase)
            {
                (copy as ViewModelMainBase).SetXMLSerializationFlag(flag);
                (copy as ViewModelMainBase).ParametersObject = this.ParametersObject;
                (copy as ViewModelMainBase).ModelInterface = this.ModelInterface;

                // Sub objects receive the copy's flag directly, since SetXMLSerializationFlag on
                // the copy does not reach them.
                if ((copy as ViewModelMainBase).SelectionConditions != null)
                {
                    (copy as ViewModelMainBase).SelectionConditions.XMLSerializationFlag = (copy as ViewModelMainBase).XMLSerializationFlag;
                }

                if ((copy as ViewModelMainBase).WeightVariable != null)
                {
                    (copy as ViewModelMainBase).WeightVariable.XMLSerializationFlag = (copy as ViewModelMainBase).XMLSerializationFlag;
                }

                if ((copy as ViewModelMainBase).Home != null)
                {
                    (copy as ViewModelMainBase).Home.XMLSerializationFlag = (copy as ViewModelMainBase).XMLSerializationFlag;
                }

            }
            return copy;
        }

        public virtual string CreateMacro()
        {
            // Macro text is made from a copy flagged for macro recording, so version and parts of
            // Home are left out of the XML passed to the stylesheet.
            object copy = ObjectCopyFor(XMLSerializationIdentifiers.xmlrecordMacro);
            if (copy is ViewModelMainBase)
            {

                string xmlText = (copy as ViewModelMainBase).SaveXML();
                string xslr = null;

                StringBuilder text = new StringBuilder();
                // The stylesheet is an embedded resource; a changed name or namespace makes the
                // stream null and StreamReader throws.
                using (var resource = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("AlreRen.DataMinerNodes.ViewModel.Resource.SVBMacro.xslt"))
                {
                    using (var sr = new StreamReader(resource))
                    {
                        xslr = sr.ReadToEnd();
                    }
                }
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xslr));
                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                xdoc.LoadXml(xmlText.ToString());
                xslr = null;
                xmlText = null;
                System.Xml.Xsl.XslCompiledTransform xslTransform = new System.Xml.Xsl.XslCompiledTransform();
                {
                    xslTransform.Load(reader);
                    using (System.IO.StringWriter stringWriter = new System.IO.StringWriter())
                    {
                        try
                        {
                            xslTransform.Transform(xdoc, null, stringWriter);
                            text.Append(stringWriter.ToString());
                            // remove the first line;
                            int cr1 = text.ToString().IndexOf("\r");
                            int cr2 = text.ToString().IndexOf("\n");
                            // When there is no CR, cr1 is -1 and cr2 is 0 for an LF at the start,
                            // so the test is true and Remove(0, -1) throws. That error ends up as
                            // the returned text.
                            if (cr2 == cr1 + 1)
                            {
                                text.Remove(0, cr1);
                            }
                            else
                            {
                                text.Remove(0, cr2);
                            }
                            // Empty entries are removed, so blank lines never reach the macro.
                            string[] allLines = text.ToString().Split(new string[] { "\r\n", "\n\r" }, StringSplitOptions.RemoveEmptyEntries);
                            text = new StringBuilder();
                            foreach (string lineOfText in allLines)
                            {
                                string lastPart = lineOfText;
                                // Long lines are cut into 1000-character parts joined with a
                                // quote, a line continuation and a reopened quote. For example, a
                                // 2500-character line gives parts of 1000, 1000 and 500
                                // characters. This assumes the cut falls inside a string literal.
                                while (lastPart.Length > 1000)
                                {
                                    string firstPart = lastPart.Substring(0, 1000);
                                    lastPart = lastPart.Substring(1000);
                                    text.Append(firstPart + "\" + _\r\n\t\"");
                                }
                                text.Append(lastPart + "\r\n");
                            }
                        }
                        catch (Exception e)
                        {
                            // On failure the exception message is returned in place of the macro
                            // text, so callers cannot tell the two apart by the return value.
                            text = new StringBuilder(e.Message);
                        }
                    }
                }
                return text.ToString();
            }
            return null;
        }

        /// <summary>
        /// Dealing with the model wiring and existing properties
        /// </summary>
        /// <param name="model">Model</param>
        /// <param name="tempParameters">Parameters</param>
        private void Initialize(IModel model, object tempParameters)
        {
            ModelInterface = model;
            ParametersObject = tempParameters;         
        }

       


        /// <summary>
        /// This function gets the variables list for a variable which uses generic mechanisms for selection and sets
        /// the value to the Variables list property
        /// </summary>
        /// <returns>Variables list</returns>
        protected string[] VariablesListFunc(string propertyname)
        {
            // Reads the specifications property by reflection, with "Specifications" as the
            // default name. A missing property throws a NullReferenceException here.
            object parametersObject = this.GetType().GetProperty(string.IsNullOrEmpty(SpecificationsObjectName) ? "Specifications" : SpecificationsObjectName).GetValue(this, null); ;
            Type parametersType = parametersObject.GetType();
            PropertyInfo property = parametersType.GetProperty(propertyname);
            if (property != null)
            {
                return (String[])property.GetValue(parametersObject, null);
            }
            // Falls back to "VariableList" when the named property does not exist on the
            // specifications object.
            property = parametersType.GetProperty(@"VariableList");
            if (property != null)
            {
                return (String[])property.GetValue(parametersObject, null);
            }
            return null;
        }

        /// <summary>
        /// Stubbed for overloads
        /// </summary>
        /// <returns></returns>
        public virtual string[] getVariablesList()
        {
            return VariablesListFunc(@"VariablesList");
        }

        /// <summary>
        /// Wire command to each button on the View
        /// </summary>
        /// <param name="model">Model Interface</param>
        public virtual void WireCommands(IModel model)
        {
           // The model must be in place before the commands, since each handler checks
           // ModelInterface.
           SetIModel(model);

            // Make Default
            SetAsDefaultButtonClickedCommand = new RelayCommand(SetAsDefaultButtonClicked);
            OKButtonClickedCommand = new RelayCommand(OKButtonClicked);
            GetDefaultButtonClickedCommand = new RelayCommand(GetDefaultButtonClicked);
            CaseSelectionButtonClickedCommand = new RelayCommand(CaseSelection);
            CaseWeightButtonClickedCommand = new RelayCommand(WeightSelection);
            CreateMacroButtonClickCommand = new RelayCommand(CreateMacroButtonClicked);
            ByGroupButtonClickedCommand = new RelayCommand(ByGroupSelection);
        }

        /// <summary>
        /// MaKe the IModel available to the viewmodel.
        /// This is also called after the Node is actually instantiated
        /// </summary>
        /// <param name="model"></param>
        public virtual void SetIModel(IModel model)
        {

            // The view model itself is passed as the parameters object.
            Initialize(model, this);
        }

        private void SetAsDefaultButtonClicked(Object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.event_SetAsDefaultButtonClicked(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Implement to also do anything else before closing because of an OK button clicked event
        /// </summary>
        /// <param name="val"></param>
        protected virtual void OnOK(object val)
        {
        }

        /// <summary>
        /// Based on the mechanism of moimicing UBM's FE behaviour for OK
        /// </summary>
        /// <param name="val">command parameter</param>
        public virtual void OKButtonClicked(Object val)
        {
            // The result of Validate is ignored, so OK always goes on to Modified and OnOK.
            Validate();
            Modified();
            OnOK(val);
        }

        private void GetDefaultButtonClicked(Object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.event_GetDefaultButtonClicked(val, new ViewModelEventArgs(this));
            }
        }

        private void CaseSelection(Object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.event_CaseSelectionConditionButton(val, new ViewModelEventArgs(this));
            }
            // Raised even without a model, so the button color is read again after the dialog
            // closes.
            OnPropertyChanged("IsCaseSelectionConditionOn");

        }

        private void WeightSelection(Object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.event_CaseWeightButton(val, new ViewModelEventArgs(this));
            }
            OnPropertyChanged("IsWeightOn");
        }

        private void CreateMacroButtonClicked(Object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.event_CreateMacroButtonClick(val, new ViewModelEventArgs(this));
            }
        }

        #endregion

        #region ProtectedMethods

        /// <summary>
        /// Used by the home page to set a flag to update Modified.
        /// should be implemented by each node if there are any special parameters
        /// </summary>
        internal virtual void Modified()
        {
            if (this.Home != null)
                this.Home.Modified();
        }


        /// <summary>
        /// Update the on the WSP Editor. Sometimes, this doesn't happen as the mechanism
        /// itself is hooked up to the OK button
        /// Hence, exposing it for eigenvector nodes for example
        /// </summary>
        internal void UpdateWeightAndSelectionConditionButtons()
        {
           OnPropertyChanged("IsCaseSelectionConditionOn");
           OnPropertyChanged("IsWeightOn");
        }

        #endregion

        /// <summary>
        /// command to enable by group conditions
        /// </summary>
        [XmlIgnore]
        public RelayCommand ByGroupButtonClickedCommand { get; private set; }

        /// <summary>
        /// Used by the ViewModel to determine whether to turn
        /// the by group button green or now
        /// not xml serializable
        /// </summary>
        [XmlIgnore]
        public virtual bool IsByGroupOn
        {
            get
            {
                return (ModelInterface != null && ModelInterface.IsByGroupForNodeOn(null, new ViewModelEventArgs(this)));
            }
        }


        /// <summary>
        /// Handles the by group button
        /// </summary>
        public  void ByGroupSelection(Object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.event_ByGroupButton(val, new ViewModelEventArgs(this));
            }
            OnPropertyChanged("IsByGroupOn");
        }


        /// <summary>
        /// Function to check if this node supports By Groups
        /// </summary>
        public virtual bool NodeSupportByGroup()
        {
            return (ModelInterface != null && ModelInterface.NodeSupportByGroup(null, new ViewModelEventArgs(this)));
        }
    }

    /// <summary>
    /// Nearly all nodes will be derived from this class
    /// </summary>
    [ComVisible(false)]
    public abstract class DataMiningViewModelMainBase : ViewModelMainBase
    {
        /// <summary>
        /// Kept as object so that OutputDocumentTypeString can store the result of Enum.Parse
        /// directly. The getter casts it back to the enum.
        /// </summary>
        protected object m_OutputDocumentForDownStream = DataMiningOutputDocumentTypes.scNone;

        /// <summary>
        /// All nodes need to implement the specifications mechanism
        /// </summary>
        [XmlIgnore]
        public abstract Specifications QuickSpecifications { get; }

        [XmlIgnore]
        public virtual bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                return ((OutputDocumentType != DataMiningOutputDocumentTypes.scNone));
            }
        }

        // load this object
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Throws when obj is not a DataMiningViewModelMainBase.
            this.OutputDocumentType = (obj as DataMiningViewModelMainBase).OutputDocumentType;
        }

        /// <summary>
        /// Needs to be overwriiten for anything other than quick specs
        /// That's what happens with the tree nodes, which would just overwrite this
        /// It just returns sometihng other than casting QuickSpecifications to a TreeSpecifications
        /// </summary>
        [XmlIgnore]
        public virtual TreeSpecifications ClassificaitonSpecifications
        {
            get { return (TreeSpecifications)QuickSpecifications; }
        }

        /// <summary>
        /// need to be overwritten for anything that provides results  
        /// NodeBaseClass nodes dont do that
        /// </summary>
        [XmlIgnore]
        public virtual Results BaseResults
        {
            get { return null; }
        }

        #region XMLVariables
        /// <summary>
        /// Output document identifier
        /// </summary>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                return DataMiningAnalysisDownStreamDocumentView.getItemObject(this.OutputDocumentType);
            }
            set
            {
                // Throws if the value is not a DataMiningOutputItem.
                this.OutputDocumentType = ((value as DataMiningOutputItem).Value);
            }
        }

        /// <summary>
        /// This is used for serialization between widgets to determine the type of the downstream document
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (base.OutputDocumentForDownstreamView == null)
                {
                    base.OutputDocumentForDownstreamView = new DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this);
                }
                return base.OutputDocumentForDownstreamView;
            }
        }


        /// <summary>
        /// need a string for serialization
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public virtual string OutputDocumentTypeString
        {
            get { return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream); }
            // Enum.Parse is case sensitive here; an unknown name or null throws during
            // deserialization.
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value); }
        }

        public virtual bool ShouldSerializeOutputDocumentTypeString()
        {
            return true;
        }
        

        [XmlIgnore]
        public virtual DataMiningOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        #endregion

        

        protected override void SetSubObjectsSerializationFlag(int flag)
        {
            base.SetSubObjectsSerializationFlag(flag);
            if (QuickSpecifications != null)
            {
                QuickSpecifications.XMLSerializationFlag = flag;
            }

            if (OutputDocumentForDownstreamView != null)
            {
                OutputDocumentForDownstreamView.XMLSerializationFlag = flag;
            }
        }


        

        internal override Object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object copy = base.ObjectCopyFor(flag);
            if (copy is DataMiningViewModelMainBase)
            {
                if ((copy as DataMiningViewModelMainBase).QuickSpecifications != null)
                {
                    (copy as DataMiningViewModelMainBase).QuickSpecifications.SetXMLSerializationFlag(flag);
                    // The parameters object is XmlIgnored, so it is carried over from this
                    // instance; it is left unchanged when this instance has none.
                    if (this.QuickSpecifications != null && this.QuickSpecifications.ParametersObject != null)
                    {
                        (copy as DataMiningViewModelMainBase).QuickSpecifications.ParametersObject = this.QuickSpecifications.ParametersObject;
                    }

                    if ((copy as DataMiningViewModelMainBase).QuickSpecifications.TestSample != null)
                    {
                        (copy as DataMiningViewModelMainBase).QuickSpecifications.TestSample.SetXMLSerializationFlag(flag);
                    }
                }

                if ((copy as DataMiningViewModelMainBase).BaseResults != null)
                {
                    (copy as DataMiningViewModelMainBase).BaseResults.SetXMLSerializationFlag(flag);
                    if (this.BaseResults != null)
                    {
                        (copy as DataMiningViewModelMainBase).BaseResults.ParametersObject = this.BaseResults.ParametersObject;
                    }
                }
            }
            return copy;
        }

        public override bool Validate()
        {
            bool result = base.Validate();
            // The base always returns true, so the result depends on the specifications alone.
            if (result && QuickSpecifications != null)
            {
                result = QuickSpecifications.Validate();
            }
            return result;
        }

        /// <summary>
        /// Say to the specs to just dump the variables list
        /// </summary>
        /// <param name="val"></param>
        protected override void OnOK(object val)
        {
            base.OnOK(val);
            if (QuickSpecifications != null)
            {
                // Runs after base.OnOK, so the variables are saved only once the Home has been
                // marked modified.
                QuickSpecifications.SaveVariablesForSerializationAndUseWithMacro();
            }
        }


    }

    /// <summary>
    /// Basic stats nodes will be derived from this class
    /// </summary>
    [ComVisible(true)]
    public abstract class BasicStatisticsViewModelMainBase : ViewModelMainBase
    {
        /// <summary>
        /// Same scheme as in DataMiningViewModelMainBase: the enum is boxed as object so the string
        /// property can parse into it.
        /// </summary>
        protected object m_OutputDocumentForDownStream = DataMiningOutputDocumentTypes.scNone;

        /// <summary>
        /// property containing the output data stored in the first variable since Basicstats document
        /// distributed for downstram node does not contain all the information in the results,
        /// thus this property is introduced to store variables in the same order of insertion to output document.
        /// </summary>
        protected string m_OutputVariableForDownStream = null;


        /// <summary>
        /// All nodes need to implement the specifications mechanism
        /// </summary>
        [XmlIgnore]
        public abstract BasSpecifications BasicStatsSpecifications { get; }

        [XmlIgnore]
        public virtual bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                return ((OutputDocumentType != DataMiningOutputDocumentTypes.scNone));
            }
        }

        // load this object
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            if (obj is BasicStatisticsViewModelMainBase)
            {
                this.OutputDocumentType = (obj as BasicStatisticsViewModelMainBase).OutputDocumentType;
                this.OutputVariable = (obj as BasicStatisticsViewModelMainBase).OutputVariable;
            }
            else
            {
                // The fallback assumes obj is a DataMiningViewModelMainBase. The base
                // OutputVariableForDownStream returns null unless overridden, so .Name throws in
                // that case.
                this.OutputDocumentType = (obj as DataMiningViewModelMainBase).OutputDocumentType;
                this.OutputVariable = (obj as DataMiningViewModelMainBase).OutputVariableForDownStream.Name;
            }
        }

        #region XMLVariables
        /// <summary>
        /// Output document identifier
        /// </summary>
        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                return DataMiningAnalysisDownStreamDocumentView.getItemObject(this.OutputDocumentType);
            }
            set
            {
                this.OutputDocumentType = ((value as DataMiningOutputItem).Value);
            }
        }

        /// <summary>
        /// This is used for serialization between widgets to determine the type of the downstream document
        /// </summary>
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                if (base.OutputDocumentForDownstreamView == null)
                {
                    base.OutputDocumentForDownstreamView = new DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this);
                }
                return base.OutputDocumentForDownstreamView;
            }
        }


        /// <summary>
        /// need a string for serialization
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public virtual string OutputDocumentTypeString
        {
            get { return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value); }
        }

        public virtual bool ShouldSerializeOutputDocumentTypeString()
        {
            return true;
        }


        [XmlIgnore]
        public virtual DataMiningOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        /// <summary>
        /// need a string for serialization
        /// </summary>
        [XmlElement("OutputVariable")]
        public virtual string OutputVariableString
        {
            get { return m_OutputVariableForDownStream; }
            set { m_OutputVariableForDownStream = value; }
        }

        public virtual bool ShouldSerializeOutputVariableString()
        {
            return true;
        }



        /// <summary>
        /// Make output variable available to the code behind
        /// </summary>
        [XmlIgnore]
        public virtual String OutputVariable
        {
            get
            {
                return m_OutputVariableForDownStream;
            }
            set
            {
                m_OutputVariableForDownStream = value;
            }
        }


        #endregion


        internal override Object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object copy = base.ObjectCopyFor(flag);
            if (copy is BasicStatisticsViewModelMainBase)
            {
                if ((copy as BasicStatisticsViewModelMainBase).BasicStatsSpecifications != null)
                {
                    (copy as BasicStatisticsViewModelMainBase).BasicStatsSpecifications.SetXMLSerializationFlag(flag);
                    if (this.BasicStatsSpecifications != null && this.BasicStatsSpecifications.ParametersObject != null)
                    {
                        (copy as BasicStatisticsViewModelMainBase).BasicStatsSpecifications.ParametersObject = this.BasicStatsSpecifications.ParametersObject;
                    }
                }
            }
            return copy;
        }

        /// <summary>
        /// Say to the specs to just dump the variables list
        /// </summary>
        /// <param name="val"></param>
        protected override void OnOK(object val)
        {
            base.OnOK(val);
            if (BasicStatsSpecifications != null)
            {
                BasicStatsSpecifications.SaveVariablesForSerializationAndUseWithMacro();
            }
        }

    }

    /// <summary>
    /// Graphs are derived from this class
    /// </summary>
    [ComVisible(true)]
    public abstract class GraphsViewModelMainBase : DataMiningViewModelMainBase
    {
        public override bool ShouldSerializeOutputDocumentTypeString()
        {
            // Graph nodes never write OutputDocumentType to XML, so a loaded graph keeps the
            // scNone default.
            return false;
        }
    }

}
