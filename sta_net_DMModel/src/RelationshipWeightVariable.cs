using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// Model of weight definition for specific relationship between two classes
	/// </summary>
	[ComVisibleAttribute(false)]
	public class RelationshipWeightVariable
	{
		/// <summary>
		/// Needed for deserialization; a null properties array or weightVariable stays null unless
		/// the payload sets them.
		/// </summary>
		public RelationshipWeightVariable() {}
		/// <summary>
		/// The properties array is stored as the same reference, not copied, so later changes to
		/// the caller's array show here.
		/// </summary>
		public RelationshipWeightVariable( string inClassName, NamedObject[] inProperties, NamedObject inWeightVariable )
		{
			className = inClassName;
			properties = inProperties;
			weightVariable = inWeightVariable;
		}
		/// <summary>
		/// Name of the class the given relationship belongs to
		/// </summary>
		public string className {get;set;}
		/// <summary>
		/// Collection of relationship's properties defining relationship between two classes
		/// </summary>
		public NamedObject[] properties {get;set;}
		/// <summary>
		/// Weight variable
		/// </summary>
		public NamedObject weightVariable {get;set;}
	}
}
