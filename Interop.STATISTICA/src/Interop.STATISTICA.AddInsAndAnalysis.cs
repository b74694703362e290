/*
 * COM interop declarations for STATISTICA add-ins and analysis windows.
 * TextValuesManagerEvents_SinkHelper receives text-values-manager event calls and forwards each
 * one to its delegate field when that field is set. AddIns and AddInRibbonInfo describe imported
 * COM interfaces, and AnalysisClass maps its extern methods onto COM dispatch IDs. AnalysisEvents
 * is the analysis event dispinterface, with one ComVisible(false) delegate type for each event.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;


namespace STATISTICA
{

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class TextValuesManagerEvents_SinkHelper : TextValuesManagerEvents
	{
		public TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler m_OnMaximumAssociationsExceededDelegate;

		public TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler m_OnPerVariableMaxExceededDelegate;

		/// <summary>
		/// Public and set to zero by the constructor. Nothing in this class reads it.
		/// </summary>
		public int m_dwCookie;

		public void OnMaximumAssociationsExceeded(double value, string text, ref double assignedValue, ref int response)
		{
			// When no delegate is assigned the call returns without touching assignedValue or
			// response, so the caller keeps its own values.
			if (m_OnMaximumAssociationsExceededDelegate != null)
			{
				// The ref arguments are passed through, so whatever the handler writes to
				// assignedValue or response goes back to the event source.
				m_OnMaximumAssociationsExceededDelegate.Invoke(value, text, ref assignedValue, ref response);
				return;
			}
		}

		public void OnPerVariableMaxExceeded(int variable, int count, double value, string text, ref double assignedValue, ref int response)
		{
			if (m_OnPerVariableMaxExceededDelegate != null)
			{
				m_OnPerVariableMaxExceededDelegate.Invoke(variable, count, value, text, ref assignedValue, ref response);
				return;
			}
		}

		/// <summary>
		/// Internal, so only this assembly can create a sink, and each new sink starts with no
		/// handlers attached.
		/// </summary>
		internal TextValuesManagerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnMaximumAssociationsExceededDelegate = null;
			m_OnPerVariableMaxExceededDelegate = null;
		}
	}

	[Guid("BBAD2BD5-B762-4E4F-8C4A-387F915B3435")]
	[InterfaceType(1)]
	[ComImport]
	public interface AddInRibbonInfo
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRibbonXML([In][MarshalAs(UnmanagedType.IDispatch)] object iApp);
	}


	[Guid("964B4EB5-AB05-4D08-9D13-ABA93DC74778")]
	[TypeLibType((short)4160)]
	[ComImport]
	public interface AddIns
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Install([In][MarshalAs(UnmanagedType.BStr)] string ProgID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void Remove([In][MarshalAs(UnmanagedType.BStr)] string ProgID);


		/// <summary>
		/// IndexerName gives the indexer the member name AddIn while C# callers still use bracket
		/// syntax with a ProgID.
		/// </summary>
		[IndexerName("AddIn")]
		[DispId(1610743810)]
		object this[[In][MarshalAs(UnmanagedType.BStr)] string ProgID]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1610743810)]
			get;
		}

		[DispId(1610743811)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743811)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Index([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610743813)]
		string ProgID([In] int Index);
	}

	[Guid("C9E28003-3D45-11D4-9FF4-00C04FA0D540")]
	[ClassInterface((short)0)]
	[ComSourceInterfaces("STATISTICA.AnalysisEvents\0\0")]
	[TypeLibType((short)2)]
	[ComImport]
	public class AnalysisClass : _Analysis, Analysis, AnalysisEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		public virtual extern int Run();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		public virtual extern void GoBack();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743824)]
		public virtual extern void Activate();

		[DispId(1610743833)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close();

		[DispId(1610743844)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ClearSavedOutputs();
	}

	[TypeLibType((short)4112)]
	[Guid("C9E2A04D-3D45-11D4-9FF4-00C04FA0D540")]
	[InterfaceType((short)2)]
	[ComImport]
	public interface AnalysisEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Activate();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Deactivate();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void BeforeClose([In][Out] ref bool Cancel);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnClose();

		/// <summary>
		/// 64 is the FHidden flag, which hides this event in the type library, as it also does for
		/// End.
		/// </summary>
		[TypeLibFunc((short)64)]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void BeforeStart();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void BeforeOutput([In][MarshalAs(UnmanagedType.IDispatch)] object Output, out AnalysisOutputResponse Response);

		[TypeLibFunc((short)64)]
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void End();
	}
	/// <summary>
	/// ComVisible(false) keeps these event delegate types from being exposed to COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void AnalysisEvents_ActivateEventHandler();


	[ComVisible(false)]
	public delegate void AnalysisEvents_BeforeCloseEventHandler([In][Out] ref bool Cancel);

	[ComVisible(false)]
	public delegate void AnalysisEvents_BeforeOutputEventHandler([In][MarshalAs(UnmanagedType.IDispatch)] object Output, out AnalysisOutputResponse Response);

	[ComVisible(false)]
	public delegate void AnalysisEvents_BeforeStartEventHandler();

	[ComVisible(false)]
	public delegate void AnalysisEvents_DeactivateEventHandler();

	[ComVisible(false)]
	public delegate void AnalysisEvents_EndEventHandler();

	[ComVisible(false)]
	public delegate void AnalysisEvents_OnCloseEventHandler();
}
