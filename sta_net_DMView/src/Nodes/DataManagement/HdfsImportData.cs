using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the HdfsImportData editor (its XAML design is not in this assembly): the node editor
    /// showing the native import dialog, which its caller finds as "_ImportDataHost".
    /// </summary>
    public class HdfsImportData : ViewModelDialog
    {
        protected override UIElement CreateBody()
        {
            return NodeEditorShowing("_ImportDataHost", new ImportDataHost());
        }
    }
}
