namespace AlreRen.DataMinerRecipe.View
{
    partial class MBNeuralNetworkWithDeployment
    {
        private System.Windows.Forms.Label labelMinHiddenUnitsMLP;
        private System.Windows.Forms.NumericUpDown numericUpDownMinHiddenUnitsMLP;
        private System.Windows.Forms.Label labelMaxHiddenUnitsMLP;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxHiddenUnitsMLP;
        private System.Windows.Forms.Label labelNetworksToTrain;
        private System.Windows.Forms.NumericUpDown numericUpDownNetworksToTrain;
        private System.Windows.Forms.Label labelNetworksToRetain;
        private System.Windows.Forms.NumericUpDown numericUpDownNetworksToRetain;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBNeuralNetworkWithDeployment));
            this.numericUpDownMinHiddenUnitsMLP = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxHiddenUnitsMLP = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNetworksToTrain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNetworksToRetain = new System.Windows.Forms.NumericUpDown();
            this.labelMinHiddenUnitsMLP = new System.Windows.Forms.Label();
            this.labelMaxHiddenUnitsMLP = new System.Windows.Forms.Label();
            this.labelNetworksToTrain = new System.Windows.Forms.Label();
            this.labelNetworksToRetain = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinHiddenUnitsMLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxHiddenUnitsMLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworksToTrain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworksToRetain)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownMinHiddenUnitsMLP
            // 
            resources.ApplyResources(this.numericUpDownMinHiddenUnitsMLP, "numericUpDownMinHiddenUnitsMLP");
            this.numericUpDownMinHiddenUnitsMLP.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownMinHiddenUnitsMLP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMinHiddenUnitsMLP.Name = "numericUpDownMinHiddenUnitsMLP";
            this.numericUpDownMinHiddenUnitsMLP.Tag = "MinHiddenUnitsMLP$$$MLP min. hidden units";
            this.numericUpDownMinHiddenUnitsMLP.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDownMaxHiddenUnitsMLP
            // 
            resources.ApplyResources(this.numericUpDownMaxHiddenUnitsMLP, "numericUpDownMaxHiddenUnitsMLP");
            this.numericUpDownMaxHiddenUnitsMLP.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownMaxHiddenUnitsMLP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxHiddenUnitsMLP.Name = "numericUpDownMaxHiddenUnitsMLP";
            this.numericUpDownMaxHiddenUnitsMLP.Tag = "MaxHiddenUnitsMLP$$$MLP max. hidden units";
            this.numericUpDownMaxHiddenUnitsMLP.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            // 
            // numericUpDownNetworksToTrain
            // 
            resources.ApplyResources(this.numericUpDownNetworksToTrain, "numericUpDownNetworksToTrain");
            this.numericUpDownNetworksToTrain.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownNetworksToTrain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNetworksToTrain.Name = "numericUpDownNetworksToTrain";
            this.numericUpDownNetworksToTrain.Tag = "NetworksToTrain$$$Networks to train";
            this.numericUpDownNetworksToTrain.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDownNetworksToRetain
            // 
            resources.ApplyResources(this.numericUpDownNetworksToRetain, "numericUpDownNetworksToRetain");
            this.numericUpDownNetworksToRetain.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownNetworksToRetain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNetworksToRetain.Name = "numericUpDownNetworksToRetain";
            this.numericUpDownNetworksToRetain.Tag = "NetworksToRetain$$$Networks to retain";
            this.numericUpDownNetworksToRetain.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelMinHiddenUnitsMLP
            // 
            resources.ApplyResources(this.labelMinHiddenUnitsMLP, "labelMinHiddenUnitsMLP");
            this.labelMinHiddenUnitsMLP.Name = "labelMinHiddenUnitsMLP";
            // 
            // labelMaxHiddenUnitsMLP
            // 
            resources.ApplyResources(this.labelMaxHiddenUnitsMLP, "labelMaxHiddenUnitsMLP");
            this.labelMaxHiddenUnitsMLP.Name = "labelMaxHiddenUnitsMLP";
            // 
            // labelNetworksToTrain
            // 
            resources.ApplyResources(this.labelNetworksToTrain, "labelNetworksToTrain");
            this.labelNetworksToTrain.Name = "labelNetworksToTrain";
            // 
            // labelNetworksToRetain
            // 
            resources.ApplyResources(this.labelNetworksToRetain, "labelNetworksToRetain");
            this.labelNetworksToRetain.Name = "labelNetworksToRetain";
            // 
            // MBNeuralNetworkWithDeployment
            // 
            this.Controls.Add(this.labelMinHiddenUnitsMLP);
            this.Controls.Add(this.numericUpDownMinHiddenUnitsMLP);
            this.Controls.Add(this.labelMaxHiddenUnitsMLP);
            this.Controls.Add(this.numericUpDownMaxHiddenUnitsMLP);
            this.Controls.Add(this.labelNetworksToTrain);
            this.Controls.Add(this.numericUpDownNetworksToTrain);
            this.Controls.Add(this.labelNetworksToRetain);
            this.Controls.Add(this.numericUpDownNetworksToRetain);
            this.Name = "MBNeuralNetworkWithDeployment";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinHiddenUnitsMLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxHiddenUnitsMLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworksToTrain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworksToRetain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
