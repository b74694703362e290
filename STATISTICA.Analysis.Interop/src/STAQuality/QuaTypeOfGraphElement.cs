/*
 * Kinds of chart graph element: lines, markers, cause, action and comment text, histogram bars and
 * three backgrounds. Implicit numbering runs from 0 to 22, so inserting a member shifts every
 * later value.
 */
namespace STAQuality
{
	public enum QuaTypeOfGraphElement
	{
		scSampleValuesLine,
		scRunsRulesLine,
		scCenterLine,
		scControllimitsLine,
		scWarningLimitsLine,
		scSpecLimitsLine,
		scMovingAverageLine,
		scSampleValuesMarker,
		scOutOfControlMarker,
		scRunsRulesMarker,
		scIgnoredPointsMarker,
		scRawDataMarker,
		scMovingAverageMarker,
		scTextCausesNormal,
		scTextCausesHighLighted,
		scTextActionsNormal,
		scTextActionHighLighted,
		scTextCommentsNormal,
		scTextCommentsHighLighted,
		scHistogramBar,
		scBGOutOfControl,
		scBGWarning,
		scBGInControl
	}
}
