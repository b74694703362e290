/*
 * Offers one check box per target language of generated deployment code, each tagged with the
 * matching string from Keys. Keys and Values are parallel by index, so the defaults give 1 to SVB,
 * C and CSharp and 0 to the other five. The order in which the controls are added does not follow
 * Keys; only the Tag ties a box to its key. InitializeProperties passes the analysis identifier
 * through to the base for properties and controls.
 */
using System;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
    [System.Runtime.InteropServices.Guid("B33DEDB5-10FC-4404-9462-04A54D7A358E")]
    public class ModelBuildingOption : StepTabBase
    {

        #region Windows Forms Controls

        private CheckBox checkBoxSVB;
        private CheckBox checkBoxTeradata;
        private CheckBox checkBoxCPP;
        private CheckBox checkBoxUDF;
        private CheckBox checkBoxCSharp;
        private CheckBox checkBoxSQL;
        private CheckBox checkBoxJava;
        private CheckBox checkBoxSAS;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public ModelBuildingOption()
        {
            InitializeComponent();
            AddMouseMoveEventsForControl();
        }

        public override void InitializeProperties(ref object tag, ref object nodetag,
            string tabpagename, bool issteptab, ref object parentnodetag, object analysisidentifier)
        {
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag, analysisidentifier);
            base.InitializeControls(analysisidentifier);
        }
        internal override string TabPageTitleID
        {
            get
            {
                return ApplicationResource.ID_STATISTICA_ModelBuilding_TabPage_CodeGenerator_Title;
            }
        }

        protected override string[] Keys
        {
            get
            {
                return new string[]{
                                       "CodeForDeploymentSVB", "CodeForDeploymentC", "CodeForDeploymentCSharp", "CodeForDeploymentSAS", 
									   "CodeForDeploymentJava", "CodeForDeploymentSQL", "CodeForDeploymentTeradata", "CodeForDeploymentUDF"
                                   };
            }
        }

        /// <summary>
        /// Must keep eight entries in the same order as Keys.
        /// </summary>
        protected override object[] Values
        {
            get
            {
                return new object[] {
                                        1, 1, 1, 0, 0, 0, 0, 0
                                    };
            }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each box's Tag is set directly to its key string, not through resources, so renaming a
        /// key means changing both this and Keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelBuildingOption));
            this.checkBoxSVB = new System.Windows.Forms.CheckBox();
            this.checkBoxTeradata = new System.Windows.Forms.CheckBox();
            this.checkBoxCPP = new System.Windows.Forms.CheckBox();
            this.checkBoxUDF = new System.Windows.Forms.CheckBox();
            this.checkBoxCSharp = new System.Windows.Forms.CheckBox();
            this.checkBoxSQL = new System.Windows.Forms.CheckBox();
            this.checkBoxJava = new System.Windows.Forms.CheckBox();
            this.checkBoxSAS = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxSVB
            // 
            resources.ApplyResources(this.checkBoxSVB, "checkBoxSVB");
            this.checkBoxSVB.Name = "checkBoxSVB";
            this.checkBoxSVB.Tag = "CodeForDeploymentSVB";
            this.checkBoxSVB.UseVisualStyleBackColor = true;
            // 
            // checkBoxTeradata
            // 
            resources.ApplyResources(this.checkBoxTeradata, "checkBoxTeradata");
            this.checkBoxTeradata.Name = "checkBoxTeradata";
            this.checkBoxTeradata.Tag = "CodeForDeploymentTeradata";
            this.checkBoxTeradata.UseVisualStyleBackColor = true;
            // 
            // checkBoxCPP
            // 
            resources.ApplyResources(this.checkBoxCPP, "checkBoxCPP");
            this.checkBoxCPP.Name = "checkBoxCPP";
            this.checkBoxCPP.Tag = "CodeForDeploymentC";
            this.checkBoxCPP.UseVisualStyleBackColor = true;
            // 
            // checkBoxUDF
            // 
            resources.ApplyResources(this.checkBoxUDF, "checkBoxUDF");
            this.checkBoxUDF.Name = "checkBoxUDF";
            this.checkBoxUDF.Tag = "CodeForDeploymentUDF";
            this.checkBoxUDF.UseVisualStyleBackColor = true;
            // 
            // checkBoxCSharp
            // 
            resources.ApplyResources(this.checkBoxCSharp, "checkBoxCSharp");
            this.checkBoxCSharp.Name = "checkBoxCSharp";
            this.checkBoxCSharp.Tag = "CodeForDeploymentCSharp";
            this.checkBoxCSharp.UseVisualStyleBackColor = true;
            // 
            // checkBoxSQL
            // 
            resources.ApplyResources(this.checkBoxSQL, "checkBoxSQL");
            this.checkBoxSQL.Name = "checkBoxSQL";
            this.checkBoxSQL.Tag = "CodeForDeploymentSQL";
            this.checkBoxSQL.UseVisualStyleBackColor = true;
            // 
            // checkBoxJava
            // 
            resources.ApplyResources(this.checkBoxJava, "checkBoxJava");
            this.checkBoxJava.Name = "checkBoxJava";
            this.checkBoxJava.Tag = "CodeForDeploymentJava";
            this.checkBoxJava.UseVisualStyleBackColor = true;
            // 
            // checkBoxSAS
            // 
            resources.ApplyResources(this.checkBoxSAS, "checkBoxSAS");
            this.checkBoxSAS.Name = "checkBoxSAS";
            this.checkBoxSAS.Tag = "CodeForDeploymentSAS";
            this.checkBoxSAS.UseVisualStyleBackColor = true;
            // 
            // ModelBuildingOption
            // 
            this.Controls.Add(this.checkBoxSVB);
            this.Controls.Add(this.checkBoxTeradata);
            this.Controls.Add(this.checkBoxCPP);
            this.Controls.Add(this.checkBoxUDF);
            this.Controls.Add(this.checkBoxCSharp);
            this.Controls.Add(this.checkBoxSQL);
            this.Controls.Add(this.checkBoxJava);
            this.Controls.Add(this.checkBoxSAS);
            this.Name = "ModelBuildingOption";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
