// Stand-in for Caliburn.Micro's platform part (the Caliburn.Micro package's WPF assembly, not served; its
// core, Caliburn.Micro.Core 5, is). Only the members AlreRen.Workspaces calls: a bootstrapper that
// starts at construction and hands IoC to the overrides of its subclass.
using System;
using System.Collections.Generic;

namespace Caliburn.Micro
{
	public class Bootstrapper
	{
		/// <summary>
		/// A plug-in hosted in another program has no WPF Application of its own: with useApplication
		/// false the runtime starts at once; with true it would wait for the Application's Startup, which
		/// no caller here has.
		/// </summary>
		public Bootstrapper(bool useApplication = true)
		{
			if (!useApplication)
				StartRuntime();
		}

		protected virtual void StartRuntime()
		{
			Configure();
			IoC.GetInstance = GetInstance;
			IoC.GetAllInstances = GetAllInstances;
			IoC.BuildUp = BuildUp;
		}

		protected virtual void Configure() { }

		protected virtual object GetInstance(Type service, string key)
		{
			return Activator.CreateInstance(service);
		}

		protected virtual IEnumerable<object> GetAllInstances(Type service)
		{
			return new[] { Activator.CreateInstance(service) };
		}

		protected virtual void BuildUp(object instance) { }
	}
}
