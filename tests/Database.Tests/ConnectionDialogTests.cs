using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using UiDialog = Microsoft.Data.ConnectionUI.DataConnectionDialog;

namespace Database.Tests
{
    /// <summary>Opens the connection dialog (run under xvfb-run) and answers it from a timer.</summary>
    public class ConnectionDialogTests
    {
        static string ShowAndAccept(Statistica.ADONETSupport.DataConnectionDialog dlg, bool saveSelection)
        {
            string seen = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is UiDialog ui && ui.Visible)
                    {
                        timer.Stop();
                        seen = ui.SelectedDataSource?.Name + "/" + ui.SelectedDataProvider?.Name + "/" + ui.ConnectionString;
                        ui.SaveSelection = saveSelection;
                        ui.DialogResult = DialogResult.OK;
                        return;
                    }
            };
            timer.Start();
            Assert.True(dlg.ShowDialog());
            timer.Dispose();
            return seen;
        }

        [Fact]
        public void DialogPicksTheProviderAndRemembersTheSavedSelection()
        {
            try
            {
                var dlg = new Statistica.ADONETSupport.DataConnectionDialog { Provider = "Npgsql", ConnectString = Db.Npgsql };
                Assert.Equal("Npgsql/Npgsql/" + Db.Npgsql, ShowAndAccept(dlg, true));
                Assert.Equal("Npgsql", dlg.Provider);

                // With no provider given, the saved data source and provider are selected again.
                var again = new Statistica.ADONETSupport.DataConnectionDialog();
                Assert.Equal("Npgsql/Npgsql/", ShowAndAccept(again, false));
                Assert.Equal("Npgsql", again.Provider);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\AlreRen\DB\ADO.NET", false);
            }
        }
    }
}
