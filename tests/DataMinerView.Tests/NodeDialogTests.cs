using System;
using System.IO;
using System.Text.RegularExpressions;
using AlreRen.DataMinerNodes.ViewModel;
using Xunit;

namespace DataMinerView.Tests
{
    /// <summary>
    /// The node dialogs whose design is code (sta_net_DMView's ViewModelDialog and its subclasses, read as text, as WPF
    /// cannot load here): a node's own dialog is the node editor, whose OK runs the view model's OK command;
    /// a sub-dialog's OK, and the GNIP view model's OK, name members that the objects they are given have.
    /// </summary>
    public class NodeDialogTests
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        static string View(string file) { return File.ReadAllText(Path.Combine(Root, "sta_net_DMView", "src", file)); }

        [Fact]
        public void CodeOnlyNodeDialogsAreTheNodeEditorAndTheirOKsNameMembersThatExist()
        {
            // a node's own dialog: ViewModelDialog's body is the editor, whose OK runs the view model's OK command
            Assert.Matches(@"protected ViewModelDialog\(\)\s*\{[^}]*Content = CreateBody\(\);", View("ViewModelDialog.cs"));
            Assert.Matches(@"UIElement CreateBody\(\)\s*\{\s*return new EditDataMinerNode\(\);", View("ViewModelDialog.cs"));
            string bag = View("BagPlots2D.cs");
            Assert.Contains("class BagPlots2D : ViewModelDialog", bag);
            Assert.DoesNotContain("base(", bag);
            Assert.Contains("<Setter Property=\"OKButtonClickCommand\" Value=\"{Binding OKButtonClickedCommand}\" />",
                File.ReadAllText(Path.Combine(Root, "sta_net_DMView", "Themes", "Generic.xaml")));
            Assert.NotNull(typeof(ViewModelMainBase).GetProperty("OKButtonClickedCommand"));

            // each sub-dialog's OK runs a command of the object sta_net_DMModel gives it as DataContext: each name of the
            // path is a property of the sta_net_DMViewModel class of that step, the last one a command
            var subDialogs = new[]
            {
                new { File = "GLMWithinEffectDailog.cs", Classes = new[] { "Nodes/GLM/GLMCustomDesign.cs", "Nodes/GLM/GLMSpecifications.cs" } },
                new { File = "GLMEffectsWithinDesign.cs", Classes = new[] { "Nodes/GLM/GLMCustomDesign.cs", "Nodes/GLM/GLMSpecifications.cs" } },
                new { File = "GLMBetweenEffectDailog.cs", Classes = new[] { "Nodes/GDM/GDMTraditionalAnalysis.cs", "Nodes/GDM/GDMSpecifications.cs" } },
                new { File = "CrossValidationTestSample.cs", Classes = new[] { "DataMiningAnalysis/TestSampleSpecification.cs" } },
            };
            foreach (var dialog in subDialogs)
            {
                Match ok = Regex.Match(View(dialog.File), @": base\(""([\w.]+)""\)");
                Assert.True(ok.Success, dialog.File + " names no OK command");
                string[] path = ok.Groups[1].Value.Split('.');
                Assert.Equal(dialog.Classes.Length, path.Length);
                for (int i = 0; i < path.Length; i++)
                    Assert.Matches(@"public [\w.]*" + (i == path.Length - 1 ? "RelayCommand" : "") + @" " + path[i] + @"\b",
                        File.ReadAllText(Path.Combine(Root, "sta_net_DMViewModel", "src", dialog.Classes[i])));
            }

            // the GNIP view model's OK calls a window method by name: the GNIP window has it
            string called = Regex.Match(File.ReadAllText(Path.Combine(Root, "sta_net_DMViewModel", "src", "Nodes", "DataManagement", "GNIPImportData.cs")),
                @"InvokeMember\(""(\w+)""").Groups[1].Value;
            Assert.Matches(@"public void " + called + @"\(\)", View(Path.Combine("Nodes", "DataManagement", "GNIPImportData.cs")));
        }
    }
}
