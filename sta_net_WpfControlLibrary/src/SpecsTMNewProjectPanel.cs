using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// Where a specification panel marks a wrong entry; None marks nothing.
    /// </summary>
    public enum ErrorProviderPlacement
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>
    /// The panel of a text-mining node that names a new project to create;
    /// ErrorProviderPosition says where a wrong entry is marked.
    /// </summary>
    public class SpecsTMNewProjectPanel : StackPanel
    {
        public static readonly DependencyProperty ErrorProviderPositionProperty = DependencyProperty.Register(
            "ErrorProviderPosition", typeof(ErrorProviderPlacement), typeof(SpecsTMNewProjectPanel), new FrameworkPropertyMetadata(ErrorProviderPlacement.Right));

        public ErrorProviderPlacement ErrorProviderPosition
        {
            get { return (ErrorProviderPlacement)GetValue(ErrorProviderPositionProperty); }
            set { SetValue(ErrorProviderPositionProperty, value); }
        }
    }
}
