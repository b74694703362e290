using System;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.Model
{ 
	/// <summary>
	/// Model for the Web-API JavaScript Object Notation object «{"name":"value"}»
	/// </summary>
	[ComVisibleAttribute(false)]
	public class NamedObject
	{
		/// <summary>
		/// The parameterless constructor lets a serializer create the object before filling name;
		/// keep it when adding other constructors.
		/// </summary>
		public NamedObject() {}
		public NamedObject( string inName ) { name = inName; }
		/// <summary>
		/// The Name of the JavaScript object
		/// </summary>
		public string name { get; set; }
	}
	
}
