using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// Model for the Web-API JSON object representing the settings for the relationship clustering
	/// </summary>
	[ComVisibleAttribute(false)]
	public class ClusteringSettings
	{
		/// <summary>
		/// True if clusters search should be performed in the direction Source->Target, otherwise Target->Source
		/// </summary>
		public bool isRelationshipDirected {get;set;}
		/// <summary>
		/// True if each cluster should be saved as a separate cluster page, otherwise false
		/// </summary>
		public bool showSeparateClusters {get;set;}
		/// <summary>
		/// Collection of definitions of weight variables per each relationship class
		/// </summary>
		public RelationshipWeightVariable[] relationshipWeightVariables {get;set;}

		/// <summary>
		/// With only this constructor, every flag starts false and relationshipWeightVariables
		/// starts null, so readers must allow for a missing collection.
		/// </summary>
		public ClusteringSettings() {}
	}
}
