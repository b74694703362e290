using STATISTICA;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Allows user to deploy or score new data.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class MultipleDeployment : Deployment
	{



		/// <summary>
		/// Default Constructor
		/// </summary>
		public MultipleDeployment()
		{
		}
	}
}
