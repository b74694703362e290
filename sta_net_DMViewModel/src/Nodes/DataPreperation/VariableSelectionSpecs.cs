#region using

using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	/// <summary>
	/// Plain settings bag; SelectionCondition and Weight start non-null so the node has them before
	/// any load.
	/// </summary>
	[Guid("5B0734F9-250A-41DF-AFEE-1D480BF6DF05")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class VariableSelectionSpecs : ViewModelBase, IVariableSelectionSpecs
	{
		/// <summary>
		/// Variables
		/// </summary>
		public String Variables { get; set; }

		/// <summary>
		/// PredictorCodes
		/// </summary>
		public string PredictorCodes { get; set; }

		/// <summary>
		/// DependentVariableCodes
		/// </summary>
		public string DependentVariableCodes { get; set; }

		/// <summary>
		/// Is Deployment
		/// </summary>
		public bool IsDeployment { get; set; }

		/// <summary>
		/// Counts
		/// </summary>
		public string CountsVariable { get; set; }

		/// <summary>
		/// Censoring
		/// </summary>
		public string CensoringVariable { get; set; }

		/// <summary>
		/// CodeForCensored
		/// </summary>
		public string CodeForCensored { get; set; }

		/// <summary>
		/// CodeForComplete
		/// </summary>
		public string CodeForComplete { get; set; }

		/// <summary>
		/// Learning Testing Variable
		/// </summary>
		public String LearningTestingVariable { get; set; }

		/// <summary>
		/// Code For Learning
		/// </summary>
		public String CodeForLearning { get; set; }

		/// <summary>
		/// Code For Test
		/// </summary>
		public String CodeForTest { get; set; }

		/// <summary>
		/// Selection Condition
		/// </summary>
		public SelectionCondition SelectionCondition { get; set; } = new SelectionCondition();

		/// <summary>
		/// Weight
		/// </summary>
		public Weight Weight { get; set; } = new Weight();
	}
}
