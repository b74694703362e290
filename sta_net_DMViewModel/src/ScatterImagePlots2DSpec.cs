using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public partial class ScatterImagePlots2DSpec
    {
    }
}
