/*
 * Is the COM-visible view model for a weight-of-evidence model node. It keeps a specifications
 * object holding the project file name, and it gets the dependent and predictor variable names
 * from the model interface when that interface implements IWoEModelModel. Those names are fetched
 * once and cached, and setting FilePath clears the cache, checks that the file exists, and then
 * notifies the name properties so the details page re-reads them. The load-PMML and deploy
 * commands forward to the same model object and do nothing without it.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE
{
    [ComVisible(true)]
    [Guid("c9e2a356-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class WoEModel : ViewModelMainBase, IWoEModel
    {
        public DMWoEViewModelSpecifications Specifications
        {
            get { return m_WoEModel; }
            set { m_WoEModel = value; }
        }

        /// <summary>
        /// Caches the variable display strings: index 0 holds the dependent names and index 1 the
        /// predictor names. The FilePath setter clears it so a new project file is read again.
        /// </summary>
        private string[] m_Variables;
        DMWoEViewModelSpecifications m_WoEModel = new DMWoEViewModelSpecifications();
        private IWoEModelModel ModelObject
        {
            get
            {
                // Returns null when no model is attached or it does not implement IWoEModelModel.
                // Callers check for null and then do nothing.
                if (this.ModelInterface != null && this.ModelInterface is IWoEModelModel)
                {
                    return this.ModelInterface as IWoEModelModel;
                }
                return null;
            }

        }

        private string[] VariableDisplay
        {
            get
            {
                // Asks the model only while the cache is empty. If the model returns null, it is
                // asked again on the next read.
                if (ModelObject != null && m_Variables == null)
                {
                    m_Variables = ModelObject.VariableDisplay(null, new ViewModelEventArgs(this));
                }
                return m_Variables;
            }
        }

        [XmlIgnore]
        public string DependentVariableNames{
            get
            {
                if (VariableDisplay != null)
                {
                    return VariableDisplay[0];
                }
                return null;
            }
            // The assigned value is ignored. Assigning only raises the notification so bindings
            // read the getter again.
            set
            {
                this.OnPropertyChanged("DependentVariableNames");
            }
        }

        [XmlIgnore]
        public string FilePath
        {
            get
            {
                // In macro recording, the specification's name is wrapped in quotes. Outside macro
                // recording, a null or whitespace-only name is shown as the "none" resource text.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) &&
                    Specifications != null && (Specifications.ProjectFileName != null))
                {//so that single quote can be used in macro
                    return string.Format("\"{0}\"", this.Specifications.ProjectFileName);
                }
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && Specifications != null)
                {
                    if (Specifications.ProjectFileName == null || Specifications.ProjectFileName.Trim().Length <= 0)
                    {
                        return Resource.RESOURCE_DISPLAY_NONE;
                    }
                }
                return Specifications.ProjectFileName;
            }
            set
            {
                // The cache is cleared first so the next read of the variable names asks the model
                // for the new project.
                m_Variables = null;
                Specifications.ProjectFileName = value;
                Specifications.IsSavedAsProjectFile = false;
                if (Specifications.ProjectFileName != null)
                {
                    // An existing file marks the project as saved. A missing file throws a
                    // COMException with E_FAIL after the name has already been stored and the
                    // saved flag cleared, so the steps below do not run.
                    if (File.Exists(Specifications.ProjectFileName))
                    { 
                        Specifications.IsSavedAsProjectFile = true; 
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException(Resource.ID_ERROR_FILEDOESNOTEXIST, ComExceptionCodes.E_FAIL); 
                    }
                }
                // A null value leaves the name null and the flag false, and the notifications
                // still run.
                if (!Specifications.IsSavedAsProjectFile)
                {
                    Specifications.ProjectFileName = null;
                }
                this.OnPropertyChanged("FilePath");
                RefreshDetailsPage();
            }
        }

        [XmlIgnore]
        public string PredictorVariableNames
        {
            get
            {
                if (VariableDisplay != null)
                {
                    return VariableDisplay[1];
                }
                return null;
            }
            set
            {
                this.OnPropertyChanged("PredictorVariableNames");
            }
        }

        [XmlIgnore]
        public RelayCommand LoadPMMLCommand { get; private set; }

        public void LoadPMML(object val)
        {
            if (ModelObject != null)
            {
                ModelObject.LoadPMML(val, new ViewModelEventArgs(this));
            }
        }
        [XmlIgnore]
        public RelayCommand DeployPMMLToEnterpriseCommand { get; private set; }
        
        public void DeployModelToEnterprise(object val)
        {
            if (ModelObject != null)
            {
                ModelObject.DeployModelToEnterprise(val, new ViewModelEventArgs(this));
            }
        }

    
    private void RefreshDetailsPage()
        {
            this.OnPropertyChanged("DependentVariableNames");
            this.OnPropertyChanged("PredictorVariableNames");
        }


        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.LoadPMMLCommand = new RelayCommand(this.LoadPMML);
            this.DeployPMMLToEnterpriseCommand = new RelayCommand(this.DeployModelToEnterprise);
        }

        /// <summary>
        /// Gives the copied Specifications the same serialization flag, so its file-name quoting
        /// and the omission of the project XML follow the flag during macro recording.
        /// </summary>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object o = base.ObjectCopyFor(flag);

            if (o != null && (o is WoEModel))
            {
                (o as WoEModel).Specifications.SetXMLSerializationFlag(flag);
            }
            return o;
        }
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<WoEModel>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<WoEModel>(this);
        }

        /// <summary>
        /// Shares obj's Specifications instance instead of copying it.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            this.Specifications = (obj as WoEModel).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            WoEModel m = Serialization.DeserializeObject<WoEModel>(xml);
            this.Specifications = m.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
