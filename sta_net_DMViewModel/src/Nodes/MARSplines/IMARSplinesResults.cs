/*
 * Exposes to COM the output choices of the MARSplines node as boolean report, graph and
 * code-export switches, plus three int axis indices.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines
{
	[ComVisible(true)]
	[Guid("c9e2a1d2-3d45-11d4-9ff4-00c04fa0d540")]
	public interface IMARSplinesResults
	{
		bool Summary { get; set; }
		bool PredictorImportance { get; set; }
		bool Coefficients { get; set; }
		bool Statistics { get; set; }
		bool DescriptiveStatistics { get; set; }
		bool Independent { get; set; }
		bool Dependents { get; set; }
		bool Residuals { get; set; }
		bool Confidence { get; set; }
		bool Histogram { get; set; }
		bool Predictions { get; set; }
		/// <summary>
		/// The three axis indices are int positions, not names, and the interface sets no valid
		/// range for them.
		/// </summary>
		int GraphXAxisIndex { get; set; }
		int GraphYAxisIndex { get; set; }
		int GraphZAxisIndex { get; set; }
		bool CaseName { get; set; }
		bool HistogramX { get; set; }
		bool GraphXY { get; set; }
		bool GraphXYZ { get; set; }
		bool PMML { get; set; }
		bool SVB { get; set; }
		bool CPP { get; set; }
		bool CSharp { get; set; }
		bool Java { get; set; }
		bool SAS { get; set; }
		bool SQLCSharp { get; set; }
		bool TeraData { get; set; }
		bool UDF { get; set; }
	}
}
