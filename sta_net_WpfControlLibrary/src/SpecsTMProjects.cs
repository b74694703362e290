using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// The page of a text-mining node on which its project (the index file) is chosen. ContentPath
    /// is the XPath of the settings the page shows; PrefixField names the setting group they are
    /// kept under.
    /// </summary>
    public class SpecsTMProjects : StackPanel
    {
        public static readonly DependencyProperty ContentPathProperty = DependencyProperty.Register(
            "ContentPath", typeof(string), typeof(SpecsTMProjects), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty PrefixFieldProperty = DependencyProperty.Register(
            "PrefixField", typeof(string), typeof(SpecsTMProjects), new FrameworkPropertyMetadata(null));

        public string ContentPath
        {
            get { return (string)GetValue(ContentPathProperty); }
            set { SetValue(ContentPathProperty, value); }
        }

        public string PrefixField
        {
            get { return (string)GetValue(PrefixFieldProperty); }
            set { SetValue(PrefixFieldProperty, value); }
        }
    }
}
