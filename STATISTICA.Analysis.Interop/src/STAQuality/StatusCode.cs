/*
 * Three status values, numbered 0, 1 and 2 in declaration order.
 */
namespace STAQuality
{
	public enum StatusCode
	{
		scQCDefaultAction,
		scQCCancel,
		scQCProvidedValue
	}
}
