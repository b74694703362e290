/*
 * Declares a second dual COM interface to a dialog object outside the CLR. It has the same members
 * and dispatch ids 0 to 12 as PLSStartup, plus one read-write TypeOfAnalysis setting. No managed
 * code implements it, so each call is forwarded through the runtime callable wrapper to the COM
 * object. A cast to it succeeds only if that object supports the Guid below.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Security.Permissions;

namespace STAMSPC
{
    /// <summary>
    /// The Guid differs from PLSStartup's, so an object implementing one interface need not
    /// implement the other. Declaration order again fixes the vtable slots, so members must not be
    /// reordered.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("C9E2C333-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    public interface SimpleMSPCStartup : StaAnalysisDialog
    {
        
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
        
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)] 
        [DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        
        /// <summary>
        /// As in PLSStartup, the Results members are write-only and marshaled as VARIANTs, except
        /// ResultsOption (int) and ResultsSaveFileName (BSTR).
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(8)]
        int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        
        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }
        
		/// <summary>
		/// TypeOfAnalysis reads and writes the same MSPCTypeOfAnalysis type, so one property covers
		/// both accessors. It reuses DispId 1610809344, which PLSStartup gives to Variables.
		/// Dispatch ids are resolved per interface, so the two do not clash.
		/// </summary>
		[DispId(1610809344)]
        MSPCTypeOfAnalysis TypeOfAnalysis {
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809344)]
	        get; 
	        [MethodImpl(MethodImplOptions.InternalCall)]
	        [DispId(1610809344)]
	        [param: In]
	        set; 
        }
    }
}
