using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// Model for both the Web-API JSON object representing the settings for the relationship scoring 
	/// and the internal data holding scoring's GUI values
	/// </summary>
	[ComVisibleAttribute(false)]
	public class ScoringSettings
	{
		/// <summary>
		/// True if scoring should be performed in the direction Source->Target, otherwise false
		/// </summary>
		public bool isRelationshipDirected {get;set;}
		/// <summary>
		/// Name of the active source class
		/// </summary>
		public NamedObject sourceClass {get;set;}
		/// <summary>
		/// Collection of properties available for the current source class
		/// </summary>
		public NamedObject[] sourceProperties {get;set;}
		/// <summary>
		/// Name of the active source property
		/// </summary>
		public NamedObject sourceProperty {get;set;}
		/// <summary>
		/// Model
		/// </summary>
		public object codes {get;set;}
		/// <summary>
		/// Threshold for source instances
		/// </summary>
		public double sourceThreshold {get;set;}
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
		/// Collection of conditions for stopping propagation of SoD values
		/// </summary>
		public string[] stoppers {get;set;}
		/// <summary>
		/// Indicates number of nodes which should be connected by a new relationship
		/// </summary>
		public int kThreshold {get;set;}
		/// <summary>
		/// Indicates how many steps away the individual which is the target for SoD can be away from the source individual for a given theme
		/// </summary>
		public int depth {get;set;}
		/// <summary>
		/// Indicates whether the arithmetic mean should be used for the combination score. Otherwise - geometric mean
		/// </summary>
		public bool useArithmeticMean {get;set;}
		/// <summary>
		/// Collection of definitions of weight variables per each relationship class
		/// </summary>
		public RelationshipWeightVariable[] relationshipWeightVariables {get;set;}
		
		/// <summary>
		/// Defaults after construction: flags false, numbers zero, references null, so kThreshold
		/// and depth are zero unless the payload sets them.
		/// </summary>
		public ScoringSettings() {}
	}
}
