using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Dialogs, deployment and SVB helpers that the host program exports from its own
    /// libraries (the same stl_*.dll entry points that the other plug-ins import).
    /// </summary>
    public static partial class Funcs
    {
        [DllImport("stl_tab.dll", EntryPoint = "WinHelpSTATISTICA", CallingConvention = CallingConvention.StdCall)]
        public static extern void WinHelpSTATISTICA(int dwData, int nCmd);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InternalSelectVariables1PROCEED(ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InternalSelectVariables1Ex(ref object v, string Title, int MinSel1, int MaxSel1, ref object VarList1, string Text1, object VarTypes);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InternalSelectVariables2Ex(ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1,
            int MinSel2, int MaxSel2, int[] VarList2, int[] nvars2, string Text2, int nBoxes, int[] OutStruct, int Event, bool AllowMD, int[] Selected, int VarType);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InternalSelectVariables3Ex(ref object v, string Text1, int MinSel1, int MaxSel1, ref object VarList1,
            string Text2, int MinSel2, int MaxSel2, ref object VarList2, string Text3, int MinSel3, int MaxSel3, ref object VarList3, string Title, int[] VarTypes);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int SingleCodeSelection(ref object v, int Flag, string Prompt, int Event, int Var, int MinCode, int MaxCode, int[] OutSize, ref object SearchExpression);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InternalCodeSelectionDialog1(ref object v, int Flag, string Title, int CallbackPointsLoopCount, int NVars, int[] VarList,
            int[] DefaultValueList, int[] FirstCodePos, int MinCode, bool bMinCode, int MaxCode, bool bMaxCode, int[] EffectiveNumByVar, int NBoxes,
            int[] CallbackPoints, string Codes);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool InternalCrawlerBrowserDailog(ref object SelectedItems);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int EnterpriseMonitorDeploymentForDMR(ref object pmml, int id, int hwnd);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int EnterpriseMonitorDeploymentForDMREx(ref object pmml, int id, int hwnd, ref int Response, ref object Path);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int EnterpriseSVBMonitorDeployment(ref object code, ref object analysis, int hwnd);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int UpdateModelInEnterprise(ref object Path, ref object PMML, ref object AuditLog, ref object Comment, int Flag);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeployToSBDA(IntPtr hwndParent, object Server, ref object Dispatch, ref object ProcessingElementName, ref object Overwrite);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeployToSBDANamePrompt(IntPtr hwndParent, ref object ProcessingElementName, ref object Overwrite);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetScaleToAnalysis([MarshalAs(UnmanagedType.IDispatch)] object analysis, int Enabled, double Scale);

        [DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int QuoteStringSVB(ref object str);

        [DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int QuoteVarNameIfNeededSVB(ref object name);

        [DllImport("stl_func.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SVBRandomize(object val);
    }
}
