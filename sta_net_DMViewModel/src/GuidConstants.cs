namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// COM identifiers that the histogram and scatterplot view models take; values not confirmed.
    /// </summary>
    internal static class Constants
    {
        public const string INTERFACE_STANET_CLASSHISTOGRAMSPECIFICATIONS = "cfe0cb6b-f27a-455d-ab7a-0e5dd258624a";
        public const string INTERFACE_STANET_CLASSHISTOGRAM = "6a92d50f-4a89-42c7-868c-f40b0a91c38c";
        public const string INTERFACE_STANET_CLASSSCATTERPLOT = "48a6f507-8f11-45d6-9253-0bddc7fe3b9a";
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// COM identifiers (IID_ interfaces, CID_ classes) of data management view models; values not
    /// confirmed.
    /// </summary>
    internal static class IDs
    {
        public const string IID_ImportXLSSpec = "647f50f0-8918-4c82-beb6-0629d0b04668";
        public const string CID_ImportXLS = "db95d754-e90b-4c31-8eeb-9bcdbd543426";
        public const string IID_InDBEnterpriseDataConfigurationSpec = "dd00521c-9496-4f84-a948-99974f4c702e";
        public const string CID_InDBEnterpriseDataConfiguration = "f5d95b95-f9a4-4561-b5c6-a5cfec4fe00c";
        public const string IID_MatchCasesSpec = "17fe641c-092b-4017-90ba-e5bb49df5634";
    }
}
