/*
 * Hosts the recipe editor as a COM-visible WinForms user control inside a STATISTICA analysis
 * window. It keeps one ProjectProperties object that holds the application, analysis, analysis
 * window handle and progress bar that every operation shares. The STATISTICAApplication setter
 * must run first, because ClearExistingProject reads m_ProjectProperties without checking it.
 * Creating or opening a project goes through ClearExistingProject, which destroys and rebuilds
 * ProjectProperties while carrying those shared values across. AddStepsTab then adds the Steps and
 * Options pages and fills the steps tree, either by traversing a loaded project or from the
 * initial step sequence built by the virtual Define methods. Save, run, undo, help and results
 * commands are forwarded to the Steps page or its tree.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Interfaces;
using Analysis = STATISTICA.Analysis;
using Message = AlreRen.DataMinerRecipe.View.Message;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Summary description for ApplicationView.
    /// </summary>

    [Guid("05F6A496-C29A-439B-93AC-1D75958F2E47")]
    [ProgId("AlreRen.DataMinerRecipe.Application")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]

    #region This Class
    /// <summary>
    /// This class represents the user control for the view/control of the Application. This is user control is added dynamically to the panel.
    /// This also represents the main window for the Statistica Application.
    /// </summary> 
    public class ApplicationView : System.Windows.Forms.UserControl,ApplicationViewInterface
    {
        #region Controls
        
        /// <summary>
        /// The Steps and Options pages are created once and then added to or removed from this tab
        /// control as projects open and close, while the Project page stays shown throughout.
        /// </summary>
        private TabControlDerived mainTabControl;
        private TabPageProject tabPageProject;
        internal TabPageOptions tabPageOptions;
        private Steps tabPageSteps;

        #endregion

        #region Constructor / Dispose
        #region ApplicationView()
        /// <summary>
        /// Constructor for the application view. Initialize the application view object.
        /// </summary>
        public ApplicationView()
        {
            // InitializeComponent adds all three pages, so they are stripped here and only the
            // Project page is put back until a project is created or opened.
            InitializeComponent();
            mainTabControl.RemoveAllTabPages();
            tabPageProject.InitializeComponent();
            mainTabControl.TabPages.Add(tabPageProject);
            // The Tag lets each page reach back to this view.
            tabPageProject.Tag=this;
            tabPageOptions.Tag=this;
            Focus();
        }
        #endregion
        #region Dispose()
        /// <summary>
        /// Dispose it
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            // Tears down the project state before the control's own disposal, using a different
            // flag combination from the ones passed in CancelObjectInternal and
            // ClearExistingProject.
            if(this.m_ProjectProperties!=null)this.m_ProjectProperties.DestructObject(false, false, true);
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        #region This Implementation

        #region Methods
        /// <summary>
        /// Initialization of the component.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources=new ComponentResourceManager(typeof(ApplicationView)); 
            this.mainTabControl = new TabControlDerived();
            this.tabPageProject = new TabPageProject();
            this.tabPageSteps = new Steps();
            this.tabPageOptions = new TabPageOptions();
            mainTabControl.SuspendLayout();
            SuspendLayout();
            // 
            // mainTabControl
            // 
            resources.ApplyResources(mainTabControl,"mainTabControl");
            mainTabControl.Controls.Add(tabPageProject);
            mainTabControl.Controls.Add(tabPageSteps);
            mainTabControl.Controls.Add(tabPageOptions);
            mainTabControl.Name = "mainTabControl";
            mainTabControl.SelectedIndex = 0;
            mainTabControl.SelectedIndexChanged += new System.EventHandler(this.mainTabControl_SelectedIndexChanged);
            // 
            // tabPageProject
            // 
            resources.ApplyResources(tabPageProject,"tabPageProject");
            tabPageProject.Name = "tabPageProject";
            tabPageProject.UseVisualStyleBackColor = true;
            // 
            // tabPageSteps
            // 
            resources.ApplyResources(tabPageSteps,"tabPageSteps");
            tabPageSteps.Name="tabPageSteps";
            tabPageSteps.UseVisualStyleBackColor=true;
            //
            // TabPageOptions
            //
            resources.ApplyResources(tabPageOptions,"tabPageOptions");
            tabPageOptions.Name="tabPageOptions";
            tabPageOptions.UseVisualStyleBackColor=true;
            // 
            // ApplicationView
            // 
            this.Controls.Add(mainTabControl);
            this.Name = "ApplicationView";
            resources.ApplyResources(this,"$this");
            mainTabControl.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Analysis events are attached only while no analysis is set, so repeated calls do not
        /// hook them twice; an argument that is not a STATISTICA.Analysis becomes null through the
        /// as cast.
        /// </summary>
        public void AddEvents(object o)
        {
            if(this.m_ProjectProperties!=null&&this.m_ProjectProperties.Analysis==null)
            {
                this.m_ProjectProperties.Analysis=o as STATISTICA.Analysis;
                this.m_ProjectProperties.AddAnalysisEvents();
            }

        }
        /// <summary>
        /// Stores the analysis window handle that OwnerWindow and Maximize use later; the argument
        /// must be a boxed int or the cast throws.
        /// </summary>
        public void SetAnalysisHandle(object o)
        {
            ProjectProperties.m_AnalysisHandle = (int)o; 
        }
        /// <summary>
        /// Closes the project without letting the user cancel the save prompt.
        /// </summary>
        public bool CloseObjectWithoutCancel()
        {
            return CancelObjectInternal(false);
        }
        /// <summary>
        /// Closes the project with a cancel option on the save prompt; returns false when the user
        /// cancels.
        /// </summary>
        public bool CloseObject()
        {
            return CancelObjectInternal(true);
        }
        /// <param name="bAllowCancel">True, if cancel is allowed.</param>
        private bool CancelObjectInternal(bool bAllowCancel)
        {
            // bCancel is true when the user cancels the save prompt, and the method returns its
            // negation, so true means the close may go ahead; with no ProjectProperties nothing is
            // saved and true is returned.
            bool bCancel=false;
            if(ProjectProperties!=null)
                bCancel=this.ProjectProperties.SaveExistingProjectAndClose(true,bAllowCancel);
            // Set focus, if onquit command is issued and cancelled then set focus.
            if(bCancel)
            {
                // On cancel the view keeps running, so focus is restored and the project object is
                // partly torn down with the (false, true, false) flags.
                SetFocus();
                if(m_ProjectProperties!=null)m_ProjectProperties.DestructObject(false, true, false);
            }
            // Forces a collection and waits for pending finalizers so objects dropped by the close
            // are finalized before the caller continues.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return(!bCancel);
        }
        public void SetFocus()
        {
            // Focuses the control and then its tab control, and asks the project to redraw the
            // host window.
            this.Focus();
            this.mainTabControl.Focus();
            if(ProjectProperties!=null)ProjectProperties.SendRedrawMessage();
        }
        public void OnFileSave()
        {
            this.FileSave(false);
        }
        public void OnFileSaveAs()
        {
            this.FileSave(true);
        }
        internal void FileSave(bool bSaveAs)
        {
            // Saving needs a loaded project and a visible Steps page; the Steps page is only
            // present after CreateNewProject or a successful OpenProject, so before that the user
            // gets the nothing-to-save message.
            if (!(ProjectProperties != null && ProjectProperties.Project != null) || !mainTabControl.TabPages.Contains(tabPageSteps))
            {
                Resource.MessageBoxOK(Message.ID_DMR_SaveProject_NothingToSave,ProjectProperties);
                return;
            }
            // bSaveAs true asks for a new file name; null leaves the choice of name to the Steps
            // page.
            if (tabPageSteps != null)tabPageSteps.Save(bSaveAs,null);
        }
        #endregion

        #region Register/Unregister

        /// <summary>
        /// Called during COM registration. It adds a category subkey under this class's CLSID key
        /// in HKEY_CLASSES_ROOT, with the GUID written in braced "b" format, and relies on the
        /// CLSID and Implemented Categories keys already existing.
        /// </summary>
        [ComRegisterFunctionAttribute]
        public static void RegisterFunction(Type t)
        {
            Microsoft.Win32.RegistryKey rk = null;
            Microsoft.Win32.RegistryKey rkSub = null;

            // do the class registration
            rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\"+t.GUID.ToString("b"),true);
            rkSub = rk.OpenSubKey("Implemented Categories",true);
            rkSub.CreateSubKey(m_sCATID_SafeForScripting);   

        }
        /// <summary>
        /// Reverses RegisterFunction by deleting the same category subkey during COM
        /// unregistration.
        /// </summary>
        [ComUnregisterFunctionAttribute]
        public static void UnregisterFunction(Type t)
        {
            Microsoft.Win32.RegistryKey rk = null;
            Microsoft.Win32.RegistryKey rkSub = null;

            // undo the class registration
            rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\"+t.GUID.ToString("b"),true);
            rkSub = rk.OpenSubKey("Implemented Categories",true);
            rkSub.DeleteSubKey(m_sCATID_SafeForScripting); 
        }

        /// <summary>
        /// Category id written by RegisterFunction and removed by UnregisterFunction.
        /// </summary>
        private static string m_sCATID_SafeForScripting = "{7dd95801-9882-11cf-9fa9-00aa006c42c4}";
        #endregion

        #region Help Related Methods

        /// <summary>
        /// External Method to display help.
        /// </summary>
        /// <param name="dwData">int</param>
        /// <param name="nCmd">int</param>
        [DllImport("stl_tab.dll",EntryPoint="WinHelpSTATISTICA",CallingConvention=CallingConvention.StdCall)]
        public static extern void WinHelpSTATISTICA(int dwData,int nCmd);
        /// <summary>
        /// To call help.
        /// </summary>
        public void CallHelp()
        {
            // The help context follows the selected page: the Steps page uses its current step
            // tab's HelpID, the Project and Options pages have their own ids, and anything else
            // gets the general id; int.Parse throws if an id string is not numeric.
            int iHelpID = int.Parse(HelpIds.ID_HelpID_General);
            if (mainTabControl.SelectedTab == tabPageSteps)
            {
                iHelpID = int.Parse(tabPageSteps.CurrentTab.HelpID);
            }
            else if(mainTabControl.SelectedTab==tabPageProject)
            {
                iHelpID=int.Parse(HelpIds.ID_HelpID_ProjectTab);
            }
            else if(mainTabControl.SelectedTab==tabPageOptions)
                iHelpID=int.Parse(HelpIds.ID_HelpID_OptionsTab);
            Trace.WriteLine("Help ID "+iHelpID.ToString());
            // Sends the chosen id to the native help entry point as a HELP_CONTEXT request.
            WinHelpSTATISTICA(iHelpID, (int)HelpIds.HelpCommands.HELP_CONTEXT);            
        }

        /// <summary>
        /// To call help
        /// </summary>
        /// <param name="sID">string</param>
        internal static void CallHelp(string sID)
        {
            // A null id falls back to the general help topic.
            if(sID==null)sID=HelpIds.ID_HelpID_General;
            int iHelpID = int.Parse(sID);
            Trace.WriteLine("Help ID "+iHelpID.ToString());
            WinHelpSTATISTICA(iHelpID, (int)HelpIds.HelpCommands.HELP_CONTEXT);
        }
        /// <summary>
        /// To call help
        /// </summary>
        /// <param name="hevent">HelpEventArgs</param>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Marking the event handled stops it from reaching parent controls, so only this
            // view's context help opens.
            hevent.Handled=true;
            CallHelp();
        }

        #endregion
        #region Interface Implementation
        /// <summary>
        /// To create a new project.
        /// </summary>
        public void CreateNewProject()
        {
            // ClearExistingProject replaces ProjectProperties with a fresh object, so the null
            // check below catches a failed rebuild before the steps are added.
            ClearExistingProject();
            if(ProjectProperties==null)throw new Exception("Project cannot be created.");

            // Debug log entries bracket tab creation so a failure inside AddStepsTab can be
            // located in the log.
            STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "Before adding basic steps tabs.");            
            AddStepsTab();
            STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "After adding basic steps tabs.");  
            // Passing true marks the title for a new project, while OpenProject passes false.
            ProjectProperties.SetWindowTitle(true);            

        }
        private void AddStepsTab()
        {
            // Without project properties there is nothing to bind the Steps page to, so no tabs
            // are added.
            if(m_ProjectProperties==null)return;
            object projectproperties=m_ProjectProperties;
            object parent=null;
            object p=null;
            // Binds the Steps page to the current project properties with no parent; the values
            // are passed by ref because the callee takes object references.
            tabPageSteps.InitializeProperties(ref projectproperties,ref parent,tabPageSteps.Name, true, ref p);
            // Steps is added before Options, which fixes the tab order after the Project page.
            mainTabControl.TabPages.Add(tabPageSteps);
            mainTabControl.TabPages.Add(tabPageOptions);
            // Loads the Options page defaults each time the step tabs are rebuilt.
            this.tabPageOptions.GetDefaultsFromStatOpts(false);

            // If project already loaded then add nodes through traversing, otherwise add initial steps
            if(m_ProjectProperties.Project!=null&&m_ProjectProperties.Project.FirstNode!=null)
                AddTabPages();
            else
                AddInitialTabPages();

            
            // Selects the first root node. This needs at least one node in the tree, which
            // AddInitialTabPages provides by adding DataDefinition first.
            tabPageSteps.StepsTree.SelectedNode=tabPageSteps.StepsTree.Nodes[0];
            mainTabControl.SelectedTab=tabPageSteps;

        }
        /// <summary>
        /// Add initial tabs
        /// </summary>
        protected virtual void AddInitialTabPages()
        {
            // With the default sequence this adds DataDefinition, DataCleaning, DataRedundancy and
            // TargetVariable as root nodes, because parentnode is null, and then creates the
            // result folder.
            this.SequenceOfTabPages(InitialSequence,null,null);
            this.ProjectProperties.AddResultFolder();
        }
        protected virtual void SequenceOfTabPages(StepID[] sequence,string variablename,object parentnode)
        {
            // Each id is turned into a NodeTag and added under parentnode in array order, so the
            // order in the array is the order in the tree.
            foreach(StepID id in sequence)AddStepTab(TabFromSequenceID(id,variablename,parentnode),parentnode);
        }
        /// <summary>
        /// Get appropriate tabpage for the given step.
        /// </summary>
        protected virtual object TabFromSequenceID(StepID id,string variablename,object parentnode)
        {
            object o=null;

            // Steps below the target level need parentnode to be a Model.NodeTag, because their
            // Define methods read its VariableName.
            switch(id)
            {
                case StepID.DataDefinition:
                    o=DefineDataDefinitionTab();
                    break;
                case StepID.DataCleaning:
                    o=DefineDataCleaningTab();
                    break;
                case StepID.DataRedundancy:
                    o=DefineDataRedundancyTab();
                    break;
                case StepID.TargetVariable:
                    o=DefineTargetVariableTab();
                    break;
                case StepID.Target:
                    o=DefineTargetTab(variablename);
                    break;
                case StepID.DimensionReduction:
                    o=DefineDimensionReductionTab(parentnode);
                    break;
                case StepID.ModelBuilding:
                    o=DefineModelBuildingTab(parentnode);
                    break;
                case StepID.Simulation:
                    o=DefineSimulationTab(parentnode);
                    break;
                case StepID.SingleOptimization:
                    o=DefineSingleOptimizationTab(parentnode);
                    break;
                case StepID.FeatureSelectionAndRootCauseAnalysis:
                    o=FeatureSelectionAndRootCauseAnalysisTab(parentnode);
                    break;
                case StepID.Evaluation:
                    o=DefineEvaluationTab(parentnode);
                    break;
                case StepID.Deployment:
                    o=DefineDeploymentTab(parentnode);
                    break;
                case StepID.MultipleDeployment:
                    o=DefineMultipleDeploymentTab(parentnode);
                    break;
                // MDS and any id not listed return null, and AddStepTab then throws on the null
                // tag.
                case StepID.MDS:
                    break;
            }
            

            return o;
        }
        /// <summary>
        /// The NodeTag arguments are, in order: engine type, model type, view type, option tab
        /// type, advanced tab types, title, step id, variable name, parent tag and color.
        /// DataDefinition is the only node here that is yellow and has an advanced tab.
        /// </summary>
        public virtual object DefineDataDefinitionTab()
        {
            return new Model.NodeTag(typeof(Engine.DataDefinition),
                typeof(AlreRen.DataMinerRecipe.Model.DataDefinition),
                typeof(View.DataDefinition),typeof(StepOptionTab),new Type[] { typeof(View.DataDefinitionAdvance1) },
                ApplicationResource.ID_STATISTICA_STAApplication_DataDefinition,
                StepID.DataDefinition,null, null, NodeColor.Yellow);
        }
        public virtual object DefineDataCleaningTab()
        {
            return new Model.NodeTag(typeof(Engine.DataCleaning),
                typeof(AlreRen.DataMinerRecipe.Model.DataCleaning),
                typeof(View.DataCleaning),typeof(StepOptionTab),null,
                ApplicationResource.ID_STATISTICA_STAApplication_DataCleaning,
                StepID.DataCleaning,null, null, NodeColor.Red);
        }
        public virtual object DefineDataRedundancyTab()
        {

            return new Model.NodeTag(typeof(Engine.DataRedundancy),
                typeof(AlreRen.DataMinerRecipe.Model.DataRedundancy),
                typeof(View.DataRedundancy),typeof(StepOptionTab),null,
                ApplicationResource.ID_STATISTICA_STAApplication_DataRedundancy,
                StepID.DataRedundancy,null, null, NodeColor.Red);
        }
        /// <summary>
        /// The target-variable node has no option tab and no variable name; target nodes are hung
        /// beneath it.
        /// </summary>
        public virtual object DefineTargetVariableTab()
        {
            return new Model.NodeTag(typeof(Engine.TargetVariable),
                typeof(AlreRen.DataMinerRecipe.Model.TargetVariable),
                typeof(View.TargetVariable),null,null,
                ApplicationResource.ID_STATISTICA_STAApplication_TargetVariable,
                StepID.TargetVariable,null, null, NodeColor.Red);
        }
        /// <summary>
        /// The target name is used as both the title and the variable name, and the node's parent
        /// is the project's target-variable node. A parent that is not a Model.NodeTag makes the
        /// cast throw.
        /// </summary>
        public virtual object DefineTargetTab(string s)
        {
            object parentnode=m_ProjectProperties.TargetVariableNode;
            return new Model.NodeTag(typeof(Engine.Target),
                typeof(AlreRen.DataMinerRecipe.Model.Target),
                typeof(View.Target),null,null,
                s,
                StepID.Target,s, (Model.NodeTag)parentnode, NodeColor.Red);
            
        }
        /// <summary>
        /// Nodes under a target inherit the target's variable name from parentnode, so a null
        /// parentnode throws when VariableName is read.
        /// </summary>
        public virtual object DefineDimensionReductionTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.DimensionReduction),
                typeof(AlreRen.DataMinerRecipe.Model.DimensionReduction),
                typeof(View.DimensionReduction),typeof(StepOptionTab),null,
                ApplicationResource.ID_STATISTICA_STAApplication_DimensionReduction,
                StepID.DimensionReduction,((Model.NodeTag)parentnode).VariableName, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        public virtual object DefineModelBuildingTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.ModelBuilding),
                                                                                            typeof(AlreRen.DataMinerRecipe.Model.ModelBuilding),
                                                                                            typeof(View.ModelBuilding), typeof(StepOptionTab),null,ApplicationResource.ID_STATISTICA_STAApplication_ModelBuilding,
                                                                                            StepID.ModelBuilding,((Model.NodeTag)parentnode).VariableName, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        public virtual object DefineSimulationTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.Simulation),
                typeof(AlreRen.DataMinerRecipe.Model.Simulation),
                typeof(View.Simulation),typeof(StepOptionTab),null,ApplicationResource.ID_STATISTICA_STAApplication_Simulation,
                StepID.Simulation,((Model.NodeTag)parentnode).VariableName, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        public virtual object DefineSingleOptimizationTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.SingleOptimization),
                typeof(AlreRen.DataMinerRecipe.Model.SingleOptimization),
                typeof(View.SingleOptimization),typeof(StepOptionTab),null,ApplicationResource.ID_STATISTICA_STAApplication_SingleOptimization,
                StepID.SingleOptimization,((Model.NodeTag)parentnode).VariableName, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        public virtual object FeatureSelectionAndRootCauseAnalysisTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.FeatureSelectionAndRootCauseAnalysisEngine),
                typeof(AlreRen.DataMinerRecipe.Model.FeatureSelectionAndRootCauseAnalysis),
                typeof(View.FeatureSelection),typeof(StepOptionTab),null,ApplicationResource.ID_STATISTICA_STAApplication_DimensionReduction,
                StepID.FeatureSelectionAndRootCauseAnalysis,((Model.NodeTag)parentnode).VariableName, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        /// <summary>
        /// Eveluate tabs based on identifier.
        /// </summary>
        public virtual Type[] AdvanceTabForModelBuilding(STATISTICA.AnalysisIdentifier identifier)
        {
            // RandomForest gets its own advanced tab, CART and CHAID share one, and any other
            // identifier returns null for no advanced tab.
            switch(identifier)
            {
                case STATISTICA.AnalysisIdentifier.STA_RndForest:
                    return new Type[]{typeof(View.MBRandomForest)};
                case STATISTICA.AnalysisIdentifier.STA_CART:
                    return new Type[]{typeof(View.MBCARTWithDeployment)};
                case STATISTICA.AnalysisIdentifier.STA_CHAID:
                    return new Type[]{typeof(View.MBCARTWithDeployment)};
            }
            return null;
        }
        public virtual object DefineEvaluationTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.EvaluationEngine),
                typeof(AlreRen.DataMinerRecipe.Model.Evaluation),
                typeof(View.EvaluationView),typeof(StepOptionTab),null,ApplicationResource.ID_STATISTICA_STAApplication_Evaluation,
                StepID.Evaluation,((Model.NodeTag)parentnode).VariableName, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        public virtual object DefineDeploymentTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.DeploymentEngine),
                typeof(AlreRen.DataMinerRecipe.Model.Deployment),
                typeof(View.DeploymentView),
                typeof(StepOptionTab),null,ApplicationResource.ID_STATISTICA_STAApplication_Deployment,
                StepID.Deployment,((Model.NodeTag)parentnode).VariableName, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        /// <summary>
        /// The multiple-deployment node carries no variable name because it spans all targets under
        /// the target-variable node.
        /// </summary>
        public virtual object DefineMultipleDeploymentTab(object parentnode)
        {
            return new Model.NodeTag(typeof(Engine.MultipleDeploymentEngine),
                typeof(AlreRen.DataMinerRecipe.Model.MultipleDeployment),
                typeof(View.MultipleDeploymentView),
                typeof(StepOptionTab),null,ApplicationResource.ID_STATISTICA_STAApplication_MultipleDeployment,
                StepID.MultipleDeployment,null, (Model.NodeTag)parentnode, NodeColor.Red);
        }
        public virtual void AddStepTab(object nodetag,object parentnode)
        {
            // A null tag, such as the one returned for MDS, is rejected here.
            if(nodetag==null)throw new Exception();
            object p=tabPageSteps;
            // The node is added to the Steps tree with the Steps page as owner; all three
            // arguments are passed by ref as object.
            tabPageSteps.StepsTree.AddNode(ref nodetag,ref p,ref parentnode);
        }

        public void OpenProject()
        {
            // Any open project is saved before the file dialog appears.
            ProjectProperties.SaveExistingProject();
            // Make an open file dialog that only shows project files
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The filter limits the dialog to project files.
            openFileDialog.Filter = ApplicationResource.ID_STATISTICA_ProjectFileFilter;
            // Show the dialog and get the result
            if (openFileDialog.ShowDialog(this.OwnerWindow) == DialogResult.Cancel) return;

            // If the result is OK, try to open the file
            if (System.IO.File.Exists(openFileDialog.FileName)) OpenProject(openFileDialog.FileName,null);
            openFileDialog.Dispose();
        }        
        /// <summary>
        /// The argument must be a string path, or the cast throws.
        /// </summary>
        public void OpenProjectDirectly(object filename)
        {
            OpenProject((string)filename,null);            
        }
        /// <param name="filename">Name of the file to be opened.</param>
        public void OpenProject(string filename,string wkbname)
        {
            // Builds step tab pages from filename; wkbname is passed straight through to
            // ProjectProperties.OpenProject.
            STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "Opening project");            
            // When the tab page list exists but is empty, a new project is built first, with a
            // Model.Project created if none exists, and ClearExistingProject below then resets it.
            if (m_ProjectProperties != null && m_ProjectProperties.TabPagesDefined!=null && !(m_ProjectProperties.TabPagesDefined.Count>0))
            {
                if(m_ProjectProperties.Project==null)
                {
                    m_ProjectProperties.Project=new Model.Project(ProjectProperties);
                }
                this.CreateNewProject();
                STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "Created new project.");                                
            }
            ClearExistingProject();
            STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "Cleared exisiting project.");                                            
            object bool1=null;
            // Start returns the bar's previous state through bool1, which is kept in barstatus and
            // handed back to Stop; unboxing bool1 on the next lines expects Start to have set it.
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null) this.ProjectProperties.ProgressBar.Start(ref bool1);
            STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "Started progress bar.");
            bool barstatus = (bool)bool1;
            bool1=false;
            try
            {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)this.ProjectProperties.ProgressBar.ShowStatus(Message.ID_OpeningProject);
                object obj=null;
                // Returns false when the file could not be opened; the filename is recorded on the
                // project on the next line whether or not that happened.
                bool bOpen=this.m_ProjectProperties.OpenProject(filename,wkbname,false,ref obj,null);
                if(this.ProjectProperties.Project !=null && this.ProjectProperties.Project.ProjectFileNames !=null )this.ProjectProperties.Project.ProjectFileNames.ProjectFileName=filename;
                STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "After project is opened.");
                if (!bOpen)
                {
                    STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "Opening project not successful.");
                    // On failure the project's back-reference to these properties is restored when
                    // missing, before the partly loaded project is cleared.
                    if(m_ProjectProperties.Project!=null&&m_ProjectProperties.Project.m_ProjectProperties==null)
                        this.m_ProjectProperties.Project.m_ProjectProperties=this.m_ProjectProperties;
                    ClearExistingProject();
                    STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "Clearing project after project opening is unsucessful.");
                }
                else
                {
                    
                    // Only a successful open rebuilds the tabs, which AddStepsTab does by
                    // traversing the loaded nodes because Project.FirstNode is now set.
                    AddStepsTab();
                    STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Detail, "After project steps tabs are added.");
                }
            }
            catch(Exception e)
            {
                // On an exception the progress bar is stopped, the user sees the load error with
                // its message, and the project is reset to an empty one.
                STATISTICAFunctionsAddIn.DebugLogEntry(ProjectProperties.Application, DebugLog.LogLevel.Error, "Project opening failed - " + e.Message);
                bool1=barstatus;
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null) this.ProjectProperties.ProgressBar.Stop(ref bool1);
                Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_ProjectLoadFailed + " " + e.Message, ProjectProperties);
                ClearExistingProject();
            }
            finally
            {
                // Runs on every path: it ends the loading state, sets the opened-project flag and
                // returns the progress bar to its earlier state.
                m_ProjectProperties.IsProjectLoading=false;
                m_ProjectProperties.SetFlagOnOpeningProject();
                bool1=barstatus;
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null) this.ProjectProperties.ProgressBar.Stop(ref bool1);
            }
            Focus();
            // Passing false marks the title for an opened project, while CreateNewProject passes
            // true.
            this.m_ProjectProperties.SetWindowTitle(false);
        }
        protected virtual void AddTabPages()
        {
            // Rebuilds the tree from a loaded project by walking from its first node; nothing is
            // added when the project or its Steps is null.
            object node=null;
            object tabPageStepsvar=this.tabPageSteps;
            if(m_ProjectProperties!=null&&m_ProjectProperties.Project!=null&&m_ProjectProperties.Project.Steps!=null)
            {
                node=m_ProjectProperties.Project.FirstNode;
                tabPageSteps.StepsTree.AddNodesByTraversing(ref node,ref tabPageStepsvar);
            }
        }
        /// <summary>
        /// Adds the continuous and then the categorical targets. For example, two continuous and
        /// one categorical give n = 3, which adds one multiple-deployment node under the
        /// target-variable node, while a single target in total adds none.
        /// </summary>
        public virtual void AddTabPagesAfterTargetVariableSelection(string[] contargets,string[] cattargets)
        {
            this.AddTargetTabPages(ref contargets);
            this.AddTargetTabPages(ref cattargets);
            int n=0;
            if(contargets!=null)n+=contargets.Length;
            if(cattargets!=null)n+=cattargets.Length;
            
            if(n>1)
            {
                object targetvarparent=this.m_ProjectProperties.TargetVariableNode;
                if(targetvarparent==null)return;
                object o=DefineMultipleDeploymentTab(targetvarparent);
                AddStepTab(o,targetvarparent);
            }
        }
        /// <summary>
        /// A null array adds nothing; each name becomes one target node with its own sub-steps.
        /// </summary>
        public virtual void AddTargetTabPages(ref string[] target)
        {
            if(target==null)return;
            foreach(string s in target) AddTargetNode(s);
        }
        /// <summary>
        /// Add target node based on given target name.
        /// </summary>
        /// <param name="s">Name of the target</param>
        public virtual void AddTargetNode(string s)
        {
            // Without a target-variable node no target can be attached, so nothing is added.
            object targetvarparent=this.m_ProjectProperties.TargetVariableNode;
            if(targetvarparent==null)return;
            object t=DefineTargetTab(s);
            AddStepTab(t,targetvarparent);
            // Under each target the default sequence adds FeatureSelectionAndRootCauseAnalysis,
            // ModelBuilding, Evaluation and Deployment, each tagged with the target name and
            // parented to the new target node.
            SequenceOfTabPages(SequenceUnderTargetVariable,s,t);
        }

        public virtual void InitializeProjectProperties()
        {
            // Creates the project properties only when none exist, so after ClearExistingProject
            // nulls the field a fresh object is always made.
            if(m_ProjectProperties==null)m_ProjectProperties=new ProjectProperties(this);
        }

        /// <summary>
        /// Method called before opening a project. 
        /// </summary>
        public virtual void ClearExistingProject()
        {
            // The Steps tree is cleared before its page is removed, and both removals are skipped
            // when the page is not shown.
            if (mainTabControl.TabPages.Contains(tabPageSteps))
            {
                tabPageSteps.ClearStepsTab();
                mainTabControl.TabPages.Remove(tabPageSteps);
            }
            if (mainTabControl.TabPages.Contains(tabPageOptions))
            {
                mainTabControl.TabPages.Remove(tabPageOptions);
            }

            // The application, analysis, window handle and progress bar are captured before the
            // old properties are destroyed, because the new object starts without them.
            STATISTICA.Application o=m_ProjectProperties.Application;
            object analysis=m_ProjectProperties.Analysis;
            int i=m_ProjectProperties.m_AnalysisHandle;
            Engine.ProgressBar p=m_ProjectProperties.ProgressBar;
            if(this.m_ProjectProperties!=null&&this.m_ProjectProperties.Project!=null&&this.ProjectProperties.Project.ResultWorkbook!=null)
                this.ProjectProperties.Project.ResultWorkbook.Release(false);
            if (this.m_ProjectProperties != null) this.m_ProjectProperties.DestructObject(true, true, false);
            this.m_ProjectProperties=null;
            // Creates new properties and a new results workbook for the same application.
            InitializeProject(o);
            // AddEvents attaches only when Analysis is null, which is always the case on the fresh
            // object, so the analysis events are rebound here.
            AddEvents(analysis);
            m_ProjectProperties.m_AnalysisHandle=i;
            m_ProjectProperties.ProgressBar=p;
        }
        /// <param name="val">Application object.</param>
        private void InitializeProject(STATISTICA.Application val)
        {
            // Sets the application before creating the results workbook, with the workbook created
            // on the project that the new properties hold.
            InitializeProjectProperties();
            m_ProjectProperties.Application=val;
            m_ProjectProperties.Project.CreateResultsWorkBook();
        }
        internal void Minimize()
        {
            // Does nothing until an analysis is attached; otherwise focus moves here, the analysis
            // window is minimized and the thread pauses for 25 ms.
            if(this.m_ProjectProperties!=null&&this.m_ProjectProperties.Analysis!=null)
            {
                SetFocus();
                this.ProjectProperties.Analysis.Minimize=true;
                System.Threading.Thread.Sleep(25);
            }
        }
        internal void Maximize()
        {
            if(this.m_ProjectProperties!=null&&this.m_ProjectProperties.Analysis!=null)
            {
                // Shows the analysis window through the stored handle rather than through the
                // Analysis object, and then asks for a redraw.
                Core.Win32.ShowWindow(new IntPtr(m_ProjectProperties.m_AnalysisHandle), (int)Core.Win32.WindowShowStyle.Show);
                this.m_ProjectProperties.SendRedrawMessage();
            }
        }
        #endregion
        #region Interfaces

        #region ApplicationViewInterface Members

        /// <summary>
        /// Returns this control to callers that only hold the interface.
        /// </summary>
        public virtual ApplicationView ApplicationViewObject
        {
            get {return this;}
        }

        public virtual STATISTICA.Application STATISTICAApplication
        {
            // Entry point for a host: it builds the project properties around the given
            // application and then fills the Project page.
            set
            {
                this.InitializeProject(value);
                tabPageProject.Initialize();
            }
        }

        public ProjectProperties ProjectProperties
        {
            get{return m_ProjectProperties;}
        }
        public Steps TabPageSteps
        {
            get {return tabPageSteps;}
        }
        #endregion

        #endregion
        #endregion

        #region Attributes And Constants
        #region Attributes
        /// <summary>
        /// Recreated by ClearExistingProject on every new or opened project, so references to an
        /// older instance do not follow the current project.
        /// </summary>
        protected ProjectProperties m_ProjectProperties = null;
        /// <summary>
        /// Root steps added for a new project, in tree order.
        /// </summary>
        protected StepID[] m_InitialSequence=new StepID[] {StepID.DataDefinition,
StepID.DataCleaning,StepID.DataRedundancy,StepID.TargetVariable};
        /// <summary>
        /// Steps added under each target node, in tree order; subclasses can replace either
        /// sequence through the properties below.
        /// </summary>
        protected StepID[] m_SequenceUnderTargetVariable=new StepID[] {StepID.FeatureSelectionAndRootCauseAnalysis,
StepID.ModelBuilding,StepID.Evaluation,StepID.Deployment};
        #endregion
        #region Properties

        protected virtual StepID[] InitialSequence
        {
            get {return m_InitialSequence;}
            set{m_InitialSequence=value;}
        }    
        protected virtual StepID[] SequenceUnderTargetVariable
        {
            get {return m_SequenceUnderTargetVariable;}
            set {m_SequenceUnderTargetVariable=value;}
        }
        internal IWin32Window OwnerWindow
        {
            get
            {
                // Wraps the analysis window handle so dialogs opened here are owned by that
                // window; it is null while no properties exist.
                if (ProjectProperties != null) return new WindowWrapper(this.ProjectProperties.m_AnalysisHandle);
                else return null;
            }
        }
        #endregion
        #endregion

    
        private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Project page is refreshed each time it becomes the selected tab.
            if (mainTabControl.SelectedTab == tabPageProject)
            {
                tabPageProject.UpdateTabPage(null);
            }
        }
    
    public object StepViewInterface(Model.NodeTag nt)
    {
        // Looks up the Steps page for the node tag and returns the matching StepView object for
        // it.
        return Interfaces.StepView.AppropriateObject(TabPageSteps.TabPage(ref nt));
    }
    #region Save Project

    public void SaveProject()
    {
        // Unlike FileSave, this does not check that a project is loaded before saving under the
        // current name.
        tabPageSteps.Save(false, null);
    }

    public void SaveProjectAs(string filename)
    {
        // Saves under the given file name through the Steps page.
        tabPageSteps.Save(true, filename);
    }

    #endregion

    #region Methods for Basic Skeleton


    public void RunAndValidate()
    {
        // Scripting entry points that run the Steps page button handlers with null sender and
        // event args.
        this.TabPageSteps.RunAndValidate_Click(null, null);
    }

    public void RunToCompletion()
    {
        this.TabPageSteps.RunToCompletion_Click(null, null);
    }
    #endregion
    #region Undo
    public void Undo()
    {
        // Undo, Redo and ClearStep act the same way as the matching Steps page buttons.
        this.TabPageSteps.buttonUndo_Click(null, null);
    }
    #endregion
    #region Redo()
    public void Redo()
    {
        this.TabPageSteps.buttonRedo_Click(null, null);
    }
    #endregion
    #region ClearStep
    public void ClearStep()
    {
        this.TabPageSteps.buttonClearStep_Click(null, null);
    }
    #endregion
    #region UpdateTabPage()
    public void UpdateTabPage()
    {
        // Refreshes the step tab that is currently shown.
        this.TabPageSteps.CurrentStepTab.UpdateTabPage(null);
    }
   #endregion
   #region SelectNode
   public void SelectNode(Model.NodeTag nt)
   {
        TreeNode tn=null;
        // Searches the whole Steps tree for the node carrying nt and throws if none is found, so
        // the selection never changes to nothing.
        this.TabPageSteps.StepsTree.FindNode(nt,this.TabPageSteps.StepsTree.Nodes,ref tn);
       if(tn==null)throw new Exception();
       this.TabPageSteps.StepsTree.SelectedNode=tn;
   }
   #endregion
    public void ViewDataFile()
    {
        // These results commands run the summary report button's handlers with null sender and
        // event args.
        this.TabPageSteps.buttonSummaryReport.ViewDataFile_Click(null, null);        
    }
   #region Results (After Run To Completion)
   public void ViewSummary()
   {
        this.TabPageSteps.buttonSummaryReport.SummaryReport_Click(null, null);
   }
   public void ViewResultsAllSteps()
   {
    this.TabPageSteps.buttonSummaryReport.ResultsAllSteps_Click(null, null);
   }
   #endregion
}
    #endregion
}
