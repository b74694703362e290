using AlreRen.Common;
using AlreRen.Workspaces;
using AlreRen.Workspaces.ViewModels;
using STATISTICA;
using STATISTICADataMiner;
using Xunit;

namespace Workspaces.Tests
{
    public class ModuleTests
    {
        // What BaseModule<ExportToDatabaseViewModel>.Activate does before it shows the dialog (WPF does
        // not run here): the page is made and handed the host Application.
        [Fact]
        public void ExportPageStartsFromTheActiveSpreadsheet()
        {
            var app = new StatisticaHost.ApplicationClass();
            var module = new AlreRen.Modules.BaseModule<ExportToDatabaseViewModel>();
            var empty = module.CreateViewModel(app);
            Assert.False(empty.FromActiveEnabled);
            Assert.Equal("", empty.DataSourcePath);

            app.Spreadsheets.New("Sales");
            var page = module.CreateViewModel(app);
            Assert.True(page.FromActive);
            Assert.Equal("Sales", page.DataSourcePath);
            Assert.False(page.FromEnterpriseEnabled);
            Assert.False(page.CanExecute);
            page.Connection = "Host=127.0.0.1;Database=stat_test";
            page.TableName = "Results";
            Assert.True(page.CanExecute);
            Assert.Equal("Results => Host=127.0.0.1;Database=stat_test", page.CombineText);

            var shell = new ModuleShellViewModel<ExportToDatabaseViewModel>(page, module);
            Assert.Same(page, shell.ActiveItem);
            Assert.True(shell.CanExecute);
        }

        class WritebackNode : WorkspaceNode
        {
            public override AnalyticOperation Operation { get; set; }
            public override object CreateViewModel() { return new DatabaseWritebackNodeViewModel(this); }
            public override string CLSID { get { return "{00000000-0000-0000-0000-000000000042}"; } }
            public override string Name { get { return "Write back"; } }
            public override void Execute(object InputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData) { ppOutputData = null; }
        }

        // The write-back node's dialog edits a copy of the node's operation, seeded from it.
        [Fact]
        public void WritebackDialogEditsACopyOfTheNodesOperation()
        {
            var operation = new DatabaseWritebackOperation { Connection = "Provider=SQLOLEDB.1;Data Source=db", TableName = "Scores" };
            var node = new WritebackNode { Operation = operation };
            var vm = (DatabaseWritebackNodeViewModel)node.CreateViewModel();
            Assert.Equal("Scores => Provider=SQLOLEDB.1;Data Source=db", vm.CombineText);
            Assert.NotSame(operation, vm.State);
            vm.TableName = "Other";
            Assert.Equal("Scores", operation.TableName);
            Assert.Equal("Scores", vm.State.TableName);
        }
    }
}
