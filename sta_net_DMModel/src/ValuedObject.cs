using System;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.Model
{ 
	/// <summary>
	/// Model for the Web-API JavaScript Object Notation object «{["value"]}»
	/// </summary>
	[ComVisibleAttribute(false)]
	public class ValuedObject
	{
		/// <summary>
		/// The parameterless constructor lets a serializer create the object before filling value;
		/// keep it when adding other constructors.
		/// </summary>
		public ValuedObject() {}
		public ValuedObject( string inValue ) { value = inValue; }
		/// <summary>
		/// The Value of the JavaScript object
		/// </summary>
		public string value {get;set;}
	}
	
}
