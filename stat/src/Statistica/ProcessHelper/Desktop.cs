using System;
using System.Diagnostics;
using Statistica.WinAPI;

//############################################################################
namespace Statistica.ProcessHelper
{
	//############################################################################
	/// <summary>
	/// Wraps an HDESK
	/// </summary>
	public class Desktop : IDisposable
	{
		/// <summary>
		/// The windows api handle to a desktop object
		/// </summary>
		nint m_hDesktop = IntPtr.Zero;

		/// <summary>
		/// Gets the name of the desktop.
		/// </summary>
		public string Name { get; private set; }

		//==========================================================================
		/// <summary>
		/// The default constructor.  Leaves the Handle unassigned.
		/// </summary>
		public Desktop()
		{
		}

		//==========================================================================
		/// <summary>
		/// Closes the desktop handle if it's open
		/// </summary>
		public void Close()
		{
			// Close can be called any number of times: a zero handle means nothing is open, so
			// Dispose, the finalizer and callers may all call it.
			if( m_hDesktop != IntPtr.Zero )
			{
				API.CloseDesktop( m_hDesktop );
				m_hDesktop = IntPtr.Zero;
				// A null Name makes ProcessRunner leave the child's desktop unset, so the child
				// then runs on the caller's desktop.
				Name = null;
			}
		}

		/// <summary>
		/// Creates a windows desktop with the specified heap size
		/// </summary>
		/// <param name="nDesktopHeapKB">size of the heap in KB</param>
		public void Create( uint nDesktopHeapKB )
		{
			// Process id, managed thread id and tick count together keep names apart across
			// processes and threads, e.g. "Stat-4120-7-93811250".
			string strDesktopName = string.Format( "Stat-{0}-{1}-{2}", Process.GetCurrentProcess().Id, System.Threading.Thread.CurrentThread.ManagedThreadId, Environment.TickCount );
			nint  pHandle = API.CreateDesktopEx( strDesktopName, null, IntPtr.Zero, CreateDesktopFlags.SDF_NONE, ACCESS_MASK.GENERIC_ALL, IntPtr.Zero, nDesktopHeapKB, IntPtr.Zero );
			if( pHandle == IntPtr.Zero )
			{
				throw new Exception( string.Format( "Failed to create a desktop with heap size {0}; error code {1}", nDesktopHeapKB, System.Runtime.InteropServices.Marshal.GetLastWin32Error() ) );
			}
			// Handle and Name are set only after success, so a failed Create leaves the object
			// closed with Name still null.
			m_hDesktop = pHandle;
			Name = strDesktopName;
		}

		//==========================================================================
		private bool disposedValue = false;
		/// <summary>
		/// Destruct by closing the handle
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose( bool disposing )
		{
			if( !disposedValue )
			{
				Close();
				disposedValue = true;
			}
		}

		//==========================================================================
		// override finalizer only if 'Dispose( bool disposing)' has code to free unmanaged resources
		/// <summary>
		/// Dtor
		/// </summary>
		~Desktop()
		{
			// Do not change this code.  Put cleanup code in Dispose( bool disposing) above.
			Dispose( false );
		}

		//==========================================================================
		/// <summary>
		/// Required by the IDisposable interface
		/// </summary>
		public void Dispose()
		{
			// Do not change this code.  Put cleanup code in Dispose( bool disposing) above.
			Dispose( true );
			// The handle is already closed here, so the finalizer has nothing left to do.
			GC.SuppressFinalize( this );
		}
	}
}
