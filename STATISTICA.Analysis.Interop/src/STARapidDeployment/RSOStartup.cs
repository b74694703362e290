/*
 * Declares a managed view of a native dual COM interface that extends the base dialog contract
 * with settable numbers and strings, read-only dispatch objects, counts and name lookups. Every
 * call goes straight to the native object, and nothing here holds state or runs code. The base
 * members are declared again first, with the same dispatch ids. Declaration order sets the vtable
 * slots, so members must not be reordered or inserted in the middle. Where a getter and setter
 * differ in type, a pair of get_/set_ methods shares one dispatch id in place of a property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace STARapidDeployment
{
		/// <summary>
		/// The interface id must match the native type library. With FDual, a client may bind
		/// either through IDispatch by the ids given here or through the vtable in declaration
		/// order.
		/// </summary>
		[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C2C4-3D45-11D4-9FF4-00C04FA0D540")]
		public interface RSOStartup : StaAnalysisDialog
		{
			/// <summary>
			/// These thirteen members, ids 0 through 12, repeat StaAnalysisDialog in the same order
			/// with new. .NET interface inheritance does not carry the base's vtable slots into an
			/// imported COM interface, so dropping them would shift every later slot.
			/// </summary>
			[DispId(0)]
			new string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
			[DispId(1)]
			new object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			[DispId(2)]
			new object Parent { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			new int OK();
			[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
			new void Cancel();
			/// <summary>
			/// The Results members are write-only, and object values cross as VARIANT
			/// (UnmanagedType.Struct), so the caller passes whatever value type the native side
			/// takes as a VARIANT.
			/// </summary>
			[DispId(5)]
			new object ResultsSelection { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(6)]
			new object ResultsSelectionOption { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(7)]
			new object ResultsVariables { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(8)]
			new int ResultsOption { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(9)]
			new object ResultsCodes { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(10)]
			new string ResultsSaveFileName { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
			[DispId(11)]
			new object ResultsValues { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			[DispId(12)]
			new object ResultsOutputFields { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
			/// <summary>
			/// LoadModels reads back as a BSTR but is written as a VARIANT. A C# property needs one
			/// type for both accessors, so the pair is split into two methods sharing id
			/// 0x60030000, and a client calls set_LoadModels rather than assigning.
			/// </summary>
			[DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string get_LoadModels();
			[DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
			void set_LoadModels([MarshalAs(UnmanagedType.Struct), In] object pVal);
			/// <summary>
			/// Read-only members return IDispatch pointers typed as plain object, so callers reach
			/// their members by late binding or by casting to an interop interface the object
			/// supports.
			/// </summary>
			[DispId(0x60030002)]
			object VariablesSpreadsheet { [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			[DispId(0x60030003)]
			object Optimize { [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			/// <summary>
			/// Ids advance by two after each read-write member and by one after each read-only one,
			/// for example 0x60030004, 0x60030006, 0x60030008. An added member must use the id the
			/// native library assigns, not one inferred from this pattern.
			/// </summary>
			[DispId(0x60030004)]
			int UserDefinedTargetValue { [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030006)]
			int HighestTargetValue { [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030008)]
			int LowestTargetValue { [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x6003000A)]
			double UserDefinedValue { [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			/// <summary>
			/// The same split as LoadModels applies here: the value reads back as a BSTR while the
			/// setter takes a VARIANT, and both halves share id 0x6003000C.
			/// </summary>
			[DispId(0x6003000C), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string get_UserDefinedCategory();
			[DispId(0x6003000C), MethodImpl(MethodImplOptions.InternalCall)]
			void set_UserDefinedCategory([MarshalAs(UnmanagedType.Struct), In] object pVal);
			[DispId(0x6003000E)]
			int SimplexSearch { [DispId(0x6003000E), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6003000E), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030010)]
			int GridSearch { [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030012)]
			int RandomSearch { [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030014)]
			int CombineModels { [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030016)]
			int MaximumNumberOfIterations { [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030018)]
			double StopAt { [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			/// <summary>
			/// This is another BSTR-get, VARIANT-set pair on one id, 0x6003001A.
			/// </summary>
			[DispId(0x6003001A), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string get_SearchSettings();
			[DispId(0x6003001A), MethodImpl(MethodImplOptions.InternalCall)]
			void set_SearchSettings([MarshalAs(UnmanagedType.Struct), In] object pVal);
			[DispId(0x6003001C)]
			object SearchSettingsSpreadsheet { [DispId(0x6003001C), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			[DispId(0x6003001D)]
			int SampleSize { [DispId(0x6003001D), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6003001D), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x6003001F)]
			int SeedForRandomSampling { [DispId(0x6003001F), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6003001F), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			/// <summary>
			/// Both axis variables are split pairs as well, on ids 0x60030021 and 0x60030023.
			/// </summary>
			[DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string get_XAxisVariable();
			[DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall)]
			void set_XAxisVariable([MarshalAs(UnmanagedType.Struct), In] object pVal);
			[DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string get_YAxisVariable();
			[DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall)]
			void set_YAxisVariable([MarshalAs(UnmanagedType.Struct), In] object pVal);
			[DispId(0x60030025)]
			double MinimumXAxis { [DispId(0x60030025), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030025), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030027)]
			double MaximumXAxis { [DispId(0x60030027), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030027), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x60030029)]
			int NumberOfSamplesInGraph { [DispId(0x60030029), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60030029), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
			[DispId(0x6003002B), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string get_FixedIndependents();
			[DispId(0x6003002B), MethodImpl(MethodImplOptions.InternalCall)]
			void set_FixedIndependents([MarshalAs(UnmanagedType.Struct), In] object pVal);
			[DispId(0x6003002D)]
			object ResponseSpreadsheet { [DispId(0x6003002D), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			[DispId(0x6003002E)]
			object ResponseGraph { [DispId(0x6003002E), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
			/// <summary>
			/// The GetN members are read-only int properties despite the Get prefix, so callers
			/// read them without parentheses, as in dialog.GetNModels.
			/// </summary>
			[DispId(0x6003002F)]
			int GetNModels { [DispId(0x6003002F), MethodImpl(MethodImplOptions.InternalCall)] get; }
			[DispId(0x60030030)]
			int GetNContinuousDependentVariables { [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall)] get; }
			[DispId(0x60030031)]
			int GetNCategoricalDependentVariables { [DispId(0x60030031), MethodImpl(MethodImplOptions.InternalCall)] get; }
			[DispId(0x60030032)]
			int GetNContinuousPredictors { [DispId(0x60030032), MethodImpl(MethodImplOptions.InternalCall)] get; }
			[DispId(0x60030033)]
			int GetNCategoricalPredictors { [DispId(0x60030033), MethodImpl(MethodImplOptions.InternalCall)] get; }
			/// <summary>
			/// IndexerName stores this indexer under the name GetContinuousPredictorName, so other
			/// languages see a parameterized property of that name while C# reads dialog[index].
			/// The valid index range is decided by the native object.
			/// </summary>
			[IndexerName("GetContinuousPredictorName"), DispId(0x60030034)]
			string this[[In] int index] { [DispId(0x60030034), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
			/// <summary>
			/// C# allows only one indexer with a single int parameter, so the categorical name
			/// lookup is a get_ method on its own id and is called as a method.
			/// </summary>
			[DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string get_GetCategoricalPredictorName([In] int index);
		}
}
