using System;
using System.IO;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting.Messaging;

namespace AlreRen.Common.Files {

internal sealed class TempFile : IDisposable {
	private string path;
	private bool bDelete;

	/// <summary>Creates a new file with a unique name in the systems temporary directory.</summary>
	public TempFile() : this(System.IO.Path.GetTempFileName()) { }

	/// <summary>Uses the given file, optionally deletes the file on Dispose.</summary>
	/// <param name="path">The temporary path.</param>
	/// <param name="bDelete">If it should be deleted on dispose.</param>
	public TempFile(string path, bool bDelete = true) {
		// An empty path is rejected along with null.
		if (string.IsNullOrEmpty(path)) throw new ArgumentNullException("path");
		this.path = path;
		this.bDelete = bDelete;
	}

	/// <summary>Path to the temporary file.</summary>
	public string Path {
		get {
			// After deletion the path is null, so later use throws. When bDelete is false the path
			// is never cleared and stays readable.
			if (path == null) throw new ObjectDisposedException(this.GetType().Name);
			return path;
		}
	}

	~TempFile() {
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
	}

	private void Dispose(bool disposing) {
		// It is _ok_ to call dispose multiple times,
		// but we only really want to do our work once
		if (disposing) {
			// No reason to finalize, _everything_ is cleaned
			// up when dispose is called
			System.GC.SuppressFinalize(this);
		}
		// Delete failures are swallowed. The path is cleared anyway, so deletion is attempted only
		// once.
		if (path != null && bDelete) {
			try {
				File.Delete(path);
			} catch { }
			path = null;
		}
	}
}
}
