/*
 * Declares a step model that inherits all behaviour from StepModelBase unchanged.
 */
using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
	[ComVisible(false)] 
	public class Target : StepModelBase
	{
		public Target()
		{}
	}
}
