using System;

using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    using VM = AlreRen.DataMinerNodes.ViewModel;
    using STA = AlreRen.STATISTICA;

    /// <summary>
    /// The ElasticSearch dialog's code behind file.
    /// </summary>
    public partial class ElasticSearch : WindowBaseForNode
    {
        /// <summary>
        /// The ElasticSearch dialog's constructor.
        /// </summary>
        public ElasticSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog after setting the specifications.
        /// </summary>
        /// <param name="hwnd">Handle to the STATISTICA main window.</param>
        /// <param name="iTest">In case of testing, the current ViewModel, otherwise <c>null</c>.</param>
        /// <returns><c>true</c> or <c>false</c></returns>
        public override bool? ShowDialog(int hwnd, VM.IModelUnitTesting iTest)
        {

            // A DataContext of any other type leaves the password box empty and the dialog still
            // opens.
            if (DataContext != null && DataContext is AlreRen.DataMinerNodes.ViewModel.ElasticSearch)
            {
                VM.ElasticSearch elasticSearch = DataContext as AlreRen.DataMinerNodes.ViewModel.ElasticSearch;

                // ESUserName must not be null here, since Trim is called on it before the
                // emptiness test.
                if (!string.IsNullOrEmpty(elasticSearch.Specifications.ESUserName.Trim()))
                {
                    // The password box is filled only when a user name is set, because only then
                    // does SetIfsdfasValues store a password.
                    ConnectionSpec.ESPwdBox.Password = elasticSearch.Specifications.DeserializeObject(elasticSearch.Specifications.ESPwd);
                }
            }

            // The base call runs only after the password box is filled, so the dialog opens with
            // the stored value in place.
            return base.ShowDialog(hwnd, iTest);
        }

        /// <summary>
        /// Sets the values for user name and password into the ViewModel.
        /// </summary>
        /// <remarks>For some data, we need to validate the input if not done on the fly when typing.</remarks>
        public void SetIfsdfasValues()
        {
            if (DataContext != null && DataContext is AlreRen.DataMinerNodes.ViewModel.ElasticSearch)
            {
                VM.ElasticSearch elasticSearch = DataContext as AlreRen.DataMinerNodes.ViewModel.ElasticSearch;

                // We do only store them if we have a user 
                if (!string.IsNullOrEmpty(elasticSearch.Specifications.ESUserName.Trim()))
                {
                    // PasswordBox.Password is not data bound, so the value has to be copied into
                    // the ViewModel here and stored only in encoded form.
                    elasticSearch.Specifications.ESPwd = elasticSearch.Specifications.SerializeObject(ConnectionSpec.ESPwdBox.Password);
                }
            }
        }
    }
}
