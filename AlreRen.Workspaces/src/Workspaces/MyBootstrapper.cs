using System;
using Caliburn.Micro;

namespace AlreRen.Workspaces
{
	/// <summary>
	/// Starts Caliburn.Micro inside the host, which has no WPF Application of its own, so that
	/// IoC.Get&lt;IWindowManager&gt;() answers the window manager for the nodes' and modules' dialogs.
	/// </summary>
	public class MyBootstrapper : Bootstrapper
	{
		private SimpleContainer container;

		public MyBootstrapper() : base(false)
		{
		}

		protected override void Configure()
		{
			container = new SimpleContainer();
			container.Singleton<IWindowManager, WindowManager>();
		}

		protected override object GetInstance(Type service, string key)
		{
			return container.GetInstance(service, key);
		}
	}
}
