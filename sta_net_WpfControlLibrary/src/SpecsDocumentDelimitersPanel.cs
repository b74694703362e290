using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// The panel of a text-mining node that holds the document delimiter settings;
    /// ErrorProviderPosition says on which side a wrong entry is marked.
    /// </summary>
    public class SpecsDocumentDelimitersPanel : StackPanel
    {
        public static readonly DependencyProperty ErrorProviderPositionProperty = DependencyProperty.Register(
            "ErrorProviderPosition", typeof(Dock), typeof(SpecsDocumentDelimitersPanel), new FrameworkPropertyMetadata(Dock.Right));

        public Dock ErrorProviderPosition
        {
            get { return (Dock)GetValue(ErrorProviderPositionProperty); }
            set { SetValue(ErrorProviderPositionProperty, value); }
        }
    }
}
