/*
 * Text export file-browse handler that takes untyped sender and parameter objects.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public interface ITextExportCommmands
    {
        void ExecuteFileBrowse(object sender, object parms);
    }
}
