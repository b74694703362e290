namespace AlreRen.DataMinerRecipe.Engine
{
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using AlreRen.DataMinerRecipe;
	using AlreRen.DataMinerRecipe.Core;
	using AlreRen.DataMinerRecipe.Model;
	using AlreRen.DataMinerRecipe.View;

	/// <summary>
	/// Engine for the Reduce Dimensionality step
	/// </summary>
	[ComVisible(false)]
	public class DimensionReduction : StepBase
	{
		/// <summary>
		/// This step adds no behaviour of its own and passes everything to StepBase.
		/// </summary>
		public DimensionReduction(ref ProjectProperties projprop, ref NodeTag node, ref object parentnodetag)
			: base(ref projprop, ref node, ref parentnodetag)
		{
		}
		
		/// <summary>
		/// Override of clear step
		/// </summary>
		public override void ClearStep()
		{
			base.ClearStep();
		}

		/// <summary>
		/// Override of run and validate
		/// </summary>
		/// <param name="messageID"></param>
		public override void RunAndValidate(ref string messageID)
		{
			base.RunAndValidate(ref messageID);
		}
	}
}
