/*
 * A wizard page that collects a monitor name and picks the script text (m_SVBCode) to deploy
 * before handing control to the shared Start object. On entry, InitializeControls relabels the
 * finish button and rebuilds the script combo from m_Start.AnalysisID through GetTypeOfIndex.
 * Selecting a combo entry raises SelectedIndexChanged, which loads the script: a built-in file,
 * the custom deployment code, or nothing for CustomSVB. Typing a name raises TextChanged, and the
 * button is then enabled through StepOK. NextFinish checks the name and then the script before
 * calling m_Start.NextFinish. State shared with other pages lives on m_Start: ObjMonitor,
 * IndexOfSVBCode, AnalysisID and the wizard buttons.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using STATISTICA;
using STATISTICA_SPC;

namespace Monitor
{
    /// <summary>
    /// Combo entries are matched to types by their resource text, so the combo, FromComboBoxString
    /// and the ComboBoxSelectedIndex setter all depend on the same Resources lookups.
    /// </summary>
    internal class AddCreateMonitor : Monitor.UserControlDerived
    {
        /// <summary>
        /// Resource keys are this prefix plus a TypeOfSVBCode name, e.g. "ID_STATISTICA_" +
        /// "CustomSVB" gives "ID_STATISTICA_CustomSVB". Combo items and FromComboBoxString must use
        /// the same keys.
        /// </summary>
        internal const string sPrefix = "ID_STATISTICA_";   
        /// <summary>
        /// Null until a script is loaded or read. StepOK treats null and whitespace-only text alike
        /// as missing and returns 2 for both.
        /// </summary>
        private string m_SVBCode = null;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBoxCreateMonitorDeploymentFilename;
        protected System.Windows.Forms.Label labelCreateMonitorAnalysis;
        private System.Windows.Forms.TextBox textBoxAnalysisName;
        protected System.Windows.Forms.TextBox textBoxCreateMonitorMonitorName;
        protected System.Windows.Forms.Label labelCreateMonitorMonitorname;
        protected System.Windows.Forms.Label labelSelectCode;
        private System.Windows.Forms.Button buttonSelectSVBCode;
        private System.Windows.Forms.ComboBox comboBoxSVBCode;
        private System.Windows.Forms.GroupBox groupBoxSVBCode;
        private System.Windows.Forms.Label labelCustomFileName;
        private System.Windows.Forms.TextBox textBoxSVBFileName;
        private System.Windows.Forms.Button buttonViewSVB;
        private System.Windows.Forms.GroupBox groupBoxAnalysisConfiguration;
        private Label labelHelp;

        /// <summary>
        /// AddCreateMonitor.
        /// </summary>
        internal AddCreateMonitor()
        {
            // Required designer support
            InitializeComponent();
        } // AddCreateMonitor

        /// <summary>
        /// Runs on each entry to the page. The combo is filled before the name is set, so the
        /// selection handler has already loaded the script by the time TextChanged calls StepOK;
        /// with the order reversed, a valid name could still find no script.
        /// </summary>
        internal override void InitializeControls()
        {
            // On this page the finish button serves as Next.
            m_Start.buttonFinish.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Next");
            this.InitializeComboBox();

            // Shows the analysis name from Start; this page never reads the box back.
            this.textBoxAnalysisName.Text = m_Start.ModelName;
            // With no stored monitor name the button starts disabled. Typing in the name box is
            // then the only way on this page to enable it.
            m_Start.buttonFinish.Enabled = (m_Start.ObjMonitor != null && m_Start.ObjMonitor.m_MonitorName != null);
            if (m_Start.buttonFinish.Enabled)
            {                
                // Setting the text raises TextChanged when it differs, and EnableNextButton then
                // recomputes the button from StepOK, replacing the value set just above.
                this.textBoxCreateMonitorMonitorName.Text = m_Start.ObjMonitor.m_MonitorName;
            }
            m_Start.buttonBack.Enabled = true;
        } // InitializeControls

        /// <summary>
        /// Fills the combo with entries that depend on the analysis, then selects one, which loads
        /// the matching script.
        /// </summary>
        private void InitializeComboBox()
        {
            // Reset first so the type is always recomputed from AnalysisID below; a choice made on
            // an earlier visit is not carried over.
            m_Start.IndexOfSVBCode = TypeOfSVBCode.NotSelected;
            if (this.comboBoxSVBCode.Items != null)
            {
                // Cleared on every entry to the page. The list holds the analysis-matched script
                // first, then CustomSVB unless the match already is CustomSVB.
                this.comboBoxSVBCode.Items.Clear();
                // build up the comboBox 
                if (this.comboBoxSVBCode.Items.Count <= 0)
                {
                    // Example: a naive Bayes id gives DataMiningModels, so the list holds that
                    // text followed by the CustomSVB text. A null id gives CustomSVB, so the list
                    // has that single entry.
                    TypeOfSVBCode ZI = GetTypeOfIndex(m_Start.AnalysisID, m_Start);
                    this.comboBoxSVBCode.Items.Add(ResourceFunctions.Resources(Monitor.AddCreateMonitor.sPrefix + ZI.ToString()));
                    if (ZI != TypeOfSVBCode.CustomSVB) 
                    {
                        this.comboBoxSVBCode.Items.Add(ResourceFunctions.Resources(Monitor.AddCreateMonitor.sPrefix + STATISTICA_SPC.TypeOfSVBCode.CustomSVB.ToString()));
                    }
                } // if
            }

            if (m_Start.IndexOfSVBCode == TypeOfSVBCode.NotSelected )
            {
                m_Start.IndexOfSVBCode = GetTypeOfIndex(m_Start.AnalysisID, m_Start);
            }
            // Changing the selected item raises SelectedIndexChanged, which loads the matching
            // script and help text.
            ComboBoxSelectedIndex = m_Start.IndexOfSVBCode;
        } // InitializeComboBox

        /// <summary>
        /// Called after a rejected name. Selecting all the text lets the user overwrite it
        /// directly.
        /// </summary>
        internal void FocusConfigurationNameControl()
        {
            this.textBoxCreateMonitorMonitorName.Focus();
            this.textBoxCreateMonitorMonitorName.SelectAll();
        } // FocusConfigurationNameControl

        /// <summary>
        /// A null id gives CustomSVB and 0 gives DefaultSVB. A known analysis gives its script
        /// family, and any other id gives CustomSVB. The id must box an int or an int-based enum,
        /// otherwise the cast throws.
        /// </summary>
        internal static TypeOfSVBCode GetTypeOfIndex(object analysisid, Start start)
        {
            TypeOfSVBCode TypeOf = TypeOfSVBCode.CustomSVB;

            if (analysisid != null)
            {
                if ((int)analysisid == 0)
                {
                    TypeOf = TypeOfSVBCode.DefaultSVB;
                }
                else
                {
                    // Any int casts to AnalysisIdentifier; ids not listed in the cases fall to
                    // default.
                    switch ((AnalysisIdentifier)analysisid)
                    {
                        // U/ANBC, DiscFun, TreeAnal, NaBay, MultiNN, RBFNN
                        case AnalysisIdentifier.ID_STATSTICA_NeuralNetworksClassificationUnknownError:
                        case AnalysisIdentifier.ID_STATISTICA_DiscriminantFunctionAnalysis:
                        case AnalysisIdentifier.ID_STATISTICA_TreeAnalysisClassificationAndRegression:
                        case AnalysisIdentifier.ID_STATISTICA_NaiveBayes:
                        case AnalysisIdentifier.ID_STATISTICA_MultiLayerPerceptron:
                        case AnalysisIdentifier.ID_STATISTICA_RadialBasisFunctionPerceptron:
                        case AnalysisIdentifier.ID_STATISTICA_MultivariateAdaptiveRegressionSplines:
                        case AnalysisIdentifier.ID_STATISTICA_TreeGain:
                        case AnalysisIdentifier.ID_STATISTICA_BoostedTrees:
                        case AnalysisIdentifier.ID_STATISTICA_MARSplinesForSPC:
                        case AnalysisIdentifier.ID_STATISTICA_ClassificationTreesQualibLimits:
                        case AnalysisIdentifier.ID_STATISTICA_ClassificationTreesProductionLimits:
                        case AnalysisIdentifier.ID_STATISTICA_EnhancedClassificationTreesQualibLimits:
                        case AnalysisIdentifier.ID_STATISTICA_EnhancedClassificationTreesProductionLimits:
                        case AnalysisIdentifier.ID_STATISTICA_DataMinerBinaryOutcomeProjectAtQualib:
                        case AnalysisIdentifier.ID_STATISTICA_DataMinerBinaryOutcomeProjectAtProduction:
                            TypeOf = TypeOfSVBCode.DataMiningModels;
                            break;
                        case AnalysisIdentifier.ID_STATISTICA_MultivariateAdaptiveNeuralNetworks: // SANN Deployment
                            TypeOf = TypeOfSVBCode.SANNModels;
                            break; 
                        // The same id splits on Start's MSPC object. A null m_MSPC, or one not
                        // marked multi-phase, gives MSPCModels.
                        case AnalysisIdentifier.ID_STATISTICA_MultivariateSPCDeployment: 
                            // Check for Batch Process.
                            if((start.m_MSPC != null) && (start.m_MSPC.m_MultiplePhaseMSPC == true))
                            {
                                TypeOf = TypeOfSVBCode.MSPCMultiPhaseDeployment;
                            }
                            else
                            {
                                TypeOf = TypeOfSVBCode.MSPCModels;
                            }
                            break;
                        case AnalysisIdentifier.ID_STATISTICA_DataMinerRecipeAtQualib:
                            TypeOf = TypeOfSVBCode.DataMinerRecipeProjects;
                            break;
                        default:
                            if ((int)analysisid == 0)
                            {
                                TypeOf = STATISTICA_SPC.TypeOfSVBCode.DefaultSVB;
                            }
                            else
                            {
                                TypeOf = TypeOfSVBCode.CustomSVB;
                            }
                            break;
                    } // switch
                } // else
            }
            else 
            {
                TypeOf = TypeOfSVBCode.CustomSVB;                
            }
            return TypeOf;
        } // GetTypeOfIndex

        /// <summary>
        /// Runs when the finish button is pressed, which this page labels Next. The wizard advances
        /// only when StepOK is 0 and the name differs from the default text.
        /// </summary>
        internal override void NextFinish()
        {
            // The typed name is stored before validation, so it stays on ObjMonitor even when the
            // step is refused.
            m_Start.ObjMonitor.m_MonitorName = this.textBoxCreateMonitorMonitorName.Text;
            // The name check runs first. A blank name or the unchanged default name (compared
            // exactly after trimming) keeps the wizard on this page.
            if ((m_Start.ObjMonitor.m_MonitorName.Trim() == ResourceFunctions.Resources("ID_STATISTICS_Monitor_DefaultName")) || (this.StepOK() == 1))
            {
                // StepOK is called again to pick the message. A result of 1 means the name was
                // blank; otherwise the name matched the default.
                String[] sMB = ResourceFunctions.Resources(new String[] { (this.StepOK() == 1) ? "ID_STATISTICS_Monitor_EmptyMonitorName" : "ID_STATISTICS_Monitor_DefaultNameError", "ID_STATISTICA" });
                MessageBox.Show(sMB[0], sMB[1], MessageBoxButtons.OK);
                this.FocusConfigurationNameControl();
                return;
            }

            // Only checked once the name passes, so a missing script is reported second.
            if (this.StepOK() == 2)
            {
                // Reached with an accepted name but a null or blank script, for example when
                // CustomSVB is selected and no file has been read yet.
                String[] sMB = ResourceFunctions.Resources(new String[] { "ID_STATISTICS_Monitor_SVBCodeEmpty", "ID_STATISTICA" });
                MessageBox.Show(sMB[0], sMB[1], MessageBoxButtons.OK);
                return;
            }

            // Reached only with a non-blank name other than the default and a non-blank script.
            m_Start.NextFinish();
        } // NextFinish 

        /// <summary>
        /// Returns false for a null, missing or unreadable file. In that case m_SVBCode keeps its
        /// previous value.
        /// </summary>
        internal bool SVBCodeText(String filename)
        {
            if ((filename != null) && File.Exists(filename))
            {
                try
                {
                    // The whole file is read as one string, and the using block closes the reader
                    // before true is returned.
                    using (StreamReader reader = new StreamReader(filename))
                    {
                        this.m_SVBCode = reader.ReadToEnd();
                    }
                }
                catch
                {
                    // Any exception is reported as false, including a failed open when the file
                    // vanished after the Exists check or access is denied.
                    return false;
                } // catch
                return true;
            }
            return false;
        } // SVBCodeText        

        /// <summary>
        /// Returns 0 when both are set, 1 when the name is blank or whitespace, and 2 when the
        /// script is null or blank. The name takes precedence.
        /// </summary>
        private int StepOK()
        {
            int iStepOK = 0;
            // A name of spaces only trims to length 0 and counts as blank.
            if (this.textBoxCreateMonitorMonitorName.Text.Trim().Length <= 0)
            {
                iStepOK = 1;
                return iStepOK;
            }
            else if ((this.m_SVBCode == null) || (this.m_SVBCode.Trim().Length <= 0))
            {
                iStepOK = 2;
            }

            return iStepOK;
        } // StepOK

        /// <summary>
        /// Only the name box calls this, so NextFinish checks the script again.
        /// </summary>
        private void EnableNextButton()
        {
            // StepOK includes the script check, so a name typed while no script is loaded still
            // leaves the button disabled.
            m_Start.buttonFinish.Enabled = (StepOK() == 0);
        } // EnableNextButton

        /// <summary>
        /// Loads m_SVBCode for the selected type: built-in types from a file, and DefaultSVB from
        /// Start's custom deployment. The selection handler does not call it for CustomSVB.
        /// </summary>
        private void DefaultSVBCode()
        {
            // If DefaultSVB is chosen without a custom deployment, neither branch runs and the
            // current script stays.
            if ((this.ComboBoxSelectedIndex != TypeOfSVBCode.CustomSVB)  && (this.ComboBoxSelectedIndex != TypeOfSVBCode.DefaultSVB))
            {
                // Built-in scripts live under the application path in the data miner folder. The
                // file name comes from the key "ID_STATISTICA_SVB_" plus the type, e.g.
                // "ID_STATISTICA_SVB_SANNModels".
                String filename = (m_Start.STATISTICAApplication.Path + "\\" + ResourceFunctions.ID_STATISTICA_DataMinerFolderName + "\\" + Monitor.ResourceFunctions.Resources("ID_STATISTICA_SVB_" + ((TypeOfSVBCode)this.ComboBoxSelectedIndex).ToString()));
                // The result is not checked here. If the built-in file is missing, NextFinish
                // reports a script that is still null through StepOK.
                SVBCodeText(filename);
            }  
            else if (m_Start.m_CustomDeployment != null && ((TypeOfSVBCode)this.ComboBoxSelectedIndex == STATISTICA_SPC.TypeOfSVBCode.DefaultSVB))
            {
                // A blank custom path means the deployment code is held in memory rather than in a
                // file.
                String filename = m_Start.CustomPathToSVB;
                if ((filename == null) || (filename.Trim().Length < 1))
                {
                    this.m_SVBCode = m_Start.CustomSVBDeploymentCode;
                }
                else
                {
                    // A non-blank path is read from disk. If the read fails, the previous script
                    // remains.
                    SVBCodeText(m_Start.CustomPathToSVB);
                }
            }                        
        } // DefaultSVBCode

        /// <summary>
        /// Maps a display string back to its type by comparing it with the resource text of enum
        /// values 0 to 6 only. Text that matches none of them, or a type above 6, comes back as
        /// CustomSVB.
        /// </summary>
        private TypeOfSVBCode FromComboBoxString(String sItem)
        {
            String sText = null;
            for (int iI = 0; iI < 7; iI++)
            {
                sText = ResourceFunctions.Resources(Monitor.AddCreateMonitor.sPrefix + ((TypeOfSVBCode)iI).ToString());
                // The comparison is exact and case-sensitive against the localized text, so combo
                // entries must come from this same Resources call.
                if ((sText != null) && (sText == sItem))
                {
                    return (TypeOfSVBCode)iI;
                }
            }
            return TypeOfSVBCode.CustomSVB;
        } // FromComboBoxString

        /// <summary>
        /// Joins a shared prefix text and a per-type text with a newline. For SANNModels, the
        /// second part comes from key "ID_STATISTICA_HELP_SANNModels".
        /// </summary>
        private void HelpText()
        {
            this.labelHelp.Text = ResourceFunctions.Resources("ID_STATISTICA_HELP_AddCreateMonitor_PreFix") + "\n" + ResourceFunctions.Resources("ID_STATISTICA_HELP_" + ((TypeOfSVBCode)this.ComboBoxSelectedIndex).ToString());
        }

        /// <summary>
        /// Raised by typing, and also when InitializeControls sets a different text, so the button
        /// state follows every name change.
        /// </summary>
        private void textBoxCreateMonitorMonitorName_TextChanged(object sender, System.EventArgs e)
        {
            EnableNextButton();
        }

        private void buttonSelectSVBCode_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog iOpenFileDialog = new OpenFileDialog();
            iOpenFileDialog.Filter = ResourceFunctions.Resources("ID_STATISTICA_SVBFilter");
            // The dialog starts at the path already in the box, which may have been typed using
            // file-system autocomplete.
            iOpenFileDialog.FileName = this.textBoxSVBFileName.Text;
            // On cancel nothing changes. On OK the box shows the new path even if reading it
            // fails.
            if (iOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxSVBFileName.Text = iOpenFileDialog.FileName;
                this.SVBCodeText(this.textBoxSVBFileName.Text);
            }
        }

        private void comboBoxSVBCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The file label, path box and browse button are usable only while CustomSVB is
            // selected. Other types take their script from DefaultSVBCode.
            this.EnableCustomSVB = ((TypeOfSVBCode)this.ComboBoxSelectedIndex == TypeOfSVBCode.CustomSVB);
            if ((TypeOfSVBCode)ComboBoxSelectedIndex != TypeOfSVBCode.CustomSVB)
            {
                DefaultSVBCode();
            }
            else
            {
                // Choosing CustomSVB drops the loaded script, so Next reports it missing until a
                // file is read.
                this.m_SVBCode = null;
            } // else

            // Help is refreshed after the script on every selection change, including the one made
            // on page entry.
            HelpText();
        }

        private void buttonViewSVB_Click(object sender, System.EventArgs e)
        {
            // The field is passed by ref, so the viewer can replace the stored script.
            SVBView iSVBView = new SVBView(ref this.m_SVBCode);
            iSVBView.ShowDialog(this);
        }

        private void buttonViewPMML_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(m_Start.PMML, ResourceFunctions.Resources("ID_STATISTICA")); 
        }


        /// <summary>
        /// Reads the box directly, so it reflects unsaved typing. ObjMonitor.m_MonitorName is
        /// written only by NextFinish.
        /// </summary>
        internal String MonitorName
        {
            get
            {
                return this.textBoxCreateMonitorMonitorName.Text;
            }
        } // MonitorName        

        /// <summary>
        /// Write-only. Toggles the label, path box and browse button together; the view button
        /// keeps its state.
        /// </summary>
        private bool EnableCustomSVB
        {
            set
            {
                this.labelCustomFileName.Enabled = value;
                this.textBoxSVBFileName.Enabled = value;
                this.buttonSelectSVBCode.Enabled = value;
            }
        } // EnableCustomSVB

        /// <summary>
        /// Exposes the same field that StepOK checks, so setting it from outside changes whether
        /// NextFinish proceeds. The finish button is not re-evaluated when it is set.
        /// </summary>
        internal String SVBCode { get { return this.m_SVBCode; } set { this.m_SVBCode = value; } }

        /// <summary>
        /// Carries a TypeOfSVBCode in both directions, converted to and from the selected entry's
        /// resource text.
        /// </summary>
        private TypeOfSVBCode ComboBoxSelectedIndex
        {
             // Reads the selected item's text, so an item must be selected before this is read.
             get{return FromComboBoxString(this.comboBoxSVBCode.SelectedItem.ToString());}
             set
             { 
                // NotSelected has no combo entry, so it is shown as CustomSVB. The item is found
                // by its resource text, which must match a string added in InitializeComboBox.
                TypeOfSVBCode zSVB = value; 
                if (zSVB == TypeOfSVBCode.NotSelected)
                {
                    zSVB = TypeOfSVBCode.CustomSVB;
                }
                // Example: MSPCModels selects the entry whose text comes from key
                // "ID_STATISTICA_MSPCModels".
                this.comboBoxSVBCode.SelectedItem = ResourceFunctions.Resources(sPrefix + zSVB.ToString()); 
            }
        } // ComboBoxSelectedIndex

        /// <summary>
        /// A fixed key that does not change with the selected script type.
        /// </summary>
        internal override String HelpID
        {
            get
            {
                return "ID_Deployment_HelpID_AddCreateMonitor";

            } // get
        } // HelpID

        #region Component Designer generated code

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container. The base Dispose then releases the control and its
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCreateMonitor));
            this.groupBoxCreateMonitorDeploymentFilename = new System.Windows.Forms.GroupBox();
            this.groupBoxSVBCode = new System.Windows.Forms.GroupBox();
            this.buttonViewSVB = new System.Windows.Forms.Button();
            this.textBoxSVBFileName = new System.Windows.Forms.TextBox();
            this.buttonSelectSVBCode = new System.Windows.Forms.Button();
            this.labelCustomFileName = new System.Windows.Forms.Label();
            this.comboBoxSVBCode = new System.Windows.Forms.ComboBox();
            this.labelSelectCode = new System.Windows.Forms.Label();
            this.labelCreateMonitorAnalysis = new System.Windows.Forms.Label();
            this.textBoxAnalysisName = new System.Windows.Forms.TextBox();
            this.textBoxCreateMonitorMonitorName = new System.Windows.Forms.TextBox();
            this.labelCreateMonitorMonitorname = new System.Windows.Forms.Label();
            this.groupBoxAnalysisConfiguration = new System.Windows.Forms.GroupBox();
            this.labelHelp = new System.Windows.Forms.Label();
            this.groupBoxCreateMonitorDeploymentFilename.SuspendLayout();
            this.groupBoxSVBCode.SuspendLayout();
            this.groupBoxAnalysisConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCreateMonitorDeploymentFilename
            // 
            this.groupBoxCreateMonitorDeploymentFilename.AccessibleDescription = null;
            this.groupBoxCreateMonitorDeploymentFilename.AccessibleName = null;
            resources.ApplyResources(this.groupBoxCreateMonitorDeploymentFilename, "groupBoxCreateMonitorDeploymentFilename");
            this.groupBoxCreateMonitorDeploymentFilename.BackgroundImage = null;
            this.groupBoxCreateMonitorDeploymentFilename.Controls.Add(this.groupBoxSVBCode);
            this.groupBoxCreateMonitorDeploymentFilename.Controls.Add(this.labelCreateMonitorAnalysis);
            this.groupBoxCreateMonitorDeploymentFilename.Controls.Add(this.textBoxAnalysisName);
            this.groupBoxCreateMonitorDeploymentFilename.Font = null;
            this.groupBoxCreateMonitorDeploymentFilename.Name = "groupBoxCreateMonitorDeploymentFilename";
            this.groupBoxCreateMonitorDeploymentFilename.TabStop = false;
            // 
            // groupBoxSVBCode
            // 
            this.groupBoxSVBCode.AccessibleDescription = null;
            this.groupBoxSVBCode.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSVBCode, "groupBoxSVBCode");
            this.groupBoxSVBCode.BackgroundImage = null;
            this.groupBoxSVBCode.Controls.Add(this.buttonViewSVB);
            this.groupBoxSVBCode.Controls.Add(this.textBoxSVBFileName);
            this.groupBoxSVBCode.Controls.Add(this.buttonSelectSVBCode);
            this.groupBoxSVBCode.Controls.Add(this.labelCustomFileName);
            this.groupBoxSVBCode.Controls.Add(this.comboBoxSVBCode);
            this.groupBoxSVBCode.Controls.Add(this.labelSelectCode);
            this.groupBoxSVBCode.Font = null;
            this.groupBoxSVBCode.Name = "groupBoxSVBCode";
            this.groupBoxSVBCode.TabStop = false;
            // 
            // buttonViewSVB
            // 
            this.buttonViewSVB.AccessibleDescription = null;
            this.buttonViewSVB.AccessibleName = null;
            resources.ApplyResources(this.buttonViewSVB, "buttonViewSVB");
            this.buttonViewSVB.BackgroundImage = null;
            this.buttonViewSVB.Font = null;
            this.buttonViewSVB.Name = "buttonViewSVB";
            this.buttonViewSVB.UseVisualStyleBackColor = true;
            this.buttonViewSVB.Click += new System.EventHandler(this.buttonViewSVB_Click);
            // 
            // textBoxSVBFileName
            // 
            this.textBoxSVBFileName.AccessibleDescription = null;
            this.textBoxSVBFileName.AccessibleName = null;
            resources.ApplyResources(this.textBoxSVBFileName, "textBoxSVBFileName");
            this.textBoxSVBFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxSVBFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.textBoxSVBFileName.BackgroundImage = null;
            this.textBoxSVBFileName.Font = null;
            this.textBoxSVBFileName.Name = "textBoxSVBFileName";
            // 
            // buttonSelectSVBCode
            // 
            this.buttonSelectSVBCode.AccessibleDescription = null;
            this.buttonSelectSVBCode.AccessibleName = null;
            resources.ApplyResources(this.buttonSelectSVBCode, "buttonSelectSVBCode");
            this.buttonSelectSVBCode.BackgroundImage = null;
            this.buttonSelectSVBCode.Font = null;
            this.buttonSelectSVBCode.Name = "buttonSelectSVBCode";
            this.buttonSelectSVBCode.UseVisualStyleBackColor = true;
            this.buttonSelectSVBCode.Click += new System.EventHandler(this.buttonSelectSVBCode_Click);
            // 
            // labelCustomFileName
            // 
            this.labelCustomFileName.AccessibleDescription = null;
            this.labelCustomFileName.AccessibleName = null;
            resources.ApplyResources(this.labelCustomFileName, "labelCustomFileName");
            this.labelCustomFileName.Font = null;
            this.labelCustomFileName.Name = "labelCustomFileName";
            // 
            // comboBoxSVBCode
            // 
            this.comboBoxSVBCode.AccessibleDescription = null;
            this.comboBoxSVBCode.AccessibleName = null;
            resources.ApplyResources(this.comboBoxSVBCode, "comboBoxSVBCode");
            this.comboBoxSVBCode.BackgroundImage = null;
            this.comboBoxSVBCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSVBCode.Font = null;
            this.comboBoxSVBCode.FormattingEnabled = true;
            this.comboBoxSVBCode.Name = "comboBoxSVBCode";
            this.comboBoxSVBCode.SelectedIndexChanged += new System.EventHandler(this.comboBoxSVBCode_SelectedIndexChanged);
            // 
            // labelSelectCode
            // 
            this.labelSelectCode.AccessibleDescription = null;
            this.labelSelectCode.AccessibleName = null;
            resources.ApplyResources(this.labelSelectCode, "labelSelectCode");
            this.labelSelectCode.Font = null;
            this.labelSelectCode.Name = "labelSelectCode";
            // 
            // labelCreateMonitorAnalysis
            // 
            this.labelCreateMonitorAnalysis.AccessibleDescription = null;
            this.labelCreateMonitorAnalysis.AccessibleName = null;
            resources.ApplyResources(this.labelCreateMonitorAnalysis, "labelCreateMonitorAnalysis");
            this.labelCreateMonitorAnalysis.Font = null;
            this.labelCreateMonitorAnalysis.Name = "labelCreateMonitorAnalysis";
            // 
            // textBoxAnalysisName
            // 
            this.textBoxAnalysisName.AccessibleDescription = null;
            this.textBoxAnalysisName.AccessibleName = null;
            resources.ApplyResources(this.textBoxAnalysisName, "textBoxAnalysisName");
            this.textBoxAnalysisName.BackgroundImage = null;
            this.textBoxAnalysisName.Font = null;
            this.textBoxAnalysisName.Name = "textBoxAnalysisName";
            // 
            // textBoxCreateMonitorMonitorName
            // 
            this.textBoxCreateMonitorMonitorName.AccessibleDescription = null;
            this.textBoxCreateMonitorMonitorName.AccessibleName = null;
            resources.ApplyResources(this.textBoxCreateMonitorMonitorName, "textBoxCreateMonitorMonitorName");
            this.textBoxCreateMonitorMonitorName.BackgroundImage = null;
            this.textBoxCreateMonitorMonitorName.Font = null;
            this.textBoxCreateMonitorMonitorName.Name = "textBoxCreateMonitorMonitorName";
            this.textBoxCreateMonitorMonitorName.TextChanged += new System.EventHandler(this.textBoxCreateMonitorMonitorName_TextChanged);
            // 
            // labelCreateMonitorMonitorname
            // 
            this.labelCreateMonitorMonitorname.AccessibleDescription = null;
            this.labelCreateMonitorMonitorname.AccessibleName = null;
            resources.ApplyResources(this.labelCreateMonitorMonitorname, "labelCreateMonitorMonitorname");
            this.labelCreateMonitorMonitorname.Name = "labelCreateMonitorMonitorname";
            // 
            // groupBoxAnalysisConfiguration
            // 
            this.groupBoxAnalysisConfiguration.AccessibleDescription = null;
            this.groupBoxAnalysisConfiguration.AccessibleName = null;
            resources.ApplyResources(this.groupBoxAnalysisConfiguration, "groupBoxAnalysisConfiguration");
            this.groupBoxAnalysisConfiguration.BackgroundImage = null;
            this.groupBoxAnalysisConfiguration.Controls.Add(this.labelCreateMonitorMonitorname);
            this.groupBoxAnalysisConfiguration.Controls.Add(this.textBoxCreateMonitorMonitorName);
            this.groupBoxAnalysisConfiguration.Font = null;
            this.groupBoxAnalysisConfiguration.Name = "groupBoxAnalysisConfiguration";
            this.groupBoxAnalysisConfiguration.TabStop = false;
            // 
            // labelHelp
            // 
            this.labelHelp.AccessibleDescription = null;
            this.labelHelp.AccessibleName = null;
            resources.ApplyResources(this.labelHelp, "labelHelp");
            this.labelHelp.Font = null;
            this.labelHelp.Name = "labelHelp";
            // 
            // AddCreateMonitor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.groupBoxCreateMonitorDeploymentFilename);
            this.Controls.Add(this.groupBoxAnalysisConfiguration);
            this.Font = null;
            this.Name = "AddCreateMonitor";
            this.groupBoxCreateMonitorDeploymentFilename.ResumeLayout(false);
            this.groupBoxCreateMonitorDeploymentFilename.PerformLayout();
            this.groupBoxSVBCode.ResumeLayout(false);
            this.groupBoxSVBCode.PerformLayout();
            this.groupBoxAnalysisConfiguration.ResumeLayout(false);
            this.groupBoxAnalysisConfiguration.PerformLayout();
            this.ResumeLayout(false);

        } // InitializeComponent

        #endregion   

    } // AddCreateMonitor

} // Monitor
