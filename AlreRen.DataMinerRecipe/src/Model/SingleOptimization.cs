using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Class that keeps data that define Single Response Optimization
	/// </summary>
	[ComVisible(false)] 
	public class SingleOptimization:StepModelBase
	{
		public SingleOptimization():base(){}
		
		internal override void RunAndValidate(ref string messageID)
		{
			// There is nothing to check here; validity depends only on whether messageID is null.
			IsValidated = true;
			base.RunAndValidate(ref messageID);
		}
	}
}
