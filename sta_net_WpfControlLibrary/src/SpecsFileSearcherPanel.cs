using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// The panel of a text-mining node that holds the paths the documents are found in.
    /// </summary>
    public class SpecsFileSearcherPanel : StackPanel
    {
    }
}
