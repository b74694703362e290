using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the ImportData editor (its XAML design is not in this assembly): the node editor showing
    /// the native import dialog, which its caller finds as "_ImportDataHost".
    /// </summary>
    public class ImportData : ViewModelDialog
    {
        protected override UIElement CreateBody()
        {
            return NodeEditorShowing("_ImportDataHost", new ImportDataHost());
        }
    }
}
