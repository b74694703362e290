/*
 * Integer-backed enumerations for the quality interop types. Each member has an explicit value,
 * counting up from zero, and COM passes these numbers through unchanged.
 */
namespace STAQuality {
    public enum IQCUnequalNComputation : int {
		scAverageN = 0,
		scVariableControlLimits = 1,
		scNormalizedChart = 2,
	}

	/// <summary>
	/// BeforePrompt and BeforeWrite receive this as nType, telling the handler what kind of input
	/// the text belongs to.
	/// </summary>
	public enum InputType : int {
		scQCCause = 0,
		scQCAction = 1,
		scQCInclude = 2,
		scQCComment = 3,
	}

	public enum LineTypes : int {
		scgSolid = 0,
		scgDash = 1,
		scgDot = 2,
		scgDashdot = 3,
		scgDashdotdot = 4,
		scgDot2 = 5,
		scgDenseDot = 6,
		scgNoLine = 7,
	}

	public enum MarkerTypes : int {
		scgCross = 0,
		scgDoubleCross = 1,
		scgDiamond = 2,
		scgTriangle = 3,
		scgrectangle = 4,
		scgCircle = 5,
		scgEmptyDiamond = 6,
		scgEmptyTriangle = 7,
		scgEmptyRectangle = 8,
		scgEmptyCircle = 9,
		scgHorizontalLine = 10,
		scgRightHorizontalLine = 11,
		scgLeftHorizontalLine = 12,
		scgMarkerTypeText = 13,
	}
}
