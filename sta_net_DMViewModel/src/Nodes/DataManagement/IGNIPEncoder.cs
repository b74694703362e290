/*
 * String transform contract with separate encode and decode methods.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public interface IGNIPEncoder
    {
        string EncodeValue(string s);
        string DecodeValue(string s);
    }
}
