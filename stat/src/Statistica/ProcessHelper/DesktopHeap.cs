/*
 * Static helpers around the Win32 desktop of the calling thread. They read that desktop's heap
 * size and name, and the process's window station name, through GetUserObjectInformation. They can
 * also create a desktop with a chosen heap size and move the calling thread onto it. A last helper
 * judges from the current token's SIDs whether the process runs as a service. No state is kept, so
 * each query fetches the current desktop handle afresh.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ComponentModel;

using Statistica.WinAPI;

namespace Statistica.ProcessHelper
{
	//############################################################################
	public class DesktopHeap
	{
		/// <summary>
		/// 5 * 1024 = 5120, which is 5 MB when used as a heap size in KB.
		/// </summary>
		public const int DefaultDesktopHeapSize = 5 * 1024;

		//==========================================================================
		public static nint GetCurrentDesktopHandle()
		{
			// The handle from GetThreadDesktop does not need closing, and none of the callers
			// close it.
			nint hDesktop = API.GetThreadDesktop( API.GetCurrentThreadId() );
			return hDesktop;
		}

		//==========================================================================
		public static int GetCurrentDesktopHeapSize()
		{
			int nHeapSize = 0;

			// UOI_HEAPSIZE yields a 4-byte value. If the query fails the method returns 0, and the
			// buffer is freed on both paths.
			nint pInfo = Marshal.AllocHGlobal( sizeof( int ) );
			uint nNeeded;
			if( API.GetUserObjectInformation( GetCurrentDesktopHandle(), UserObjectInformationType.UOI_HEAPSIZE, pInfo, 4, out nNeeded ) )
			{
				nHeapSize = Marshal.ReadInt32( pInfo );
			}
			Marshal.FreeHGlobal( pInfo );

			return nHeapSize;
		}

		//==========================================================================
		public static string GetCurrentDesktopName()
		{
			string strName = string.Empty;

			nint hDesktop = GetCurrentDesktopHandle();
			uint nNeeded;
			// This first call, with no buffer and a length of 0, only serves to report in nNeeded
			// how many bytes the name takes.
			API.GetUserObjectInformation( hDesktop, UserObjectInformationType.UOI_NAME, IntPtr.Zero, 0, out nNeeded );

			nint pName = Marshal.AllocHGlobal( ( int )nNeeded );
			if( API.GetUserObjectInformation( hDesktop, UserObjectInformationType.UOI_NAME, pName, nNeeded, out nNeeded ) )
			{
				strName = Marshal.PtrToStringAuto( pName );
			}
			Marshal.FreeHGlobal( pName );

			return strName;
		}

		//==========================================================================
		public static string GetCurrentWindowStationName()
		{
			string strName = string.Empty;

			// hDesktop holds the process's window station handle here; the two-call size query
			// then works as it does for the desktop name.
			nint hDesktop = API.GetProcessWindowStation();
			uint nNeeded;
			API.GetUserObjectInformation( hDesktop, UserObjectInformationType.UOI_NAME, IntPtr.Zero, 0, out nNeeded );

			nint pName = Marshal.AllocHGlobal( ( int )nNeeded );
			if( API.GetUserObjectInformation( hDesktop, UserObjectInformationType.UOI_NAME, pName, nNeeded, out nNeeded ) )
			{
				strName = Marshal.PtrToStringAuto( pName );
			}
			Marshal.FreeHGlobal( pName );

			return strName;
		}

		//==========================================================================
		public static nint CreateAndSelectDesktop( uint nKiloBytes, bool bLogging = false )
		{
			// The name depends only on the process id, e.g. StaCLI-PID-1234.
			string strName = string.Format( string.Format( "StaCLI-PID-{0}", Process.GetCurrentProcess().Id ) );
			if( bLogging )
			{
				Serilog.Log.Debug( "CreateDesktopEx: " + strName );
			}
			// The heap size is passed in KB.
			nint pDesktop = API.CreateDesktopEx( strName, null, IntPtr.Zero, CreateDesktopFlags.SDF_NONE, ACCESS_MASK.GENERIC_ALL, IntPtr.Zero, nKiloBytes, 0 );
			if( pDesktop != IntPtr.Zero )
			{
				if( bLogging )
				{
					Serilog.Log.Debug( "Successfully created new desktop" );
				}
				// SetThreadDesktop fails if the thread already has windows or hooks on its current
				// desktop, so this must run before the thread creates any.
				if( !API.SetThreadDesktop( pDesktop ) )
				{
					int nError = Marshal.GetLastWin32Error();
					if( bLogging )
					{
						Serilog.Log.Warning( string.Format( "Failed to set new thread desktop. Win32 error ({0}): {1}", nError, new Win32Exception( nError ).Message ) );
					}

					// The new desktop is closed and zero is returned, so a caller sees the same
					// result for a failed create and a failed switch.
					API.CloseDesktop( pDesktop );
					pDesktop = IntPtr.Zero;
				}
				else
				{
					if( bLogging )
					{
						Serilog.Log.Debug( "Successfully set new thread desktop" );
					}
				}

			}
			else
			{
				int nError = Marshal.GetLastWin32Error();
				if( bLogging )
				{
					Serilog.Log.Warning( string.Format( "Failed to create new desktop. Win32 error ({0}): {1}", nError, new Win32Exception( nError ).Message ) );
				}
			}

			// On success the handle is returned unclosed and the caller owns it, while the thread
			// stays on that desktop.
			return pDesktop;
		}

		//==========================================================================
		public static bool IsSomeKindOfService()
		{
			WindowsPrincipal currentPrincipal = new WindowsPrincipal( WindowsIdentity.GetCurrent() );
			SecurityIdentifier sidService = new SecurityIdentifier( WellKnownSidType.ServiceSid, null );
			SecurityIdentifier sidLocalSystem = new SecurityIdentifier( WellKnownSidType.LocalSystemSid, null );
			SecurityIdentifier sidInteractive = new SecurityIdentifier( WellKnownSidType.InteractiveSid, null );
			bool bIsService = currentPrincipal.IsInRole( sidService );
			bool bIsSystem = currentPrincipal.IsInRole( sidLocalSystem );
			bool bIsInteractive = currentPrincipal.IsInRole( sidInteractive );
			// Trace: an ordinary logged-on user has the interactive SID and neither the service
			// nor the SYSTEM SID, so the result is false. A SYSTEM process, or any token lacking
			// the interactive SID, gives true.
			bool bAssumeService = ( bIsService || bIsSystem ) || !bIsInteractive;
			return bAssumeService;
		}
	}
}
