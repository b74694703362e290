// Stand-in for the host's dictionary: KeyAt and ItemAt as WorkspacePub (014) calls them late-bound
// on an SVB node's parameters.
namespace StatisticaHost
{
    public partial class DictionaryClass
    {
        public object KeyAt(int Index) => get_KeyAt(Index);

        public object ItemAt(int Index) => get_ItemAt(Index);
    }
}
