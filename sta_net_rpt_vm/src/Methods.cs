/*
 * Names each user action the view model dispatches: a command carries one of these values in
 * ViewModelEventArgsParameters.Method, and the handler, ReportingTableDialog.Execute in Weights,
 * chooses the action from it. Values are implicit and numbered from zero by position, so inserting
 * or reordering members renumbers every later one. The enum is kept out of COM.
 */
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	[ComVisible(false)]
	public enum Methods
	{
		SelectVariable,
		SelectCodes,

		SelectCase,
		Ok,
		Cancel,
		Weight,
		OpenParametersDialog,
		LevelsStyle,
		AxisVariableNameStyle,
		AxisTotalVariableNameStyle,
		StatisticsVariableNameStyle,
		ParametersSettingOk,
		ParametersSettingCancel,
		RefreshPreview,
		CMOutput,
		CMDisplay,
		CMCreateMacro,
		CMMinimize,
		CMCloseAnalysis,

		//MR Dialog
		MROk,
		MRCancel,
		MRVariableSelection,

		//WEIGHT Dialog
		WeightOk,
		WeightCancel,
		/// <summary>
		/// WeightOk, WeightCancel and WeightVariableSelection are the three values
		/// Weights.WireCommands binds to its commands.
		/// </summary>
		WeightVariableSelection,

		//FT Dialog
		FTOk,
		FTCancel,
		FTVariableSelection,
		FrequencyTable,

		DeleteSeletedItem,
		OpenCorrespondingDialog,
		StatisticsBasicFormatting,
		FirstConditionalFormatting,
		SecondConditinalFormatting,
		ShowMainDialog,
		AxisParameterSettings,
		MultiDichCodeSelection,
		CodesSettings,
		ShowVarDescritptorSettingsDialog,

		/// <summary>
		/// CopyFrom and ClearStyles come in pairs, one pair for each of the seven style and
		/// formatting kinds named earlier in the enum.
		/// </summary>
		StatisticsVariableNameCopyFrom,
		StatisticsVariableNameClearStyles,
		StatisticsBasicFormattingCopyFrom,
		StatisticsBasicFormattingClearStyles,
		FirstConditionalFormattingCopyFrom,
		FirstConditionalFormattingClearStyles,
		SecondConditinalFormattingCopyFrom,
		SecondConditinalFormattingClearStyles,
		AxisVariableNameStyleCopyFrom,
		AxisVariableNameStyleClearStyles,
		LevelsStyleCopyFrom,
		LevelsStyleClearStyles,
		AxisTotalVariableNameStyleCopyFrom,
		AxisTotalVariableNameStyleClearStyles,
		GlobalSettings,

		NewConditionalFormatting,
		ConditionalFormatting,
		ConditionalFormattingCopyFrom,
		ConditionalFormattingClearStyles,
		EditSelectedConditionFormatting,
		DeleteSelectedConditionFormatting,

		DeployToEnterprise,
		AddNewCode,
		SelectAllCodes,
		ClearAllCodes,
		ToggleAllCodes,
		ClearLayers,
		ClearLayersAxis,
		ClearColumnLabelAxis,
		ClearRowLabelAxis,
		ClearStatisticsAxis,
		OpenAxisParameterSettingsDialog,
	}
}
