using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace STATISTICA
{
	/// <summary>
	/// Receives AnalysisEvents calls from the application and forwards each one to its delegate
	/// field, doing nothing when that field is null.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class AnalysisEvents_SinkHelper : AnalysisEvents
	{
		public AnalysisEvents_ActivateEventHandler m_ActivateDelegate;

		public AnalysisEvents_DeactivateEventHandler m_DeactivateDelegate;

		public AnalysisEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;

		public AnalysisEvents_OnCloseEventHandler m_OnCloseDelegate;

		public AnalysisEvents_BeforeStartEventHandler m_BeforeStartDelegate;

		public AnalysisEvents_BeforeOutputEventHandler m_BeforeOutputDelegate;

		public AnalysisEvents_EndEventHandler m_EndDelegate;

		/// <summary>
		/// Cookie from the connection point advise call; zero means this sink is not connected, and
		/// it is needed again to unadvise.
		/// </summary>
		public int m_dwCookie;

		public void Activate()
		{
			if (m_ActivateDelegate != null)
			{
				m_ActivateDelegate.Invoke();
				return;
			}
		}

		public void Deactivate()
		{
			if (m_DeactivateDelegate != null)
			{
				m_DeactivateDelegate.Invoke();
				return;
			}
		}

		public void BeforeClose(ref bool cancel)
		{
			if (m_BeforeCloseDelegate != null)
			{
				// Cancel is passed by reference so a handler can set it to true and the change
				// flows back to the application through the COM event.
				m_BeforeCloseDelegate.Invoke(ref cancel);
				return;
			}
		}

		public void OnClose()
		{
			if (m_OnCloseDelegate != null)
			{
				m_OnCloseDelegate.Invoke();
				return;
			}
		}

		public void BeforeStart()
		{
			if (m_BeforeStartDelegate != null)
			{
				m_BeforeStartDelegate.Invoke();
				return;
			}
		}

		public void BeforeOutput(object output, out AnalysisOutputResponse response)
		{
			// The out parameter must be assigned on every path, so with no handler attached the
			// response stays at its default value.
			response = default(AnalysisOutputResponse);
			if (m_BeforeOutputDelegate != null)
			{
				m_BeforeOutputDelegate.Invoke(output, out response);
				return;
			}
		}

		public void End()
		{
			if (m_EndDelegate != null)
			{
				m_EndDelegate.Invoke();
				return;
			}
		}

		/// <summary>
		/// Only code in this assembly can create a sink, so wiring and cookie bookkeeping stay with
		/// the event provider.
		/// </summary>
		internal AnalysisEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ActivateDelegate = null;
			m_DeactivateDelegate = null;
			m_BeforeCloseDelegate = null;
			m_OnCloseDelegate = null;
			m_BeforeStartDelegate = null;
			m_BeforeOutputDelegate = null;
			m_EndDelegate = null;
		}
	}
}
