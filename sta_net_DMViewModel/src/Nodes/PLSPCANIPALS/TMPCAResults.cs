/*
 * Holds the trajectory PCA result options for the shared PLS/PCA results view model.
 * IsTMPCAAnalysis returns true so base code takes the trajectory path, and seven private fields
 * back bindable properties for contribution type, eigenvectors, and trajectory control and warning
 * limits. Each setter stores the value and raises OnPropertyChanged with its own property name, so
 * a bound view refreshes. ScoreContribution and HotellingContribution share state: setting either
 * to true writes false straight into the other's field and raises that property's notification
 * first. Defaults come from the field initializers: score contributions and limits drawn as
 * regions start on, control limits use a constant of 3, and warning limits are off with a constant
 * of 2.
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
	/// TMPCAResults class
	/// </summary>
	/// -------------------------------------------------------------------- 
	[ComVisible(true)]
	[Guid("c9e2a249-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class TMPCAResults : PLSPCANIPALSResults, IPLSPCANIPALS_PCAResults, ITMPCAResults
	{
		/// <summary>
		/// Always true so shared code takes the trajectory PCA path.
		/// </summary>
		public override bool IsTMPCAAnalysis
		{
			get
			{
				return true;
			}
		}

		/// --------------------------------------------------------------------
		bool m_bScoreContribution = true;

		/// --------------------------------------------------------------------
		bool m_bHotellingContribution;

		/// --------------------------------------------------------------------
		bool m_bEigenVectors;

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
		/// ScoreContribution
		/// </summary>
		/// --------------------------------------------------------------------
		public bool ScoreContribution
		{
			get
			{
				// Starts true, so a new object selects score contributions while
				// HotellingContribution starts false, and the exclusion already holds before any
				// setter runs.
				return m_bScoreContribution;
			}
			set
			{
				m_bScoreContribution = value;

				// Score and Hotelling contributions exclude each other: setting one true clears
				// the other, and both notifications go out.
				if (value)
				{
					// The field is written directly, bypassing the HotellingContribution setter so
					// its logic does not run again; the explicit notification on the next line
					// keeps bound views in step.
					m_bHotellingContribution = false;
					OnPropertyChanged("HotellingContribution");
				}
				OnPropertyChanged("ScoreContribution");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// HotellingContribution
		/// </summary>
		/// --------------------------------------------------------------------
		public bool HotellingContribution
		{
			get
			{
				return m_bHotellingContribution;
			}
			set
			{
				m_bHotellingContribution = value;
				// Mirror of ScoreContribution: setting Hotelling true clears the score option.
				// Setting either to false leaves the other unchanged, so both may end up false.
				if (value)
				{
					// Example: with ScoreContribution true, setting HotellingContribution to true
					// leaves Score false and Hotelling true, and notifications go out for
					// ScoreContribution and then HotellingContribution.
					m_bScoreContribution = false;
					OnPropertyChanged("ScoreContribution");
				}
				OnPropertyChanged("HotellingContribution");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// EigenVectors
		/// </summary>
		/// --------------------------------------------------------------------
		public bool EigenVectors
		{
			get
			{
				return m_bEigenVectors;
			}
			set
			{
				// A plain flag with no link to the other options; it starts false.
				m_bEigenVectors = value;
				OnPropertyChanged("EigenVectors");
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
				// Starts true; changing it touches no other option.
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
				// Returns 3 until a caller sets another value; the setter stores any double
				// unchanged.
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
				// Warning limits start off; ConstantForTrajectoryWarningLimits keeps its own value
				// of 2 whether or not they are turned on.
				return m_bAddTrajectoryWarningLimits;
			}
			set
			{
				m_bAddTrajectoryWarningLimits = value;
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
