namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using AlreRen.WpfControlLibrary;

    /// <summary>
    /// A window that allows the user to specify prior values
    /// </summary>
    public partial class ResultsSpecifyPriorValuesDialog : WindowBaseForNode
    {
		/// <summary>
        /// default constructor
        /// </summary>
        public ResultsSpecifyPriorValuesDialog()
        {
            // Loads the XAML, which attaches the OK and Cancel Click handlers by name; renaming a
            // handler here breaks that wiring.
            InitializeComponent();
		}

        #region Command Handling


        /// <summary>
        /// Takes EventArgs rather than RoutedEventArgs; delegate contravariance still lets the XAML
        /// Click attribute bind it.
        /// </summary>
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

    /// <summary>
    /// A window that allows the user to define a case
    /// </summary>
    public partial class ResultsUserDefinedCaseDialog : WindowBaseForNode
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public ResultsUserDefinedCaseDialog()
        {
            // Creates ButtonOK and ButtonCancel, whose Click attributes name the handlers below.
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


    /// <summary>
    /// A window shown while training is in progress.
    /// </summary>
    public partial class ResultsTrainingInProgressDialog : WindowBaseForNode
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public ResultsTrainingInProgressDialog()
        {
            InitializeComponent();
        }

        #region Command Handling

        /// <summary>
        /// The XAML defines only this button, so nothing in this window sets a true result.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion Command Handling
    }
}
