/*
 * Two plain data holders pair a dataType string with either two ValuedObject codes (categorical)
 * or one numeric threshold (continuous).
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model
{ 
	[ComVisibleAttribute(false)]
	public class CategoricalCodes
	{
		public CategoricalCodes() {}
		/// <summary>
		/// Arguments are stored as given, with no null checks, so either code may stay null.
		/// </summary>
		public CategoricalCodes( string inDataType, ValuedObject inNorthCode, ValuedObject inSouthCode )
		{
			dataType = inDataType;
			northCode = inNorthCode;
			southCode = inSouthCode;
		}
		public string dataType { get; set; }
		public ValuedObject northCode { get; set; }
		public ValuedObject southCode { get; set; }
	}
	
	public class ContinuousCodes
	{
		public ContinuousCodes() {}
		/// <summary>
		/// The threshold is kept as passed; no range is enforced here.
		/// </summary>
		public ContinuousCodes( string inDataType, double inThreshold )
		{
			dataType = inDataType;
			threshold = inThreshold;
		}
		public string dataType { get; set; }
		public double threshold { get; set; }
	}
}
