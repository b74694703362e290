/*
 * Enumerates four placements, implicitly numbered 0 through 3 in declaration order.
 */
namespace STATISTICA
{
    public enum ReportOutputPlacement
    {
        scNoReport,
        scAnalysisReport,
        scSingleCommonReport,
        scSpecificReport
    }
}
