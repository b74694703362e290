using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// The panel of a text-mining node that names an existing project to open;
    /// ErrorProviderPosition says where a wrong entry is marked.
    /// </summary>
    public class SpecsTMOpenExistingPanel : StackPanel
    {
        public static readonly DependencyProperty ErrorProviderPositionProperty = DependencyProperty.Register(
            "ErrorProviderPosition", typeof(ErrorProviderPlacement), typeof(SpecsTMOpenExistingPanel), new FrameworkPropertyMetadata(ErrorProviderPlacement.Right));

        public ErrorProviderPlacement ErrorProviderPosition
        {
            get { return (ErrorProviderPlacement)GetValue(ErrorProviderPositionProperty); }
            set { SetValue(ErrorProviderPositionProperty, value); }
        }
    }
}
