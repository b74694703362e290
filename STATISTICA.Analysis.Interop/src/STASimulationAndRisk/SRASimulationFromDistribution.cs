/*
 * Declares the managed view of a COM dual interface for a dialog-style automation object, so .NET
 * code can drive it by vtable or through IDispatch. Every member is an InternalCall stub with no
 * managed body; each call is forwarded by the runtime to the COM object. The first thirteen
 * members repeat the base interface's members with DispIds 0 to 12, keeping the vtable slots in
 * line. After them come the Variables accessor pair, the integer settings and a read-only
 * SimulationResults object.
 */
namespace STASimulationAndRisk
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Reflection;
	
	/// <summary>
	/// ComImport with this Guid binds the interface to the registered COM IID, and FDual with
	/// FDispatchable allows both early-bound vtable calls and late-bound IDispatch calls.
	/// DefaultMember names Name, which carries DispId 0, the default value member.
	/// </summary>
	[ComImport]
	[Guid("C9E2C3AB-3D45-11D4-9FF4-00C04FA0D540")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Name")]
	public interface SRASimulationFromDistribution : StaAnalysisDialog
	{
		/// <summary>
		/// A ComImport interface lays out its vtable only from the members it declares itself, so
		/// the inherited members are repeated here with new, in their base order. Moving or
		/// dropping one would shift every later slot and send calls to the wrong native method.
		/// </summary>
		[DispId(0)]
		new System.String Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
		/// <summary>
		/// Application and Parent come back as IDispatch pointers typed as Object, so callers use
		/// them late-bound or cast them to a known interface.
		/// </summary>
		[DispId(1)]
		new System.Object Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(2)]
		new System.Object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		/// <summary>
		/// OK returns a native Int32 result; Cancel returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		new System.Int32 OK();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		new void Cancel();
		/// <summary>
		/// The Results members are set-only. Values marked UnmanagedType.Struct travel as VARIANTs,
		/// so each can hold whatever shape the COM side accepts.
		/// </summary>
		[DispId(5)]
		new System.Object ResultsSelection { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(5)] set; }
		[DispId(6)]
		new System.Object ResultsSelectionOption { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(6)] set; }
		[DispId(7)]
		new System.Object ResultsVariables { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(7)] set; }
		/// <summary>
		/// ResultsOption is passed as a plain 32-bit integer, not a VARIANT.
		/// </summary>
		[DispId(8)]
		new System.Int32 ResultsOption { [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(8)] set; }
		[DispId(9)]
		new System.Object ResultsCodes { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(9)] set; }
		/// <summary>
		/// The file name is marshaled as a BSTR.
		/// </summary>
		[DispId(10)]
		new System.String ResultsSaveFileName { [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(10)] set; }
		[DispId(11)]
		new System.Object ResultsValues { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(11)] set; }
		[DispId(12)]
		new System.Object ResultsOutputFields { [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(12)] set; }
		
		/// <summary>
		/// Variables is split into two SpecialName methods under one DispId because the getter
		/// returns a BSTR while the setter takes a VARIANT. A C# property cannot have a getter and
		/// setter of different types.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.BStr)]
		System.String get_Variables();
		
		/// <summary>
		/// The VARIANT parameter lets callers pass a string or any other value the COM object
		/// accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(1610809344)]
		void set_Variables([In, MarshalAs(UnmanagedType.Struct)] System.Object newVal);
		
		/// <summary>
		/// Each property's get and set share one DispId, and the IDs advance by two from one
		/// property to the next.
		/// </summary>
		[DispId(1610809346)]
		System.Int32 MonteCarloMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809346)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809346)]
			set;
		}
		
		[DispId(1610809348)]
		System.Int32 LHSMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809348)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809348)]
			set;
		}
		
		[DispId(1610809350)]
		System.Int32 ImanConoverMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809350)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809350)]
			set;
		}
		
		[DispId(1610809352)]
		System.Int32 LHSwithImanMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809352)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809352)]
			set;
		}
		
		[DispId(1610809354)]
		System.Int32 NORTAMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809354)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809354)]
			set;
		}
		
		/// <summary>
		/// NumberOfSamples crosses as a plain Int32 in both directions.
		/// </summary>
		[DispId(1610809356)]
		System.Int32 NumberOfSamples
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809356)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809356)]
			set;
		}
		
		/// <summary>
		/// Flag-like settings such as this one are typed Int32, as the COM interface declares them,
		/// not bool.
		/// </summary>
		[DispId(1610809358)]
		System.Int32 IsSeedRandomNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809358)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809358)]
			set;
		}
		
		[DispId(1610809360)]
		System.Int32 RandomSeedNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809360)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809360)]
			set;
		}
		
		[DispId(1610809362)]
		System.Int32 TruncateSimulationData
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809362)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809362)]
			set;
		}
		
		[DispId(1610809364)]
		System.Int32 IsAutoUpdateSameSheet
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809364)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809364)]
			set;
		}
		
		/// <summary>
		/// SimulationResults is read-only and returns an IDispatch object, typed here as Object.
		/// </summary>
		[DispId(1610809366)]
		System.Object SimulationResults
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(1610809366)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		
	}
}
