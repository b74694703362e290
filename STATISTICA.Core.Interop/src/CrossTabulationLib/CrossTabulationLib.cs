using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CrossTabulationLib
{
    // The host's cross-tabulation library, named by sta_net_DMModel: GUIDs and enum values not confirmed.

    public enum XTabAggregateType
    {
        XTabAggregateSum = 0,
    }

    public enum XTabMultipleIDType
    {
        XTabMultipleIDWarning = 0,
    }

    [ComImport, Guid("1414A90A-7797-4F84-A96F-CFD834E4BBF9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IStaCrossTab
    {
        bool SkipMissing { get; set; }
        bool PreCreateVariables { get; set; }
        bool PreserveRelativeVariableOrder { get; set; }
        bool SortOutputVariables { get; set; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Tabulate([MarshalAs(UnmanagedType.IDispatch)] object Input, string IDVariables, string ColumnVariables, string ValueVariables, XTabAggregateType AggregateType, XTabMultipleIDType MultipleIDType, bool b1, bool b2, string s1, string s2, string s3, string s4, string s5, string s6, int MaxColumns);
    }

    [ComImport, Guid("B3D239E7-F233-4F23-B225-385DD4E1B6DC"), CoClass(typeof(StaCrossTabClass))]
    public interface StaCrossTab : IStaCrossTab
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("063AF834-ED15-47AA-903D-4F5F038E3E6D"), ClassInterface(ClassInterfaceType.None)]
    public class StaCrossTabClass : IStaCrossTab, StaCrossTab
    {
        public virtual extern bool SkipMissing { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool PreCreateVariables { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool PreserveRelativeVariableOrder { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool SortOutputVariables { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Tabulate([MarshalAs(UnmanagedType.IDispatch)] object Input, string IDVariables, string ColumnVariables, string ValueVariables, XTabAggregateType AggregateType, XTabMultipleIDType MultipleIDType, bool b1, bool b2, string s1, string s2, string s3, string s4, string s5, string s6, int MaxColumns);
    }
}
