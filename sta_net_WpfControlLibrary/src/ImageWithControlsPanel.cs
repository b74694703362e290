using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A panel that shows an image with controls laid over it. PathToControlOpenIniFile names
    /// the setting (an XPath into the node's settings) whose file the panel opens;
    /// IsContentSelectable lets the user select the content.
    /// </summary>
    public class ImageWithControlsPanel : Grid
    {
        public static readonly DependencyProperty IsContentSelectableProperty = DependencyProperty.Register(
            "IsContentSelectable", typeof(bool), typeof(ImageWithControlsPanel), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty PathToControlOpenIniFileProperty = DependencyProperty.Register(
            "PathToControlOpenIniFile", typeof(string), typeof(ImageWithControlsPanel), new FrameworkPropertyMetadata(null));

        public bool IsContentSelectable
        {
            get { return (bool)GetValue(IsContentSelectableProperty); }
            set { SetValue(IsContentSelectableProperty, value); }
        }

        public string PathToControlOpenIniFile
        {
            get { return (string)GetValue(PathToControlOpenIniFileProperty); }
            set { SetValue(PathToControlOpenIniFileProperty, value); }
        }
    }
}
