using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Keeps and defines target variable and other parameters involved in target variable generations.
	/// </summary>
	[ComVisible(false)] 
	public class TargetVariable:StepModelBase
	{
		public TargetVariable():base()
		{}

		internal override void RunAndValidate(ref string messageID)
		{
			// Set first, but the base call then makes it true only if messageID is null.
			IsValidated = true;
           
            base.RunAndValidate(ref messageID);
		}
	}
}
