/*
 * Declares nested helper types for MainViewModel, an options class carrying the state of a
 * Stepwise Model Builder workspace node, and a helper that switches off STATISTICA's analysis
 * progress bar. Creating CDisableSTATISTICAProgressBar turns the bar off at once if it was on;
 * Reset puts back the earlier setting, and the finalizer calls Reset as a fallback.
 * SMBWorkspaceNodeOptions keeps every field out of XML serialization, so its values exist only in
 * memory.
 */
#region Using directives

using Maps = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using Sm = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;
using Sta = STATISTICA;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views;

#endregion

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    /// <summary>
    /// Main view model class for Stepwise Model Builder
    /// </summary>
    public partial class MainViewModel : ViewModelBaseSMB
    {
        #region Local Enumeration Variables

        private enum PriorProbabilities
        {
            Estimated,
            Equal,
            UserDefined
        }

        private enum MissclassificationCost
        {
            Equal,
            UserDefined
        }

        #endregion 

        #region ModelBuilding Synchronous Methods

        public delegate void Delegate_SaveProjectForSMBNode();

        public delegate void Delegate_GetResultDocsForWorkspace(object results, string sModel, bool bAppend);
        #endregion
    }
    #region SMBWorkspaceNodeOptions

    
    /// <summary>
    /// This is an options class to hold workspace parameters for the
    /// Stepwise Model Builder module.
    /// </summary>
    [ComVisible(false)]
    public class SMBWorkspaceNodeOptions
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SMBWorkspaceNodeOptions class.
        /// </summary>
        /// <param name="p_IsSavedAsProjectFile">Shows that a project has been saved</param>
        /// <param name="p_SavedFilePath">Full path of the saved project file</param>
        public SMBWorkspaceNodeOptions(bool p_IsSavedAsProjectFile,
            string p_SavedFilePath, bool p_ShowClosePrompt)
        {
            // Save the options for this workspace node.
            m_IsSavedAsProjectFile = p_IsSavedAsProjectFile;
            m_SavedFilePath = p_SavedFilePath;
            m_ShowClosePrompt = p_ShowClosePrompt;
            // Whatever the arguments, a new instance starts with m_DiscardChanges false and no
            // view model from an opened project.
            m_DiscardChanges = false;
            m_NewViewModelFromOpenProject = null;
        }

        /// <summary>
        /// Field initializers still run here, so m_Results gets its own new collection, the flags
        /// start false, and m_NewViewModelFromOpenProject starts null.
        /// </summary>
        public SMBWorkspaceNodeOptions()
        {
            ;
        }
        #endregion

        /// <summary>
        /// Every field in this class is marked XmlIgnore, so XmlSerializer writes none of them.
        /// Each instance, including one that XmlSerializer builds, gets its own new
        /// StaDocCollectionClass.
        /// </summary>
        [XmlIgnoreAttribute]
        public global::STATISTICA.StaDocCollection m_Results = new global::STATISTICA.StaDocCollectionClass();

        [XmlIgnoreAttribute]
        public string m_SavedFilePath = "";

        [XmlIgnoreAttribute]
        public bool m_DiscardChanges;

        [XmlIgnoreAttribute]
        public bool m_IsSavedAsProjectFile;

        [XmlIgnoreAttribute]
        public bool m_ShowClosePrompt;

        [XmlIgnoreAttribute]
        public MainViewModel m_NewViewModelFromOpenProject = null;
    }
    #endregion SMBWorkspaceNodeOptions
}

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    #region DisableSTATISTICAProgressBar
    /// <summary>
    /// Manager to temporally disable STATISTICA's progress bar when need it.
    /// </summary>
    class CDisableSTATISTICAProgressBar
    {
        #region Declarations
        private Maps.MainViewModel m_Parameter;
        /// <summary>
        /// Null means there is nothing to restore; it becomes true only when Set found the bar on
        /// and turned it off.
        /// </summary>
        private bool? m_bEnableProgressBar = null;
        #endregion Declarations

        #region Constructor
        internal CDisableSTATISTICAProgressBar(Maps.MainViewModel param)
        {
            m_Parameter = param;
            // Because the constructor calls Set, creating the object is what disables the bar.
            Set();
        }
        #endregion Constructor

        #region Methods
        internal void Set()
        {
            // All three references must be non-null, otherwise Set does nothing. If the bar is
            // already off, nothing is recorded, so Reset will not switch it on.
            if (m_Parameter != null && m_Parameter.ContainerAnalysis != null && m_Parameter.App != null)
            {
                bool bEnableProgressBar = m_Parameter.App.Option.Analysis.DisplayProgressBar;
                if (bEnableProgressBar)
                {
                    m_bEnableProgressBar = bEnableProgressBar;
                    m_Parameter.App.Option.Analysis.DisplayProgressBar = false;
                }
            }
        }

        internal void Reset()
        {
            // The option is restored only if Set recorded a value. Clearing both fields afterwards
            // makes later Reset calls, including the finalizer's, do nothing, and it turns Set
            // into a no-op on this instance.
            if (m_bEnableProgressBar.HasValue && m_bEnableProgressBar.HasValue && m_Parameter != null && m_Parameter.ContainerAnalysis != null && m_Parameter.App != null)
            {
                m_Parameter.App.Option.Analysis.DisplayProgressBar = m_bEnableProgressBar.Value;
            }
            m_bEnableProgressBar = null;
            m_Parameter = null;
        }
        #endregion Methods

        #region Destructor
        /// <summary>
        /// This runs only when the garbage collector finalizes the instance, so code that needs the
        /// bar back at a known point should call Reset itself.
        /// </summary>
        ~CDisableSTATISTICAProgressBar()
        {
            Reset();
        }
        #endregion Destructor
    }
    #endregion DisableSTATISTICAProgressBar
}
