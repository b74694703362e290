/*
 * Correlation settings for the in-database correlation node, built on the general
 * CorrelationsSpecifications. It adds two covariance flags and hides many inherited options from
 * XML. It reports both variable lists as continuous and, while a macro is being recorded, formats
 * the two variable lists for the macro text.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
	[ComVisible(true),
	Guid("c9e2a3be-3d45-11d4-9ff4-00c04fa0d540"),
	ClassInterface(ClassInterfaceType.None)]

	public class InDBCorrelationsSpecs : AlreRen.DataMinerNodes.ViewModel.Correlations.CorrelationsSpecifications, IInDBCorrelationsSpecifications
	{
		protected override string VariablesInternalUse
		{
			get
			{
				// While a macro is being recorded, the result is the two list displays, each
				// passed through MacroValue, joined by " | " inside double quotes with a space
				// before the closing quote; otherwise the prepared m_VariablesStringForMacro is
				// returned unchanged.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return string.Format("\"{0} | {1} \"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
				}
				return m_VariablesStringForMacro;
			}
		}

		private bool m_Covariances;
		public bool Covariances
		{
			get
			{
				return m_Covariances;
			}
			set
			{
				m_Covariances = value;
				// Each setter raises a change notice by property name so bound views update;
				// PartialCovariances below does the same.
				OnPropertyChanged("Covariances");
			}
		}

		private bool m_PartialCovariances;
		public bool PartialCovariances
		{
			get
			{
				return m_PartialCovariances;
			}
			set
			{
				m_PartialCovariances = value;
				OnPropertyChanged("PartialCovariances");
			}
		}
		#region ShouldSerializeET
		/// <summary>
		/// XmlSerializer omits a member X when its ShouldSerializeX method returns false, so each
		/// override in this region keeps one inherited option out of the saved XML for this node.
		/// </summary>
		public override bool ShouldSerializePairwiseDeletionOfMD()
		{
			return false;
		}

		public override bool ShouldSerializeWghtdMomnts()
		{
			return false;
		}

		public override bool ShouldSerializeSummaryGraphs()
		{
			return false;
		}

		public override bool ShouldSerializeColormap()
		{
			return false;
		}

		public override bool ShouldSerializeTwoDScatterplots()
		{
			return false;
		}

		public override bool ShouldSerializeTwoDScatterplotsWithNames()
		{
			return false;
		}

		public override bool ShouldSerializeThreeDHistograms()
		{
			return false;
		}

		public override bool ShouldSerializeScatterplotMatrix()
		{
			return false;
		}

		public override bool ShouldSerializeThreeDScatterplots()
		{
			return false;
		}

		public override bool ShouldSerializeThreeDScatterplotsWithNames()
		{
			return false;
		}

		public override bool ShouldSerializeSurfaceplots()
		{
			return false;
		}

		public override bool ShouldSerializeCategorizedScatterplots()
		{
			return false;
		}

		public override bool ShouldSerializeDisplayLongVariableNames()
		{
			return false;
		}

		public override bool ShouldSerializeExtendedPrecisionCalculations()
		{
			return false;
		}

		public override bool ShouldSerializeDisplay_Simple_rValueMatrix()
		{
			return false;
		}

		public override bool ShouldSerializeDisplay_Absolute_rValueMatrix()
		{
			return false;
		}

		public override bool ShouldSerializeDisplay_pValueMatrix()
		{
			return false;
		}

		public override bool ShouldSerializeReorderColorMapVariables()
		{
			return false;
		}

		public override bool ShouldSerializeDfEqualsWMinus1()
		{
			return false;
		}

		#endregion

		public bool CheckToIncludeMeansAndSDInSquareMatrices
		{
			get
			{
				// True when the detailed table is shown, or when a single-list simple matrix is
				// shown with means and SD requested; for example, two lists with
				// Display_SimpleMatrix and IncludeMeansAndSDInSquareMatrices set but no detailed
				// table gives false.
				if ((!IsTwoListsCorrelation && Display_SimpleMatrix && IncludeMeansAndSDInSquareMatrices) || Display_DetailedTable)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Both variable lists are reported as continuous, whatever the data holds.
		/// </summary>
		public override global::STATISTICA.MeasurementType getFirstVariableMeasureType()
		{
			return global::STATISTICA.MeasurementType.mtContinuous;
		}

		public override global::STATISTICA.MeasurementType getSecondVariableMeasureType()
		{
			return global::STATISTICA.MeasurementType.mtContinuous;
		}
	}
}
