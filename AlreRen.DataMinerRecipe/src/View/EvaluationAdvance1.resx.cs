/*
 * Builds a step tab with four label and drop-down pairs whose captions, layout and choice lists
 * come from the class's resource file. Properties are initialised only by passing the call to the
 * base class.
 */
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
	/// <summary>
	/// Summary description for EvaluationAdvance1.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class EvaluationAdvance1 : StepTabBase
	{
        private System.Windows.Forms.Label labelLiftChartType;
        private System.Windows.Forms.ComboBox comboboxLiftChartType;
        private System.Windows.Forms.Label labelCumulativeLiftChart;
        private System.Windows.Forms.ComboBox comboboxCumulativeLiftChart;
        private System.Windows.Forms.Label labelResponseCategory;
        private System.Windows.Forms.ComboBox comboboxResponseCategory;
        private System.Windows.Forms.Label labelAutomaticVariablesFromPMML;
        private System.Windows.Forms.ComboBox comboboxAutomaticVariablesFromPMML;

		public EvaluationAdvance1()
		{
			// This call is required by the Windows.Forms form designer.
			InitializeComponent();
		}

		/// <summary>
		/// Each drop-down's Tag holds a key and a description joined by "$$$". Three of these
		/// strings are literals here, and the PMML drop-down reads its whole Tag from resources.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluationAdvance1));
            this.labelLiftChartType = new System.Windows.Forms.Label();
            this.comboboxLiftChartType = new System.Windows.Forms.ComboBox();
            this.labelCumulativeLiftChart = new System.Windows.Forms.Label();
            this.comboboxCumulativeLiftChart = new System.Windows.Forms.ComboBox();
            this.labelResponseCategory = new System.Windows.Forms.Label();
            this.comboboxResponseCategory = new System.Windows.Forms.ComboBox();
            this.labelAutomaticVariablesFromPMML = new System.Windows.Forms.Label();
            this.comboboxAutomaticVariablesFromPMML = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelLiftChartType
            // 
            resources.ApplyResources(this.labelLiftChartType, "labelLiftChartType");
            this.labelLiftChartType.Name = "labelLiftChartType";
            // 
            // comboboxLiftChartType
            // 
            this.comboboxLiftChartType.Items.AddRange(new object[] {
            resources.GetString("comboboxLiftChartType.Items"),
            resources.GetString("comboboxLiftChartType.Items1"),
            resources.GetString("comboboxLiftChartType.Items2")});
            resources.ApplyResources(this.comboboxLiftChartType, "comboboxLiftChartType");
            this.comboboxLiftChartType.Name = "comboboxLiftChartType";
            this.comboboxLiftChartType.Tag = "LiftChartType$$$Choose the lift chart type.";
            // 
            // labelCumulativeLiftChart
            // 
            resources.ApplyResources(this.labelCumulativeLiftChart, "labelCumulativeLiftChart");
            this.labelCumulativeLiftChart.Name = "labelCumulativeLiftChart";
            // 
            // comboboxCumulativeLiftChart
            // 
            this.comboboxCumulativeLiftChart.Items.AddRange(new object[] {
            resources.GetString("comboboxCumulativeLiftChart.Items"),
            resources.GetString("comboboxCumulativeLiftChart.Items1")});
            resources.ApplyResources(this.comboboxCumulativeLiftChart, "comboboxCumulativeLiftChart");
            this.comboboxCumulativeLiftChart.Name = "comboboxCumulativeLiftChart";
            this.comboboxCumulativeLiftChart.Tag = "CumulativeLiftChart$$$Compute cumulative lift chart.";
            // 
            // labelResponseCategory
            // 
            resources.ApplyResources(this.labelResponseCategory, "labelResponseCategory");
            this.labelResponseCategory.Name = "labelResponseCategory";
            // 
            // comboboxResponseCategory
            // 
            this.comboboxResponseCategory.Items.AddRange(new object[] {
            resources.GetString("comboboxResponseCategory.Items"),
            resources.GetString("comboboxResponseCategory.Items1"),
            resources.GetString("comboboxResponseCategory.Items2"),
            resources.GetString("comboboxResponseCategory.Items3"),
            resources.GetString("comboboxResponseCategory.Items4"),
            resources.GetString("comboboxResponseCategory.Items5"),
            resources.GetString("comboboxResponseCategory.Items6"),
            resources.GetString("comboboxResponseCategory.Items7"),
            resources.GetString("comboboxResponseCategory.Items8"),
            resources.GetString("comboboxResponseCategory.Items9"),
            resources.GetString("comboboxResponseCategory.Items10"),
            resources.GetString("comboboxResponseCategory.Items11"),
            resources.GetString("comboboxResponseCategory.Items12"),
            resources.GetString("comboboxResponseCategory.Items13"),
            resources.GetString("comboboxResponseCategory.Items14"),
            resources.GetString("comboboxResponseCategory.Items15"),
            resources.GetString("comboboxResponseCategory.Items16"),
            resources.GetString("comboboxResponseCategory.Items17"),
            resources.GetString("comboboxResponseCategory.Items18"),
            resources.GetString("comboboxResponseCategory.Items19"),
            resources.GetString("comboboxResponseCategory.Items20"),
            resources.GetString("comboboxResponseCategory.Items21")});
            resources.ApplyResources(this.comboboxResponseCategory, "comboboxResponseCategory");
            this.comboboxResponseCategory.Name = "comboboxResponseCategory";
            this.comboboxResponseCategory.Tag = "ResponseCategory$$$Specifies a response category for which to compute the lift or" +
    " gains chart.";
            // 
            // labelAutomaticVariablesFromPMML
            // 
            resources.ApplyResources(this.labelAutomaticVariablesFromPMML, "labelAutomaticVariablesFromPMML");
            this.labelAutomaticVariablesFromPMML.Name = "labelAutomaticVariablesFromPMML";
            // 
            // comboboxAutomaticVariablesFromPMML
            // 
            this.comboboxAutomaticVariablesFromPMML.Items.AddRange(new object[] {
            resources.GetString("comboboxAutomaticVariablesFromPMML.Items"),
            resources.GetString("comboboxAutomaticVariablesFromPMML.Items1")});
            resources.ApplyResources(this.comboboxAutomaticVariablesFromPMML, "comboboxAutomaticVariablesFromPMML");
            this.comboboxAutomaticVariablesFromPMML.Name = "comboboxAutomaticVariablesFromPMML";
            this.comboboxAutomaticVariablesFromPMML.Tag = resources.GetString("comboboxAutomaticVariablesFromPMML.Tag");
            // 
            // EvaluationAdvance1
            // 
            this.Controls.Add(this.labelLiftChartType);
            this.Controls.Add(this.comboboxLiftChartType);
            this.Controls.Add(this.labelCumulativeLiftChart);
            this.Controls.Add(this.comboboxCumulativeLiftChart);
            this.Controls.Add(this.labelResponseCategory);
            this.Controls.Add(this.comboboxResponseCategory);
            this.Controls.Add(this.labelAutomaticVariablesFromPMML);
            this.Controls.Add(this.comboboxAutomaticVariablesFromPMML);
            this.Name = "EvaluationAdvance1";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

		}

        public override void InitializeProperties ( ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag )
        {
            // No tab-specific setup is done; the refs are handed through unchanged.
            base.InitializeProperties ( ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag );
        }
	}
}
