namespace AlreRen.DataMinerNodes.View.MachineLearning
{
	using System;
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
    /// Specify the cost charge to be used for each class during classification process.
    /// </summary>
	public partial class SpecsClassPenaltyDialog : WindowBaseForNode
	{
		/// <summary>
        /// Default constructor
		/// </summary>
		public SpecsClassPenaltyDialog()
		{
			// Loads the XAML and attaches ButtonOK_Click and ButtonCancel_Click; the Click
			// attribute values must match the method names below.
			InitializeComponent();
		}

		#region Command Handling

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = true;
		}

		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = false;
		}

		#endregion Command Handling
	}
}
