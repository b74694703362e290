// Stand-in for Caliburn.Micro's platform IWindowManager / WindowManager (see Bootstrapper.cs). There is no
// WPF window on this machine and nobody in front of one: ShowDialog activates the model, closes it as a
// dialog that was cancelled, and answers false.
using System.Collections.Generic;

namespace Caliburn.Micro
{
	public interface IWindowManager
	{
		bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null);
	}

	public class WindowManager : IWindowManager
	{
		public virtual bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null)
		{
			ScreenExtensions.TryActivateAsync(rootModel).GetAwaiter().GetResult();
			ScreenExtensions.TryDeactivateAsync(rootModel, true).GetAwaiter().GetResult();
			return false;
		}
	}
}
