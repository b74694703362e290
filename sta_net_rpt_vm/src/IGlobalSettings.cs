/*
 * The six statistical parameters that IReportingTableDialog also exposes to COM, plus an Info
 * string, declared here without COM attributes.
 */
namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	public interface IGlobalSettings
	{
		string Info { get; set; }

		double ConfidenceLevelSD { get; set; }

		double ConfidenceLevel { get; set; }

		double FirstPercentile { get; set; }

		double SecondPercentile { get; set; }

		double TrimPercentCasesForTrimmedMean { get; set; }
		double TrimPercentCasesForWinsorizedMean { get; set; }


	}
}
