/*
 * Non-COM contract that pairs a read-only ChooseHdfs switch with get and set methods for a server
 * id and a resource path.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public interface IHdfsSupport
    {
        bool ChooseHdfs { get; }
        string TempFilePath { get; set; }
        int GetServerID();
        void SetServerID(int ID);
        void SetResourcePath(string path);
        string GetResourcePath();
    }
}
