/*
 * Receives the calls of the DBTableEvents interface and passes each one to the delegate held in
 * its matching public field. The creator of the helper assigns only the delegates it wants. Each
 * method checks its own field and returns without doing anything while that field is null, so an
 * unassigned event is ignored. Arguments passed by ref go straight to the delegate, so a value the
 * handler writes is what the caller of the interface method gets back.
 */
using System.Runtime.InteropServices;
namespace STATISTICA
{
	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so COM callers reach this
	/// object only through the interfaces it implements; FHidden marks the type as hidden in type
	/// library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DBTableEvents_SinkHelper : DBTableEvents
	{
		/// <summary>
		/// One delegate field per interface method, all public so the registering code can set the
		/// one it needs.
		/// </summary>
		public DBTableEvents_OpenEventHandler m_OpenDelegate;

		public DBTableEvents_ActivateEventHandler m_ActivateDelegate;

		public DBTableEvents_DeactivateEventHandler m_DeactivateDelegate;

		public DBTableEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;

		public DBTableEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;

		public DBTableEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;

		public DBTableEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;

		public DBTableEvents_BeforePrintEventHandler m_BeforePrintDelegate;

		public DBTableEvents_OnCloseEventHandler m_OnCloseDelegate;

		public DBTableEvents_BeforeAddToWorkbookEventHandler m_BeforeAddToWorkbookDelegate;

		public DBTableEvents_OnQueryChangedEventHandler m_OnQueryChangedDelegate;

		/// <summary>
		/// Connection cookie for the code that registers this helper; the constructor sets it to
		/// zero and only outside code can change it.
		/// </summary>
		public int m_dwCookie;

		public void Open()
		{
			if (m_OpenDelegate != null)
			{
				m_OpenDelegate();
				return;
			}
		}

		public void Activate()
		{
			if (m_ActivateDelegate != null)
			{
				m_ActivateDelegate();
				return;
			}
		}

		public void Deactivate()
		{
			if (m_DeactivateDelegate != null)
			{
				m_DeactivateDelegate();
				return;
			}
		}

		/// <summary>
		/// A_4 is passed on by reference, so whatever the handler writes into it is left in A_4
		/// when this method returns.
		/// </summary>
		public void BeforeDoubleClick(int A_1, int A_2, int A_3, ref bool A_4)
		{
			if (m_BeforeDoubleClickDelegate != null)
			{
				m_BeforeDoubleClickDelegate(A_1, A_2, A_3, ref A_4);
				return;
			}
		}

		public void BeforeRightClick(int A_1, int A_2, int A_3, ref bool A_4)
		{
			if (m_BeforeRightClickDelegate != null)
			{
				m_BeforeRightClickDelegate(A_1, A_2, A_3, ref A_4);
				return;
			}
		}

		public void BeforeClose(ref bool A_1)
		{
			if (m_BeforeCloseDelegate != null)
			{
				m_BeforeCloseDelegate(ref A_1);
				return;
			}
		}

		public void BeforeSave(bool A_1, ref bool A_2)
		{
			if (m_BeforeSaveDelegate != null)
			{
				m_BeforeSaveDelegate(A_1, ref A_2);
				return;
			}
		}

		public void BeforePrint(ref bool A_1)
		{
			if (m_BeforePrintDelegate != null)
			{
				m_BeforePrintDelegate(ref A_1);
				return;
			}
		}

		public void OnClose()
		{
			if (m_OnCloseDelegate != null)
			{
				m_OnCloseDelegate();
				return;
			}
		}

		public void BeforeAddToWorkbook(ref int A_1)
		{
			if (m_BeforeAddToWorkbookDelegate != null)
			{
				m_BeforeAddToWorkbookDelegate(ref A_1);
				return;
			}
		}

		public void OnQueryChanged(string A_1, string A_2)
		{
			if (m_OnQueryChangedDelegate != null)
			{
				m_OnQueryChangedDelegate(A_1, A_2);
				return;
			}
		}

		internal DBTableEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OpenDelegate = null;
			m_ActivateDelegate = null;
			m_DeactivateDelegate = null;
			m_BeforeDoubleClickDelegate = null;
			m_BeforeRightClickDelegate = null;
			m_BeforeCloseDelegate = null;
			m_BeforeSaveDelegate = null;
			m_BeforePrintDelegate = null;
			m_OnCloseDelegate = null;
			m_BeforeAddToWorkbookDelegate = null;
			m_OnQueryChangedDelegate = null;
		}
	}
}
