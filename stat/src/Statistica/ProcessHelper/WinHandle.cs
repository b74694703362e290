using System;

using Statistica.WinAPI;

namespace Statistica.ProcessHelper
{
	//******************************************************************************
	/// <summary>
	/// A safer wrapper for windows handles
	/// </summary>
	class WinHandle : IDisposable
	{
		/// <summary>
		/// The raw handle
		/// </summary>
		public System.IntPtr Handle { get; private set; } = System.IntPtr.Zero;

		//==========================================================================
		/// <summary>
		/// Default constructor initializes the member with non-useful state
		/// </summary>
		public WinHandle()
		{
		}

		//==========================================================================
		/// <summary>
		/// Constructor with a system handle object
		/// </summary>
		/// <param name="pHandle">the system handle, can be NULL</param>
		public WinHandle( System.IntPtr pHandle )
		{
			// Takes ownership of the handle; zero is allowed and means empty, and closing an empty
			// wrapper does nothing.
			Handle = pHandle;
		}

		//==========================================================================
		/// <summary>
		/// Attach to a system handle, closing the existing handle if we have one.
		/// </summary>
		/// <param name="pHandle">The handle to assign ourself</param>
		public void Attach( System.IntPtr pHandle )
		{
			// The held handle is closed first, so attaching the value already held would leave a
			// closed handle behind.
			Close();
			Handle = pHandle;
		}

		//==========================================================================
		/// <summary>
		/// Detaches the internal raw WinHandle and returns it to the caller.  Memeber
		/// handle is now empty.
		/// </summary>
		/// <returns>The raw WinHandle</returns>
		public System.IntPtr Detach()
		{
			// After Detach the caller owns the handle and Dispose no longer closes it.
			System.IntPtr pHandle = Handle;
			Handle = System.IntPtr.Zero;
			return pHandle;
		}

		//==========================================================================
		/// <summary>
		/// Closes the windows handle if needed.
		/// </summary>
		public void Close()
		{
			// The zero check makes Close repeatable; Dispose and the finalizer both rely on it.
			if( Handle != System.IntPtr.Zero )
			{
				// CloseHandle suits kernel objects such as pipes, jobs, processes and threads;
				// desktops are closed by Desktop with CloseDesktop instead.
				API.CloseHandle( Handle );
				Handle = System.IntPtr.Zero;
			}
		}

		//==========================================================================
		private bool disposedValue = false;
		protected virtual void Dispose( bool disposing )
		{
			if( !disposedValue )
			{
				// No managed code to free

				Close();
				disposedValue = true;
			}
		}

		//==========================================================================
		// override finalizer only if 'Dispose( bool disposing)' 
		// has code to free unmanaged resources
		/// <summary>
		/// Dtor
		/// </summary>
		~WinHandle()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose( false );
		}

		//==========================================================================
		// Implemented to satisfy IDisposable Interface
		/// <summary>
		/// Required by the IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose( true );
			// The handle is already closed here, so the finalizer has nothing left to do.
			GC.SuppressFinalize( this );
		}
	}
}
