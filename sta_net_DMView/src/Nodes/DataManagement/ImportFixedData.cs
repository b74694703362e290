using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the ImportFixedData editor (its XAML design is not in this assembly): the node editor showing
    /// the native import dialog, which its caller finds as "_ImportFixedDataHost".
    /// </summary>
    public class ImportFixedData : ViewModelDialog
    {
        protected override UIElement CreateBody()
        {
            return NodeEditorShowing("_ImportFixedDataHost", new ImportFixedDataHost());
        }
    }
}
