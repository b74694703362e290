using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    public static partial class Funcs
    {
        // The form sta_net_WoE (Weight of Evidence) calls: the same host selector with the variables to check
        // beforehand (PreSelected).
        [DllImport("stl_tbas.dll", EntryPoint = "InternalSelectVariables1PROCEED", CallingConvention = CallingConvention.StdCall)]
        public static extern int InternalSelectVariables1PROCEED(ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1, int[] PreSelected);
    }
}
