using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// The zoom panel laid over the pages of a node dialog.
    /// </summary>
    public class SpecsZoomPanel : Grid
    {
    }
}
