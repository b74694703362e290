/*
 * XLS export file-browse and file-sheets handlers that take untyped sender and parameter objects.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public interface IXLSExportCommmands
    {
        void ExecuteFileBrowse(object sender, object parms);
        void ExecuteFileSheets(object sender, object parms);
    }
}
