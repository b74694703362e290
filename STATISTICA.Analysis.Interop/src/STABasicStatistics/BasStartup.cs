using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STABasicStatistics
{
    /// <summary>
    /// The startup panel of Basic Statistics, where the kind of analysis is chosen. Called by the Data Miner
    /// Recipe; its Guid and DispId are not confirmed.
    /// </summary>
    [ComImport]
    [Guid("C9E2C0F0-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface BasStartup
    {
        [DispId(1610809344)]
        BasicStatisticsConstants Statistics { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809344)] set; }
    }
}
