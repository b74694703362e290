/*
 * Dialog that binds to the shared LaunchTraceabilityViewModel, initialised with the service and
 * the alphabetical-order flag, and expands the launcher tree after its first render, when the
 * tree's item containers exist.
 */
using ProcessDataExplorer.Model;
using ProcessDataExplorer.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ProcessDataExplorer
{
    public partial class LaunchTraceabilityDlg : WindowBase
    {
        public LaunchTraceabilityDlg(IBatchGenealogyServiceProxy service, bool bSysViewAlphabeticalDefault)
        {
            this.InitializeComponent();
            // Insert code required on object creation below this point.

            LaunchTraceabilityViewModel viewmodel = LaunchTraceabilityViewModel.GetInstance();
            viewmodel.Init(service, bSysViewAlphabeticalDefault);
            this.DataContext = viewmodel;

            ContentRendered += LaunchTraceabilityDlg_ContentRendered;
            // Help topic ID that WindowBase passes to the native help call.
            HelpId = 16178;
        }

        private void LaunchTraceabilityDlg_ContentRendered(object sender, EventArgs e)
        {
            // Unsubscribing first keeps the expansion to a single run.
            ContentRendered -= LaunchTraceabilityDlg_ContentRendered;
            launcher.ExpandTree();
        }
    }
}
