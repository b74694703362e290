using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// Model for the Web-API JSON object representing the settings for the anomaly detection
	/// </summary>
	[ComVisibleAttribute(false)]
	public class AnomalyDetectionSettings
	{
		/// <summary>
		/// True if analysis should be performed in the direction Source->Target, otherwise false
		/// </summary>
		public bool isRelationshipDirected {get;set;}
        /// <summary>
        /// AD Alpha parameter
        /// </summary>
        public double alpha { get; set; }
        /// <summary>
        /// AD Beta parameter
        /// </summary>
        public double beta { get; set; }
        /// <summary>
        /// AD Gamma parameter
        /// </summary>
        public double gamma { get; set; }
        /// <summary>
        /// AD Theta parameter
        /// </summary>
        public double theta { get; set; }
		/// <summary>
		/// Name of the target class
		/// </summary>
		public NamedObject targetClass {get;set;}
		/// <summary>
		/// Theshold for target instances
		/// </summary>
		public double targetThreshold {get;set;}
		/// <summary>
		/// True if related targets should be chosen based on the top percents (e.g. ensemble 5% of the most similar instances) threshold, otherwise false
		/// </summary>
		public bool useTopPercentage {get;set;}
		/// <summary>
		/// Top percent value (e.g. 5%)
		/// </summary>
		public double targetTopPercents {get;set;}
		/// <summary>
		/// Collection of definitions of weight variables per each relationship class
		/// </summary>
		public RelationshipWeightVariable[] relationshipWeightVariables {get;set;}
		
		/// <summary>
		/// All four parameters alpha, beta, gamma and theta start at zero and have no range checks
		/// here.
		/// </summary>
		public AnomalyDetectionSettings() {}
	}
}
