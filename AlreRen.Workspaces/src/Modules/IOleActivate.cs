using System.Runtime.InteropServices;

namespace AlreRen.Modules {
	/// <summary>
	/// What the host calls on a module it creates: Init, then Activate with its Application, which
	/// shows the module's dialog; Execute does the module's work. BaseModule implements it.
	/// </summary>
	[ComVisible(true)]
	public interface IOleActivate {
		bool Init();
		void Activate(object param = null);
		void Execute();
	}
}
