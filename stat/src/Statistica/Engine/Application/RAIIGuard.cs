/*
 * Runs a setup action on construction and a cleanup action on disposal, so a using block brackets
 * work between them; the generic form keeps setup's result and passes it to cleanup.
 */
using System;

namespace Statistica.Engine.Application
{
	public sealed class RAIIGuard : IDisposable
	{
		private Action Cleanup
		{
			get;
			set;
		}

		public RAIIGuard(Action init, Action cleanup)
		{
			Cleanup = cleanup;

			if (init != null)
			{
				init();
			}
		}

		/// <summary>
		/// Explicit implementation: Dispose is reachable only through IDisposable, such as a using
		/// statement.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (Cleanup != null)
			{
				Cleanup();
			}
		}
	}

	public sealed class RAIIGuard<T> : IDisposable
	{
		private Action<T> Cleanup
		{
			get;
			set;
		}

		public T Item
		{
			get;
			private set;
		}

		public RAIIGuard(Func<T> init, Action<T> cleanup)
		{
			Cleanup = cleanup;
			Item = init == null ? default(T) : init();
		}

		public void Dispose()
		{
			if (Cleanup != null)
			{
				Cleanup(Item);
			}
		}
	}
}
