/*
 * Opens a module's dialog inside the host application. Activate casts its parameter to the host
 * application object, creates and initialises a view model of type T with the same parameter, and
 * wraps it in a shell view model. It then shows that shell modally through the window manager
 * resolved from IoC, passing the host's window handle as owner and fixed size, placement and
 * taskbar settings.
 */
using Caliburn.Micro;
using AlreRen.Workspaces;
using System;
using System.Dynamic;
using System.Windows;

namespace AlreRen.Modules {
public class BaseModule<T>: IOleActivate where T:ModuleViewModel, new() {
	public BaseModule() {
		bootstrapper = new MyBootstrapper();
	}

	private Bootstrapper bootstrapper;

	protected T VM;

	public T CreateViewModel(object param) {
		var viewModel = new T();
		viewModel.Init(param);
		return viewModel;
	}

	public void Activate(object param = null) {
		var app = (STATISTICA._Application)param;
		// A null parameter is rejected here, before any view model is created.
		if (app == null) throw new Exception("Parameter should be a valid STATISTICA Application/Library pointer");
		VM = CreateViewModel(param);
		var shellVM = new ModuleShellViewModel<T>(VM, this);

		var windowManager = IoC.Get<IWindowManager>();

		dynamic settings = new ExpandoObject();
		settings.ResizeMode = ResizeMode.NoResize;
        settings.WindowStartupLocation = WindowStartupLocation.CenterOwner;
		settings.ShowInTaskbar = false;
		settings.OwnerHwnd = (IntPtr)app.Handle;
		settings.HelpButton = true;
		windowManager.ShowDialog(shellVM, null, settings);
	}

	public virtual void Execute() {}

	public bool Init() {
		return true;
	}
}
}
