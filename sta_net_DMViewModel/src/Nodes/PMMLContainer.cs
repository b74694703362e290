/*
 * View model for a node that holds one PMML model, which is typed in, read from a file, or fetched
 * from an enterprise location through the model interface. All state lives in one
 * PmmlContainerStructure, whose Flag says which source is current. The FilePath, EnterprisePath
 * and PMML setters switch the source, load the text and raise change notifications, including
 * RefreshDetailsPage for the derived details. While the xmlrecordMacro flag is set, the same
 * properties behave differently: paths and names come back quoted, PMML may come back as a macro
 * string, and the ShouldSerialize methods write only the members of the current source. Commands
 * forward to the model interface when it implements IPMMLModel.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Xml;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using System.IO;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[Guid("c9e2a0fb-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class PMMLContainer : DataMiningViewModelMainBase, IPMMLContainer, IModelDataDetails
	{
        /// <summary>
        /// Last error message shown by the PMML getter, kept so the same message is not shown again
        /// on every read.
        /// </summary>
        [XmlIgnore]
        public string m_LastError;
        private string m_sNodeName;
        public override bool ShouldSerializeOutputDocumentTypeString()
        {
            return false;
        }
        /// <summary>
        /// The one structure behind nearly every property; replacing it, as loading does, swaps the
        /// whole state at once.
        /// </summary>
        PmmlContainerStructure m_PmmlNodeObject = new PmmlContainerStructure();
        public PmmlContainerStructure PmmlNodeObject
        {
            get { return m_PmmlNodeObject; }
            set
            {
                m_PmmlNodeObject = value;
                OnPropertyChanged("PmmlNodeObject");
            }
        }
        /// <summary>
        /// Outside macro recording the whole structure is written; while recording, the per-source
        /// members below are written instead.
        /// </summary>
        public bool ShouldSerializePmmlNodeObject()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return null; }
        }

		public string PMML
		{
			get
			{
				// While a macro is being recorded, a parsed document is returned in the parser's
				// macro form rather than as raw PMML.
				if (this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.m_Pmml.Pmml != null)
				{ 
					return PmmlNodeObject.m_Pmml.MacroString();
				}

								
				// A linked file or enterprise source is fetched again from the model on each read,
				// so the node follows the current source rather than a stored copy; inline PMML
				// skips this branch and returns the stored text.
				if (SaveOption == PMMLContainerSaveOptions.Link &&   //Force loading from source
										ModelInterface != null &&
										ModelInterface is IPMMLModel &&
										PmmlNodeObject.Flag != PMMLContainerFlag.PMML)
				{
					string ErrorMessage = null;
					string PMML = (ModelInterface as IPMMLModel).GetPMML(new ViewModelEventArgs(this), out ErrorMessage,false);
					if (ErrorMessage != null)
					{
						// An error seen for the first time is stored and shown in a message box;
						// the fetched text is still returned either way.
						if (ErrorMessage != m_LastError)
						{
							m_LastError = ErrorMessage;
							MessageBox.Show(m_LastError, "Error");
						}
					}
					return PMML;
				}
				return PmmlNodeObject.m_Pmml.Pmml;
			}
			set
			{
				PmmlNodeObject.m_Pmml.Pmml = value;
                OnPropertyChanged("PMML");
				OnPropertyChanged("IsSaveOptionEnabled");
				OnPropertyChanged("EnableDeployToSBDA");
                // A new document makes any earlier 4.2 text stale, so it is cleared, which also
                // raises ShowPMML4_2Text.
                PMML4_2 = null;
				RefreshDetailsPage();
			}
        }
        /// <summary>
        /// Inline text is written only while recording a macro and only when the source is PMML;
        /// file and enterprise sources write their paths instead.
        /// </summary>
        public bool ShouldSerializePMML()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.Flag == PMMLContainerFlag.PMML;
        }

        public string PMML4_2
        {
            get
            {
                return PmmlNodeObject.m_Pmml.Pmml4_2;
            }
            set
            {
                PmmlNodeObject.m_Pmml.Pmml4_2 = value;
                OnPropertyChanged("PMML4_2");
                OnPropertyChanged("ShowPMML4_2Text");
            }
        }

        public bool ShouldSerializePMML4_2()
        {
            return false;
        }

        [XmlIgnore]
        public string LatestPMMLVersion
        {
            get
            {
                // Non-null 4.2 text wins outright. Otherwise the version attribute on the stored
                // document's root is used, so version="4.1" gives "4.1", and a missing attribute
                // or document gives null.
                if (PmmlNodeObject.m_Pmml.Pmml4_2 != null) return "4.2"; // this is a 4.2 pmml
                string version = null;

                if (PmmlNodeObject.m_Pmml.Pmml != null)
                {
                    XmlDocument pmmlDoc = new XmlDocument();
                    pmmlDoc.LoadXml(PmmlNodeObject.m_Pmml.Pmml);
                    XmlElement root = pmmlDoc.DocumentElement;
                    if (root.HasAttribute("version"))
                        version = root.GetAttribute("version");
                }
                return version;
            }
        }

        [XmlIgnore]
        public bool IsPMML4_2
        {
            get
            {
                // True when 4.2 text is present or when the stored document itself declares
                // version 4.2.
                return LatestPMMLVersion == "4.2";
            }
        }


        public bool EnableDeployToSBDA
        { 
			get
			{
					// This is a plain text search, not an XML parse: it is true only when the
					// stored PMML holds both the opening and closing tag of one of five tree-style
					// model elements.
					if (this.PmmlNodeObject.m_Pmml.Pmml != null  &&
						((this.PmmlNodeObject.m_Pmml.Pmml.Contains("<TreeModel") && this.PmmlNodeObject.m_Pmml.Pmml.Contains("</TreeModel>")) ||
						  (this.PmmlNodeObject.m_Pmml.Pmml.Contains("<CHAIDModel") && this.PmmlNodeObject.m_Pmml.Pmml.Contains("</CHAIDModel>")) ||
						  (this.PmmlNodeObject.m_Pmml.Pmml.Contains("<ExhaustiveCHAIDModel") && this.PmmlNodeObject.m_Pmml.Pmml.Contains("</ExhaustiveCHAIDModel>")) ||
						  (this.PmmlNodeObject.m_Pmml.Pmml.Contains("<BoostTreeModel") && this.PmmlNodeObject.m_Pmml.Pmml.Contains("</BoostTreeModel>")) ||
						  (this.PmmlNodeObject.m_Pmml.Pmml.Contains("<RandomForestModel") && this.PmmlNodeObject.m_Pmml.Pmml.Contains("</RandomForestModel>"))))
					{
						return true;
					}
					return false;
			}
		}
		 public bool ShouldSerializeEnableDeployToSBDA()
        {
            return false;
        }
		public PMMLContainerSaveOptions SaveOption
		{
			get {  return PmmlNodeObject.SaveOption; }
			set {  PmmlNodeObject.SaveOption = value; }
		}
		public bool ShouldSerializeSaveOption()
        {
            // The save option is written only for file and enterprise sources and only while
            // recording.
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.Flag != PMMLContainerFlag.PMML;
        }

		[XmlIgnore]
public string NodeName
{
get{return m_sNodeName;}set{m_sNodeName = value;}
}
		public string Name
		{
			get
			{
				if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					if (PmmlNodeObject.m_Name == null || PmmlNodeObject.m_Name.Trim().Length <= 0)
					{
						if (PmmlNodeObject.Flag == PMMLContainerFlag.File && PmmlNodeObject.m_FilePath != null &&
							 PmmlNodeObject.m_FilePath.Trim().Length > 0)
						{
							string name = System.IO.Path.GetFileName(this.FilePath);
							if (string.IsNullOrEmpty(name))
								name = PmmlNodeObject.m_FilePath;
							return name;
						}
						else if (PmmlNodeObject.Flag == PMMLContainerFlag.Enterprise && PmmlNodeObject.m_EnterprisePath != null &&
							 PmmlNodeObject.m_EnterprisePath.Trim().Length > 0)
						{
							return PmmlNodeObject.m_EnterprisePath;
						}
					}
				}
				if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return PmmlNodeObject.m_Name;
				}
				// While recording, the name is returned wrapped in double quotes.
				return String.Format("\"{0}\"", PmmlNodeObject.m_Name);
			}
			set
			{
				PmmlNodeObject.m_Name = value;
				OnPropertyChanged("Name");
			}
		}
        public bool ShouldSerializeName()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.m_Name != null;
        }
		[XmlIgnore]
		public string DependentVariableNames
		{
			get
			{
				return PmmlNodeObject.m_Pmml.DependentVariableNames;
			}
			set
			{
				OnPropertyChanged("DependentVariableNames");
			}
		}
		[XmlIgnore]
		public string DisplayPath
		{
			get
			{
				// Any source other than File, including inline PMML, shows the enterprise path.
				if (PmmlNodeObject.Flag == PMMLContainerFlag.File)
				{
					return this.FilePath;
				}
				else
				{
					return this.EnterprisePath;
				}

			}
		}
		[XmlIgnore]
		public string PMMLNodeName
		{
			get
			{
				return PmmlNodeObject.m_Pmml.PMMLNodeName;
			}
		}
		[XmlIgnore]
		public string LoadPMMLButtonName
		{
			get
			{
				return string.Format("{0} {1}", Resource.ID_PMML_MODEL_PMML_BUTTON_LOAD, PMMLNodeName);
			}
		}
		[XmlIgnore]
		public bool ShowPMMLText
		{
			get
			{
				return PmmlNodeObject.m_Pmml.ShowPMMLText;
			}
		}
		[XmlIgnore]
		public bool ShowPMML4_2Text
		{
			get
			{
				return PmmlNodeObject.m_Pmml.Pmml4_2 != null;
			}
		}
		public string FilePath
		{
			get
			{
				// While recording, a file source returns its path quoted; outside recording,
				// inline PMML with no path shows the resource's none text instead of an empty
				// value.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.m_FilePath != null &&
					PmmlNodeObject.Flag == PMMLContainerFlag.File)
				{
					return String.Format("\"{0}\"", PmmlNodeObject.m_FilePath);
				}
				else if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.Flag == PMMLContainerFlag.PMML)
				{
					if (PmmlNodeObject.m_FilePath == null || PmmlNodeObject.m_FilePath.Trim().Length <= 0)
					{
						return Resource.RESOURCE_DISPLAY_NONE;
					}
				}
				return PmmlNodeObject.m_FilePath;
			}
			set
			{
				PmmlNodeObject.m_FilePath = value;
				// Assigning a path makes the source File before the file is read; a null path
				// leaves File with no path, which the structure's Flag getter then reports as
				// PMML.
				PmmlNodeObject.Flag = PMMLContainerFlag.File;
				if (PmmlNodeObject.m_FilePath != null)
				{
					if (System.IO.File.Exists(PmmlNodeObject.m_FilePath))
					{
						// The first line is read as code page 1252 only to find the XML encoding
						// declaration. The file is then reopened as UTF-8, 1250 or, by default,
						// 1252, and the third argument lets a byte order mark override that
						// choice.
						StreamReader Reader = new StreamReader(PmmlNodeObject.m_FilePath, Encoding.GetEncoding(1252), true);
						string Line = Reader.ReadLine();
						Reader.Close();
						if (Line.IndexOf("encoding=\"UTF-8\"", StringComparison.OrdinalIgnoreCase) >= 0) {
							Reader = new StreamReader(PmmlNodeObject.m_FilePath, Encoding.GetEncoding("UTF-8"), true);
                        }
                        else if (Line.IndexOf("encoding=\"Windows-1250\"", StringComparison.OrdinalIgnoreCase) >= 0) {
                            Reader = new StreamReader(PmmlNodeObject.m_FilePath, Encoding.GetEncoding(1250), true);
                        }
                        else {
                            Reader = new StreamReader(PmmlNodeObject.m_FilePath, Encoding.GetEncoding(1252), true);
                        }
						// Going through the PMML setter stores the text in the parser, clears any
						// 4.2 text and raises the detail notifications.
						PMML = Reader.ReadToEnd();
						Reader.Close();
                        PMML4_2 = null;
                    }
					else
					{
						// A missing file raises a COMException after the path and the File flag
						// have already been stored.
						throw new System.Runtime.InteropServices.COMException(Resource.ID_ERROR_FILEDOESNOTEXIST, AlreRen.STATISTICA.NET.Include.Support.ComExceptionCodes.E_FAIL);
					}
				}
				OnPropertyChanged("PMML");
				OnPropertyChanged("FilePath");
				OnPropertyChanged("DisplayPath");
				OnPropertyChanged("IsSaveOptionEnabled");
				RefreshDetailsPage();
			}
		}
        public bool ShouldSerializeFilePath()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.Flag == PMMLContainerFlag.File;
        }

		/// <summary>
		/// Unlike FilePath, this returns the stored path with no quoting and no none placeholder.
		/// </summary>
		[XmlIgnore]
		public string FilePathActual
		{
			get
			{
				return PmmlNodeObject.m_FilePath;
			}
		}
		public string EnterprisePath
		{
			get
			{
				// Mirrors FilePath: a recorded enterprise source is returned quoted, inline PMML
				// without a path shows the none text, and otherwise the stored path is returned.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.m_EnterprisePath != null &&
					PmmlNodeObject.Flag == PMMLContainerFlag.Enterprise)
				{
					return String.Format("\"{0}\"", PmmlNodeObject.m_EnterprisePath);
				}
				else if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.Flag == PMMLContainerFlag.PMML)
				{
					if (PmmlNodeObject.m_EnterprisePath == null || PmmlNodeObject.m_EnterprisePath.Trim().Length <= 0)
					{
						return Resource.RESOURCE_DISPLAY_NONE;
					}
				}
				return PmmlNodeObject.m_EnterprisePath;
			}
			set
			{
				// Passing null PMML makes UpdateenterprisePath fetch the text from the model.
				UpdateenterprisePath(value,null);
			}

		}
		/// <summary>
		/// Switches the source to Enterprise. For a non-null path, it takes the given PMML or, when
		/// none is given, asks an IPMMLModel for it, and the error message from that fetch is not
		/// examined here. A null path clears the enterprise path but keeps the current PMML.
		/// </summary>
		public void UpdateenterprisePath(string path, string pmml)
		{
			PmmlNodeObject.m_EnterprisePath = path;
			PmmlNodeObject.Flag = PMMLContainerFlag.Enterprise;
			if (PmmlNodeObject.m_EnterprisePath != null)
			{
				if (pmml == null)
				{
					if (ModelInterface != null &&
						ModelInterface is IPMMLModel)
					{
						string ErrorMessage = null;
						PMML = (ModelInterface as IPMMLModel).GetPMML(new ViewModelEventArgs(this), out ErrorMessage, true);
					}
				}
				else
					PMML = pmml;
			}
			OnPropertyChanged("EnterprisePath");
			OnPropertyChanged("PMML");
			OnPropertyChanged("DisplayPath");
			OnPropertyChanged("IsSaveOptionEnabled");
			RefreshDetailsPage();
		}
        public bool ShouldSerializeEnterprisePath()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && PmmlNodeObject.Flag == PMMLContainerFlag.Enterprise;
        }

		[XmlIgnore]
		public string PredictorVariableNames
		{
			get
			{
				return PmmlNodeObject.m_Pmml.PredictorVariableNames;
			}
			set
			{
				OnPropertyChanged("PredictorVariableNames");
			}
		}

		[XmlIgnore]
		public RelayCommand LoadPMMLCommand
		{
			get;
			private set;
		}
		/// <summary>
		/// This command and the three below do nothing when the model interface is missing or does
		/// not implement IPMMLModel.
		/// </summary>
		public void LoadPMML(object val)
		{
			if (ModelInterface != null && ModelInterface is IPMMLModel)
			{
				(ModelInterface as IPMMLModel).LoadPMML(val, new ViewModelEventArgs(this));
			}
		}
		[XmlIgnore]
		public RelayCommand EnterprisePMMLCommand
		{
			get;
			private set;
		}
		public void EnterprisePMML(object val)
		{
			if (ModelInterface != null && ModelInterface is IPMMLModel)
			{
				(ModelInterface as IPMMLModel).EnterprisePMML(val, new ViewModelEventArgs(this));
			}
		}

		[XmlIgnore]
		public bool IsSaveOptionEnabled
		{
			get 
			{
				// Save options apply only to file and enterprise sources, not to inline PMML.
				return (PmmlNodeObject.Flag != PMMLContainerFlag.PMML);
			}
		}

		[XmlIgnore]
		public bool CopyOption
		{
			get { return PmmlNodeObject.SaveOption == PMMLContainerSaveOptions.Copy; }
			set
			{
				// Only true changes the option; false just raises the notifications for both
				// CopyOption and LinkOption.
				if (value)
					PmmlNodeObject.SaveOption = PMMLContainerSaveOptions.Copy;
				OnPropertyChanged("CopyOption");
				OnPropertyChanged("LinkOption");
			}
		}
		[XmlIgnore]
		public bool LinkOption
		{
			get { return PmmlNodeObject.SaveOption == PMMLContainerSaveOptions.Link; }
			set
			{
				bool turnedOn = true;
				// Switching to Link asks the model to link first, and if an IPMMLModel refuses,
				// the option stays as it was. Setting false changes nothing.
				if (PmmlNodeObject.SaveOption != PMMLContainerSaveOptions.Link && value)//if previously not on and now on
				{
					if (ModelInterface != null &&
						ModelInterface is IPMMLModel &&
						!(ModelInterface as IPMMLModel).LinkModel(null, new ViewModelEventArgs(this)))
					{
						turnedOn = false;
					}
				}
				if (value && turnedOn)
					PmmlNodeObject.SaveOption = PMMLContainerSaveOptions.Link;
				OnPropertyChanged("CopyOption");
				OnPropertyChanged("LinkOption");
			}
		}
		[XmlIgnore]
		public RelayCommand DeployPMMLToEnterpriseCommand
		{
			get;
			private set;
		}
		[XmlIgnore]
		public RelayCommand DeployPMMLToSBDACommand
		{
			get;
			private set;
		}
		public void DeployModelToEnterprise(object val)
		{
			if (ModelInterface != null && ModelInterface is IPMMLModel)
			{
				(ModelInterface as IPMMLModel).DeployModelToEnterprise(val, new ViewModelEventArgs(this));
			}
		}


		public void DeployModelToSBDA(object val)
		{
			if (ModelInterface != null && ModelInterface is IPMMLModel)
			{
				(ModelInterface as IPMMLModel).DeployModelToSBDA(val, new ViewModelEventArgs(this));
			}
		}
		/// <summary>
		/// Raises notifications for the details derived from the PMML or its source.
		/// </summary>
		private void RefreshDetailsPage()
		{
			OnPropertyChanged("Name");
			OnPropertyChanged("DependentVariableNames");
			OnPropertyChanged("PredictorVariableNames");
		}
		/// <summary>
		/// Creates the four command objects; instances made by the parameterless constructor have
		/// none until this runs.
		/// </summary>
		public override void WireCommands(IModel model)
		{
			base.WireCommands(model);
			LoadPMMLCommand = new RelayCommand(new Action<object>(LoadPMML));
			EnterprisePMMLCommand = new RelayCommand(new Action<object>(EnterprisePMML));
			DeployPMMLToEnterpriseCommand = new RelayCommand(new Action<object>(DeployModelToEnterprise));
			DeployPMMLToSBDACommand = new RelayCommand(new Action<object>(DeployModelToSBDA));
		}
		public PMMLContainer(IModel model) : this()
		{

			WireCommands(model);
		}
        public PMMLContainer()
            : base()
		{
		}
/// <summary>
/// Stores the edited text as inline PMML. Clearing FilePath afterwards sets the source to File with
/// no path, which the structure's Flag getter then reports as PMML.
/// </summary>
public void PMMLModify(string xml)
{
PMML = xml;
FilePath = null;
Modified();
}
/// <summary>
/// Copies through an XML round trip, so the copy gets its own structure.
/// </summary>
protected override object CreateCopyViewModel()
{
return Serialization.DeserializeObject<PMMLContainer>(SaveXML());
}
protected override string SaveXMLViewModel()
{
return Serialization.SerializeObject<PMMLContainer>(this);
}
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// Takes the other container's structure by reference, so both then share one state.
			this.PmmlNodeObject = (obj as PMMLContainer).PmmlNodeObject;
		}
		public override void LoadDefaultForNode(string xml)
		{
			PMMLContainer obj = Serialization.DeserializeObject<PMMLContainer>(xml);
			this.PmmlNodeObject = obj.PmmlNodeObject;
		}
		public override string SaveDefaultForNode()
		{
			return this.SaveXML();
		}

		[XmlIgnore]
		public string DependentVariableName
		{
			get
			{
                if(PmmlNodeObject != null)
                {
                    if (PmmlNodeObject.m_Pmml != null)
                    {
                        // Only the first dependent variable is returned, even when the parser
                        // lists several; null is returned when there are none.
                        if (PmmlNodeObject.m_Pmml.DependentVariable != null && PmmlNodeObject.m_Pmml.DependentVariable.Count > 0)
                            return PmmlNodeObject.m_Pmml.DependentVariable[0];
                    }
                }
				return null;
			}
		}
		[XmlIgnore]
		public EnumModelType TypeOfModel
		{
			get
			{
                if (PmmlNodeObject != null)
                {
                    if (PmmlNodeObject.m_Pmml != null)
                    {
                        // A categorical response gives Classification, a non-categorical one gives
                        // Regression, and an unknown one gives Auto.
                        if (PmmlNodeObject.m_Pmml.IsResponseCategorical.HasValue)
                        {
                            if (PmmlNodeObject.m_Pmml.IsResponseCategorical.Value == true)
                                return EnumModelType.Classification;
                            return EnumModelType.Regression;
                        }
                    }

                }
				return EnumModelType.Auto;
			}
		}

	}	
}
