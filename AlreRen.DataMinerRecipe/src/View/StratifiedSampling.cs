/*
 * Builds a tab page holding one label and one combo box, whose two items, text, layout and Tag all
 * come from the class's resources. Property setup goes unchanged to the base tab, and the page
 * reports its stratified sampling help ID through HelpID.
 */
using AlreRen.DataMinerRecipe.Core;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Engine;
using System.Data;
namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Page to define Stratified Sampling properties
    /// </summary>
    [ComVisible(false)]
    public class StratifiedSampling : StepTabBase
    {
        private System.Windows.Forms.Label labelUsePercentDifferent;
        private System.Windows.Forms.ComboBox comboboxUsePercentDifferent;
        public StratifiedSampling()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StratifiedSampling));
            this.labelUsePercentDifferent = new System.Windows.Forms.Label();
            this.comboboxUsePercentDifferent = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelUsePercentDifferent
            // 
            resources.ApplyResources(this.labelUsePercentDifferent, "labelUsePercentDifferent");
            this.labelUsePercentDifferent.Name = "labelUsePercentDifferent";
            // 
            // comboboxUsePercentDifferent
            // 
            this.comboboxUsePercentDifferent.Items.AddRange(new object[] {
            resources.GetString("comboboxUsePercentDifferent.Items"),
            resources.GetString("comboboxUsePercentDifferent.Items1")});
            resources.ApplyResources(this.comboboxUsePercentDifferent, "comboboxUsePercentDifferent");
            this.comboboxUsePercentDifferent.Name = "comboboxUsePercentDifferent";
            this.comboboxUsePercentDifferent.Tag = resources.GetString("comboboxUsePercentDifferent.Tag");
            // 
            // StratifiedSampling
            // 
            this.Controls.Add(this.labelUsePercentDifferent);
            this.Controls.Add(this.comboboxUsePercentDifferent);
            this.Name = "StratifiedSampling";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            // Adds no handling of its own, so the page's setup depends entirely on what the base
            // tab does with these arguments.
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
        }
        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_StratifiedSampling;
            }
        }
    }
}
