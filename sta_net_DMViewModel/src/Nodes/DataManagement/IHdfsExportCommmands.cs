/*
 * Single command contract: ExecuteBrowse takes only the sender, with no event arguments.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public interface IHdfsExportCommmands
    {
        void ExecuteBrowse(object sender);
    }
}
