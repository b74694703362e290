using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Class that holds data that defines simulation.
	/// </summary>
	[ComVisible(false)]
	public class Simulation : StepModelBase
	{
		public Simulation():base(){}

		internal override void RunAndValidate(ref string messageID)
		{
			// Simulation has no checks of its own; the base call then resets IsValidated from
			// messageID.
			IsValidated = true;
			base.RunAndValidate(ref messageID);
		}
	}
}
