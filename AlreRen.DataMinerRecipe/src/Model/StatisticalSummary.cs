/*
 * Holds descriptive statistics for one variable as public fields, which XmlSerializer writes
 * directly; Variance is derived from StdDev and kept out of the XML. The quartiles default to NaN
 * when not supplied, and a copy constructor duplicates an existing summary.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Holds basic statistical results for variables.
	/// </summary>
	[ComVisible(false)]
	public class StatisticalSummary
	{
		public double Mean;
		public double Median;
		public double StdDev;
		public double Minimum;
		public double Maximum;
		public double Skewness;
		public double Kurtosis;
		public int ValidN =0;

		[XmlIgnore]
		internal double Variance
		{
			get
			{
				// Squares StdDev, e.g. 2.5 gives 6.25; a NaN StdDev gives NaN.
				if(!double.IsNaN(StdDev))
					return StdDev*StdDev;
				else
					return double.NaN;
			}
		}

		public double Quartile25 = double.NaN;
		public double Quartile75 = double.NaN;

		public StatisticalSummary()
		{
		}

		public StatisticalSummary(double mean,double median, double stddev,
			double min, double max, double skewness, double kurtosis,int n, double quartile25, double quartile75)
		{
			Mean = mean;
			StdDev = stddev;
			Minimum=min;
			Maximum=max;
			Skewness=skewness;
			Kurtosis=kurtosis;
			ValidN = n;
			Median = median;
			Quartile25=quartile25;
			Quartile75=quartile75;
		}

		public StatisticalSummary(double mean,double median, double stddev,
			double min, double max, double skewness, double kurtosis,int n)
		{
			Mean = mean;
			StdDev = stddev;
			Minimum=min;
			Maximum=max;
			Skewness=skewness;
			Kurtosis=kurtosis;
			ValidN = n;
			Median = median;
			Quartile25=double.NaN;
			Quartile75=double.NaN;
		}

		public StatisticalSummary(StatisticalSummary o)
		{
			// With a null source every field keeps its default: zero for the doubles and ValidN,
			// NaN for the quartiles.
			if(o != null)
			{
				Mean = o.Mean;
				StdDev = o.StdDev;
				Minimum=o.Minimum;
				Maximum=o.Maximum;
				Skewness=o.Skewness;
				Kurtosis=o.Kurtosis;
				ValidN = o.ValidN;
				Median = o.Median;
			}
		}
	}
}
