using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using AlreRen.DataMinerNodes.ViewModel;
using Xunit;

namespace DataMinerView.Tests
{
    /// <summary>
    /// The node editor's default look (sta_net_DMView Themes/Generic.xaml, which WPF cannot load here): the
    /// template holds every part EditDataMinerNode.OnApplyTemplate looks up, and each setter binds
    /// the editor to a member the node view models (ViewModelMainBase) have, so OK, Case, Weight,
    /// By Group (each with the editor as its parameter) and the options menu reach the node's commands.
    /// </summary>
    public class NodeEditorTemplateTests
    {
        static readonly XNamespace Wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string Generic = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "sta_net_DMView", "Themes", "Generic.xaml"));

        [Fact]
        public void EditorTemplateHoldsItsPartsAndBindsTheNodeCommands()
        {
            XElement style = XDocument.Load(Generic).Root.Elements(Wpf + "Style")
                .Single(s => (string)s.Attribute("TargetType") == "{x:Type local:EditDataMinerNode}");

            string[] names = style.Descendants().Select(e => (string)e.Attribute(X + "Name")).Where(n => n != null).ToArray();
            foreach (string part in new[] { "_ContainerGrid", "_PropertyPage", "_OptionsButton", "_OK", "Case", "Weight", "ByGroup", "_PropertyGridForKeyValue" })
                Assert.Contains(part, names);
            // OnApplyTemplate parses every menu item's Tag as an int; 2 is the create-macro item
            Assert.Equal(new[] { 0, 1, 2 }, style.Descendants(Wpf + "MenuItem").Select(m => int.Parse((string)m.Attribute("Tag"))).ToArray());

            var bound = style.Elements(Wpf + "Setter")
                .Select(s => new { Property = (string)s.Attribute("Property"), Path = Regex.Match((string)s.Attribute("Value") ?? "", @"^\{Binding (\w+)[,}]").Groups[1].Value })
                .Where(s => s.Path.Length > 0).ToArray();
            Assert.Equal(7, bound.Count(s => s.Property.EndsWith("Command")));
            foreach (var setter in bound)
                Assert.True(typeof(ViewModelMainBase).GetProperty(setter.Path) != null, setter.Property + " is bound to " + setter.Path + ", which the view models lack");
            // the handlers find the node's window from the sender they are given: the editor itself
            foreach (string button in new[] { "OK", "Case", "Weight", "ByGroup" })
                Assert.Equal("{Binding RelativeSource={RelativeSource Self}}", style.Elements(Wpf + "Setter")
                    .Where(s => (string)s.Attribute("Property") == button + "ButtonClickCommandParameter").Select(s => (string)s.Attribute("Value")).SingleOrDefault());
        }

        [Fact]
        public void EveryNodeWindowCanBeConfirmedOrClosed()
        {
            string src = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Generic)), "src");
            var stuck = Directory.GetFiles(src, "*.xaml", SearchOption.AllDirectories)
                .Select(f => new { File = f, Root = XDocument.Load(f).Root })
                .Where(w => w.Root.Name.LocalName == "WindowBaseForNode"
                    && !w.Root.Descendants().Any(e => e.Name.LocalName == "EditDataMinerNode"
                        || e.Name == Wpf + "Button" && e.Attributes().Any(a => new[] { "IsDefault", "IsCancel", "Click", "Command" }.Contains(a.Name.LocalName))))
                .Select(w => w.File.Substring(src.Length)).ToArray();
            Assert.Empty(stuck);
        }
    }
}
