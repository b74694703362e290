using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// The page of a text-mining node on which the documents to index are found. Definition says
    /// where in the node's settings the search choices are kept; TabCtrlMain is the tab control the
    /// page sits in.
    /// </summary>
    public class SpecsFileSearcher : StackPanel
    {
        public static readonly DependencyProperty DefinitionProperty = DependencyProperty.Register(
            "Definition", typeof(FileSearcherDefinition), typeof(SpecsFileSearcher), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty TabCtrlMainProperty = DependencyProperty.Register(
            "TabCtrlMain", typeof(TabControl), typeof(SpecsFileSearcher), new FrameworkPropertyMetadata(null));

        public FileSearcherDefinition Definition
        {
            get { return (FileSearcherDefinition)GetValue(DefinitionProperty); }
            set { SetValue(DefinitionProperty, value); }
        }

        public TabControl TabCtrlMain
        {
            get { return (TabControl)GetValue(TabCtrlMainProperty); }
            set { SetValue(TabCtrlMainProperty, value); }
        }
    }
}
