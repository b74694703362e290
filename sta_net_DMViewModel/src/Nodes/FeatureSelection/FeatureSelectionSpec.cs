/*
 * Adapts the feature selection specification for its view. The previous variable selection is
 * switched on automatically when the upstream input descriptor already defines both responses and
 * predictors. Changing that switch tells the view to refresh all five variable displays. Each of
 * the five variable slots reads its text from a stored string, an input-descriptor category, a
 * list and a slot index. When a macro is being recorded, the variable text is emitted as one
 * quoted, pipe-separated value.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;
using System.Linq;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
	/// <summary>
	/// Specifications class for the feature selection node.
	/// </summary>
	[Guid("c9e2a2f8-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class FeatureSelectionSpec : FeatureSelectionSpecifications, IFeatureSelectionSpec
	{
		public override bool UsePreviousVariableSelection
		{
			get
			{
				// Runs only while no explicit choice is stored and an input descriptor exists.
				// Once the setter stores true, the check is not repeated.
				if (!m_UsePreviousVariableSelection.HasValue && InputDescriptor != null)
				{
					string[] ivar;
					bool b = true;
					ivar = InputDescriptor.ArrayContinuousDependentVariablesString();
					// Null arrays count as zero. Example: one continuous and zero categorical
					// dependents gives 1 > 0, so the predictor check follows.
					int counttDV = (ivar == null) ? 0 : ivar.Count();
					ivar = InputDescriptor.ArrayCategoricalDependentVariablesString();
					b = ((((ivar == null) ? 0 : ivar.Count()) + counttDV) > 0);
					if (b)
					{
						ivar = InputDescriptor.ArrayContinuousPredictorVariables();
						int counttPV = (ivar == null) ? 0 : ivar.Count();
						ivar = InputDescriptor.ArrayCategoricalPredictorVariables();
						// Predictors are checked only when there is at least one dependent. Both
						// kinds must be present before the switch turns on.
						b = ((((ivar == null) ? 0 : ivar.Count()) + counttPV) > 0);
					}
					if (b)
					{
						// Goes through the setter, not the field, so the display-change
						// notifications fire as well.
						UsePreviousVariableSelection = true;
					}
				}
				return base.UsePreviousVariableSelection;
			}

			set
			{
				base.UsePreviousVariableSelection = value;
				// The five displays depend on whether previous selection is used, so bound views
				// must read them again.
				OnPropertyChanged("FirstVariableDisplay");
				OnPropertyChanged("SecondVariableDisplay");
				OnPropertyChanged("ThirdVariableDisplay");
				OnPropertyChanged("FourthVariableDisplay");
				OnPropertyChanged("FifthVariableDisplay");
				OnPropertyChanged("UsePreviousVariableSelection");
			}
		
		}

		public override String FirstVariableString
		{
			get
			{
				// Slots 0 to 4 each pass their own stored string by ref, together with a
				// descriptor category and a list, to the shared VariableString helper.
				return VariableString(
					ref m_string_FirstVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.ContinuousDependent,
					m_list_DependentVariable,
					0);
			}
			set
			{
				base.FirstVariableString = value;
			}
		}
		public override String SecondVariableString
		{
			get
			{
				return VariableString(
					ref m_string_SecondVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.CategoricalDependent,
					m_list_CategoricalPredictor,
					1);
			}
			set
			{
				base.SecondVariableString = value;
			}
		}
		public override String ThirdVariableString
		{
			get
			{
				return VariableString(
					ref m_string_ThirdVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.ContinuousPredictor,
					m_list_ContinuousPredictor,
					2);
			}
			set
			{
				base.ThirdVariableString = value;
			}
		}
		public override String FourthVariableString
		{
			get
			{
				return VariableString(
					ref m_string_FourthVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.CategoricalPredictor,
					m_list_CountVariable,
					3);
			}
			set
			{
				base.FourthVariableString = value;
			}
		}
		public override String FifthVariableString
		{
			get
			{
				return VariableString(
					ref m_string_FifthVariable,
					DataMiningAnalysis.Specifications.VariableFromInputDescriptor.Count,
					m_list_FifthVariable,
					4);
			}
			set
			{
				base.FifthVariableString = value;
			}
		}
	
		protected override String VariablesInternalUse
		{
			get
			{
				// Example: displays a, b, c, d and e become "a|b|c|d|e", including the quotes.
				// Empty slots still keep their separators.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return string.Format("\"{0}|{1}|{2}|{3}|{4}\"",
					MacroValue(FirstVariableDisplay),
					MacroValue(SecondVariableDisplay),
					MacroValue(ThirdVariableDisplay),
					MacroValue(FourthVariableDisplay),
					MacroValue(FifthVariableDisplay));
				}
				else
				{
					// Outside macro recording, the stored macro string is returned unchanged.
					return m_VariablesStringForMacro;
				}
			}
		}
	}
}
