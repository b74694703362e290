/*
 * Declares COM interop interfaces for driving a STATISTICA automation server: the application
 * object, a progress bar and a report document. Each member is bound by dispatch id and declared
 * as an InternalCall with no managed body, so every call goes straight to the COM object. The
 * application interface is the entry point that hands out the other objects, such as analyses,
 * document collections and progress bars. With TypeIdentifier, these are embedded type-equivalent
 * interfaces matched to other copies by their GUID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
	/// <summary>
	/// The GUID must equal the server's interface id, because type equivalence and the COM query
	/// both depend on it.
	/// </summary>
	[ComImport, Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540"), TypeIdentifier]
	public interface _Application
	{
		/// <summary>
		/// DispId 0 makes Name the default member of the dispatch interface.
		/// </summary>
		[DispId(0)]
		string Name
		{
			// The value arrives as a BSTR and is converted to a managed string.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0)]
			get;
		}

		[DispId(1610743817)]
		Analysis ActiveAnalysis
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743817)]
			get;
		}

		[DispId(1610743822)]
		StaDocuments Workbooks
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743822)]
			get;
		}

		[DispId(1610743826)]
		StaDocuments Reports
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743826)]
			get;
		}

		[DispId(1610743827)]
		StaDocuments Spreadsheets
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743827)]
			get;
		}

		[DispId(1610743830)]
		StatisticaOption Option
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743830)]
			get;
		}

		[DispId(1610743833)]
		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743833)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743833)]
			[param: In]
			set;
		}

		[DispId(1610743845)]
		int Handle
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743845)]
			get;
		}

		/// <summary>
		/// Input is marshalled as a VARIANT, and when it is omitted it is passed as a missing
		/// optional argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743862)]
		Analysis Analysis([In] AnalysisIdentifier AnalysisID, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Input);

		[DispId(1610743863)]
		bool Interactive
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743863)]
			get;
		}

		/// <summary>
		/// The defaults give a counter running from 1 to 100, a cancel button and no cycling, so a
		/// call with only a name gets that setup.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743875)]
		ProgressBar AddProgressBar([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int MinCounter = 1, [In] int MaxCounter = 100, [In] bool IncludeCancelButton = true, [In] bool Cycle = false);

		/// <summary>
		/// IndexerName exposes this two-argument indexer as Parm2, so its getter is get_Parm2, next
		/// to get_Parm2Ex below, which takes only the first index.
		/// </summary>
		[IndexerName("Parm2")]
		[DispId(1610743900)]
		string this[[In] int x1, [In][MarshalAs(UnmanagedType.BStr)] string x2]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743900)]
			get;
		}

		/// <summary>
		/// Returns a VARIANT rather than a BSTR, so callers must check the runtime type of the
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		[DispId(1610743903)]
		object get_Parm2Ex([In] int x1);

		[DispId(1610743914)]
		AddIns AddIns
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1610743914)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743921)]
		void CheckOutLicense([In][MarshalAs(UnmanagedType.BStr)] string featureName);

		/// <summary>
		/// If arguments are omitted, the top folder is "STATISTICA Application", no new top folder
		/// or multiple workbook is made and the subfolder is empty. Location and itemTitle pass as
		/// missing VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743938)]
		ApplicationOutput RouteOutput([In][MarshalAs(UnmanagedType.Struct)] object docs, [In][Optional][DefaultParameterValue("STATISTICA Application")][MarshalAs(UnmanagedType.BStr)] string topFolderName, [In][Optional][DefaultParameterValue(false)] bool makeNewTopFolder, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string subFolderName, [In][Optional][DefaultParameterValue(false)] bool newMultipleWorkbook, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Location, [In][Optional][MarshalAs(UnmanagedType.Struct)] object itemTitle);

		/// <summary>
		/// Typed as object and returned as IDispatch, so members on it are reached only through
		/// late binding.
		/// </summary>
		[DispId(1610743948)]
		object Dictionary
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610743948)]
			get;
		}

		/// <summary>
		/// By default, workbooks are included when the active spreadsheet is looked up.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[SpecialName]
		[DispId(1610743950)]
		object get_ActiveSpreadsheetEx([In] bool bIncludeWorkbooks = true);
	}

	[ComImport, Guid("C9E2A058-3D45-11D4-9FF4-00C04FA0D540"), TypeIdentifier]
	public interface _ProgressBar
	{
		/// <summary>
		/// Called with no argument, this advances the counter by one step.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
		void IncreaseCounter([In] int Value = 1);

		[DispId(1610743818)]
		bool Cancelled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743818)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743819)]
		void Remove();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743822)]
		void EnablePumpPolling([In] bool b);
	}

	[ComImport, Guid("C9E2A019-3D45-11D4-9FF4-00C04FA0D540"), TypeIdentifier]
	public interface _Report
	{
		[DispId(1610743843)]
		bool TreeVisible
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743843)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743843)]
			[param: In]
			set;
		}

		/// <summary>
		/// The file path is passed as a BSTR, and the inserted content comes back as a
		/// ReportObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743881)]
		ReportObject InsertFile([In][MarshalAs(UnmanagedType.BStr)] string FilePath);
	}
}
