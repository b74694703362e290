// Stand-in for the STATISTICA host application: what WorkspacePub (014) reads of a data miner workspace,
// the simplified UI mask it keeps as text and the workspace's window (unseen, at the origin).
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public partial class DataMinerClass
    {
        public string SimplifiedUIMask { get; set; } = string.Empty;

        public Window Window { get; } = new WindowClass();
    }
}
