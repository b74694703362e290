/*
 * Holds the result options of the TMPLS node on top of PLSPCANIPALSResults: flags for X and Y
 * predictions, residuals, descriptive statistics and scaled data, plus settings for trajectory
 * limits. Each property keeps its value in a field, and its setter raises a property-change
 * notification under the property's own name. Every flag defaults to false except
 * TrajectoryLimitsAsRegions, which starts true. The control-limit constant starts at 3 and the
 * warning-limit constant at 2.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
	/// --------------------------------------------------------------------
	/// <summary>
	/// TMPLSResults class
	/// </summary>
	/// -------------------------------------------------------------------- 
	[ComVisible(true)]
	[Guid("c9e2a23b-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class TMPLSResults : PLSPCANIPALSResults, ITMPLSResults
	{
		public override bool IsTMPLSAnalysis
		{
			get
			{
				// Fixed at true, marking these results as belonging to a TMPLS analysis for code
				// that checks the flag on the base type.
				return true;
			}
		}

		/// --------------------------------------------------------------------
		bool m_bXPredictions;

		/// --------------------------------------------------------------------
		bool m_bXResiduals;

		/// --------------------------------------------------------------------
		bool m_bYPredictions;

		/// --------------------------------------------------------------------
		bool m_bYResiduals;

		/// --------------------------------------------------------------------
		bool m_bXDescriptiveStatistics;

		/// --------------------------------------------------------------------
		bool m_bYDescriptiveStatistics;

		/// --------------------------------------------------------------------
		bool m_bXScaledData;

		/// --------------------------------------------------------------------
		bool m_bYScaledData;

		/// --------------------------------------------------------------------
		bool m_bTrajectoryLimitsAsRegions = true;

		/// --------------------------------------------------------------------
		double m_dConstantForTrajectoryControlLimits = 3;

		/// --------------------------------------------------------------------
		bool m_bAddTrajectoryWarningLimits;

		/// --------------------------------------------------------------------
		double m_dConstantForTrajectoryWarningLimits = 2;

		/// --------------------------------------------------------------------
		/// <summary>
		/// XPredictions
		/// </summary>
		/// --------------------------------------------------------------------
		public bool XPredictions
		{
			get
			{
				return m_bXPredictions;
			}
			set
			{
				m_bXPredictions = value;
				// The name passed to OnPropertyChanged must match the property name exactly for
				// bound views to refresh. The same holds for every setter below.
				OnPropertyChanged("XPredictions");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// XResiduals
		/// </summary>
		/// --------------------------------------------------------------------
		public bool XResiduals
		{
			get
			{
				return m_bXResiduals;
			}
			set
			{
				m_bXResiduals = value;
				OnPropertyChanged("XResiduals");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// YPredictions
		/// </summary>
		/// --------------------------------------------------------------------
		public bool YPredictions
		{
			get
			{
				return m_bYPredictions;
			}
			set
			{
				m_bYPredictions = value;
				OnPropertyChanged("YPredictions");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// YResiduals
		/// </summary>
		/// --------------------------------------------------------------------
		public bool YResiduals
		{
			get
			{
				return m_bYResiduals;
			}
			set
			{
				m_bYResiduals = value;
				OnPropertyChanged("YResiduals");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// XDescriptiveStatistics
		/// </summary>
		/// --------------------------------------------------------------------
		public bool XDescriptiveStatistics
		{
			get
			{
				return m_bXDescriptiveStatistics;
			}
			set
			{
				// The descriptive-statistics and scaled-data flags for X and Y are independent;
				// setting one never changes another.
				m_bXDescriptiveStatistics = value;
				OnPropertyChanged("XDescriptiveStatistics");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// YDescriptiveStatistics
		/// </summary>
		/// --------------------------------------------------------------------
		public bool YDescriptiveStatistics
		{
			get
			{
				return m_bYDescriptiveStatistics;
			}
			set
			{
				m_bYDescriptiveStatistics = value;
				OnPropertyChanged("YDescriptiveStatistics");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// XScaledData
		/// </summary>
		/// --------------------------------------------------------------------
		public bool XScaledData
		{
			get
			{
				return m_bXScaledData;
			}
			set
			{
				m_bXScaledData = value;
				OnPropertyChanged("XScaledData");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// YScaledData
		/// </summary>
		/// --------------------------------------------------------------------
		public bool YScaledData
		{
			get
			{
				return m_bYScaledData;
			}
			set
			{
				m_bYScaledData = value;
				OnPropertyChanged("YScaledData");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// TrajectoryLimitsAsRegions
		/// </summary>
		/// --------------------------------------------------------------------
		public bool TrajectoryLimitsAsRegions
		{
			get
			{
				// Starts as true, the only flag in this class with a true default.
				return m_bTrajectoryLimitsAsRegions;
			}
			set
			{
				m_bTrajectoryLimitsAsRegions = value;
				
				OnPropertyChanged("TrajectoryLimitsAsRegions");
			}
		}
		
		/// --------------------------------------------------------------------
		/// <summary>
		/// ConstantForTrajectoryControlLimits
		/// </summary>
		/// --------------------------------------------------------------------
		public double ConstantForTrajectoryControlLimits
		{
			get
			{
				// Starts at 3. The setter accepts any double, zero or negative included, without a
				// range check.
				return m_dConstantForTrajectoryControlLimits;
			}
			set
			{
				m_dConstantForTrajectoryControlLimits = value;
				
				OnPropertyChanged("ConstantForTrajectoryControlLimits");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// AddTrajectoryWarningLimits
		/// </summary>
		/// --------------------------------------------------------------------
		public bool AddTrajectoryWarningLimits
		{
			get
			{
				// Off by default. ConstantForTrajectoryWarningLimits is stored whether or not this
				// flag is set.
				return m_bAddTrajectoryWarningLimits;
			}
			set
			{
				m_bAddTrajectoryWarningLimits = value;
				// Raises only its own notification; nothing else in this class reacts to the
				// change.
				OnPropertyChanged("AddTrajectoryWarningLimits");
			}
		}
		
		/// --------------------------------------------------------------------
		/// <summary>
		/// ConstantForTrajectoryWarningLimits
		/// </summary>
		/// --------------------------------------------------------------------
		public double ConstantForTrajectoryWarningLimits
		{
			get
			{
				// Starts at 2, below the default control-limit constant of 3, though nothing here
				// keeps the two in that order.
				return m_dConstantForTrajectoryWarningLimits;
			}
			set
			{
				m_dConstantForTrajectoryWarningLimits = value;
				
				OnPropertyChanged("ConstantForTrajectoryWarningLimits");
			}
		}




    }
}
