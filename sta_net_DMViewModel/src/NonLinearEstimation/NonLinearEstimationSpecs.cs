/*
 * Holds the settings that the nonlinear-estimation node's dialog binds to and writes out: the
 * chosen method, the user function, the response codes, break-point and missing-data choices,
 * estimation options, and start values with initial step sizes. Setters store into the private
 * fields at the end of the class and raise change notifications for the computed Is/Enable/Display
 * flags that depend on them, so bound controls re-read those flags after the method, function,
 * variables or standard-error choice changes. The ShouldSerialize methods let each property be
 * written only for the matching method or serialization flag. The quoted string properties give
 * enum names to macro recording and parse them back. Commands created in WireCommands pass button
 * clicks to the model through INonLinearEstimationModel.
 */
using Command = AlreRen.STATISTICA.NET.Include.Command;
namespace AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation {

    using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;

	using Dictionary = System.Collections.IDictionary;
	using STATISTICA.NET.Include;
    using AlreRen.DataMinerNodes.ViewModel.Support;

    using Resource = AlreRen.DataMinerNodes.ViewModel.Support.Resource;
    // the nonlinear module's own enums (STANonlinear) under the names this file uses
    using NonlinearMethods = global::STANonlinear.NlnMethod;
    using InputFileTypes = global::STANonlinear.NlnInputFileContains;
    // two least-squares methods first, as SelectedEstimationMethod below counts them
    using EstimationMethods = global::STATISTICA.EstimationMethods;

	/// <summary>
	/// The fixed GUID gives the class a stable COM identity, and ClassInterfaceType.None means COM
	/// clients reach it only through INonLinearEstimationSpecs.
	/// </summary>
	[ComVisible(true), Guid("C9E2A2F1-3D45-11d4-9FF4-00C04FA0D540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class NonLinearEstimationSpecs : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications, INonLinearEstimationSpecs {

		#region Configuration parameters.


		#region PropertyChanged

		/// <summary>
		/// Returning false means the inherited UsePreviousVariableSelection setting is never
		/// written for this node.
		/// </summary>
		public override bool ShouldSerializeUsePreviousVariableSelection() {
			return false;
		}

		/// <summary>
		/// Besides storing the list in the base, the setter refreshes IsPredictorSelected and the
		/// 2D and 3D plot flags, which read SecondVariablesCount outside user-specified mode.
		/// </summary>
		public override string SecondVariableString {
			get { 
				return base.SecondVariableString;
			}
			set {
				base.SecondVariableString = value;
				OnPropertyChanged("SecondVariableDisplay");
				OnPropertyChanged("IsPredictorSelected");
				OnPropertyChanged("EnablePlotOfFitted2DFunction");
				OnPropertyChanged("EnablePlotOfFitted3DFunction");
				UnifyVariableDisplay();
			}
		}

		#endregion  // PropertyChanged

		/// <summary>
		/// The base wiring runs first. Until this method runs, the five Cmd properties are null and
		/// bound buttons have nothing to execute.
		/// </summary>
		public override void WireCommands(object pMainParametersObject) {
			base.WireCommands(pMainParametersObject);
			FunctionToBeEstimatedCmd = new Command.RelayCommand(this.FunctionToBeEstimated);
			SelectCode0Cmd = new Command.RelayCommand(this.SelectCode0);
			SelectCode1Cmd = new Command.RelayCommand(this.SelectCode1);
			SelectStartValuesCmd = new Command.RelayCommand(this.SelectStartValues);
			SelectIniStepSizesCmd = new Command.RelayCommand(this.SelectIniStepSizes);
		}

		/// <summary>
		/// The result is null when there is no parameters object, when it is not a
		/// DataMiningViewModelMainBase, or when its BaseResults is another type, so callers must
		/// test for null, as the SelectedNonlinearMethod setter does.
		/// </summary>
		public NonLinearEstimationResults Results {
			get {
				NonLinearEstimationResults results = null;
				if (ParametersObject != null) {
					DataMiningViewModelMainBase baseObjPtr = ParametersObject as DataMiningViewModelMainBase;
					if (baseObjPtr != null) {
						results = baseObjPtr.BaseResults as NonLinearEstimationResults;
					}
				}
				return results;
			}
		}


		#region Selecting a Method.

		public bool ShouldSerializeSelectedNonlinearMethod() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

		/// <summary>
		/// Returns 6 for user-specified least squares and 0.0001 for every other method. It is used
		/// both on a method change and when ConvergenceCriterion is set to -1.
		/// </summary>
		private double PopulateDefaultConvergenceCriterion(NonlinearMethods oMethod) {
			double defaultConvergenceCriterion = 6;
			if (oMethod != NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares) {
				defaultConvergenceCriterion = 0.0001;
			}
			return defaultConvergenceCriterion;
		}

		public NonlinearMethods SelectedNonlinearMethod {
			get {
				return this.m_SelectedNonlinearMethod;
			}
			set {
				// The function text is cleared before the equality test, and only on a swap
				// between the two user-specified kinds. The custom kind's FunctionDisplay and
				// LossDisplay read the text as two '|'-separated parts, while least squares shows
				// it whole.
				if ((this.m_SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares
					 && value == NonlinearMethods.scNlnUserSpecifiedRegressionCustom) 
					|| (this.m_SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom
					&& value == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares)) {
					this.UserFunction = null;
				}

				// Only a real change resets the convergence criterion, so picking the method that
				// is already selected keeps a value the user edited. For example, switching from
				// logistic to user-specified least squares sets the criterion from 0.0001 to 6.
				if (value != this.m_SelectedNonlinearMethod) {
					this.m_SelectedNonlinearMethod = value;
					// C1: ConvergenceCriterion.
					double defaultConvergenceCriterion = PopulateDefaultConvergenceCriterion(value);
					ConvergenceCriterion = defaultConvergenceCriterion;
					// C2: EnableScaleMSErrorTo1.
					if (Results != null) {
						if (value == NonlinearMethods.scNlnLogisticRegression
							|| value == NonlinearMethods.scNlnProbitRegression) {
							Results.ScaleMSErrorTo1 = true;
						}
					}
					// C3: Update GUI.
					OnPropertyChanged("SelectedNonlinearMethod");
					OnPropertyChanged("IsUserSpecifiedRegression");
					OnPropertyChanged("IsUserSpecifiedRegressionLeastSquares");
					OnPropertyChanged("IsUserSpecifiedRegressionCustom");
					OnPropertyChanged("IsQuickRegression");
					OnPropertyChanged("IsPiecewiseLinearRegression");
					OnPropertyChanged("RegressionIndex");
					OnPropertyChanged("DisplayCountVar");
					OnPropertyChanged("DisplaySummary");
					OnPropertyChanged("DisplayPlotOfFitted2D3DFunction");
					OnPropertyChanged("ShowClassificationOfCasesAndOddsRatio");
					OnPropertyChanged("EnablePLevelForHighlighting");
					OnPropertyChanged("EnableScaleMSErrorTo1");
					OnPropertyChanged("EnableConfidenceIntervals");
					// C4: Repopulate Start-values/Initial-step-sizes
					if (ModelInterface != null) {
                        (ModelInterface as INonLinearEstimationModel).SetDefaults4StartValuesAndIniStepSizes(this);
					}
				}
			}
		}

		public bool ShouldSerializeNonlinearMethod() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}
		/// <summary>
		/// The getter wraps the enum name in double quotes for macro text. The setter expects the
		/// bare member name without those quotes.
		/// </summary>
		public string NonlinearMethod {
			get {
				return "\"" + SelectedNonlinearMethod.ToString() + "\"";
			}
			set {
				// The position of a matching name in Enum.GetNames, which lists members in value
				// order, is cast to the enum. An empty string or an unknown name leaves the method
				// unchanged, and the match is case-sensitive.
				if (!string.IsNullOrEmpty(value)) {
					string[] arrEnumMembers = Enum.GetNames(typeof(NonlinearMethods));
					for (int i = 0; i < arrEnumMembers.Length; ++i) {
						if (value == arrEnumMembers[i]) {
							SelectedNonlinearMethod = (NonlinearMethods) i;
						}
					}
				}
			}
		}

		#endregion  // Selecting a Method.


		#region User-specified Regression.

		/// <summary>
		/// Variables are written only for the built-in methods and UserFunction only for the
		/// user-specified ones, so exactly one of the two is written.
		/// </summary>
		public override bool ShouldSerializeVariables() {
			return (!this.IsUserSpecifiedRegression);
		}

		public bool ShouldSerializeUserFunction() {
			return (this.IsUserSpecifiedRegression);
		}

		/// <summary>
		/// During macro recording the getter returns the text in double quotes; Code0, Code1,
		/// StartValues and InitialStepSizes follow the same pattern. The loss display is refreshed
		/// only in custom mode, the only mode in which it is shown as a separate part.
		/// </summary>
		public string UserFunction {
			get {
				string userFunction = this.m_sUserFunction;
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
					userFunction = String.Format("\"{0}\"", userFunction);
				}
				return userFunction;
			}
			set {
				this.m_sUserFunction = value;
				OnPropertyChanged("FunctionDisplay");
				if (SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom) {
					OnPropertyChanged("LossDisplay");
				}
				OnPropertyChanged("EnableStartValuesAndInitialStepSize");
				OnPropertyChanged("EnableReviewControls");
			}
		}

		public bool ShouldSerializeNumberOfIndependentVariables() {
			return (this.IsUserSpecifiedRegression);
		}
		/// <summary>
		/// In user-specified mode this count decides the plot flags: 1 enables the 2D plot, 2 the
		/// 3D plot, and more than 2 enables correlations of parameters.
		/// </summary>
		public int NumberOfIndependentVariables {
			get {
				return this.m_iNumberOfIndependentVariables;
			}
			set { 
				this.m_iNumberOfIndependentVariables = value;
				OnPropertyChanged("NumberOfIndependentVariables");
				OnPropertyChanged("EnablePlotOfFitted2DFunction");
				OnPropertyChanged("EnablePlotOfFitted3DFunction");
				OnPropertyChanged("EnableCorrelationsOfParameters");
			}
		}

		[XmlIgnore]
		public string FunctionDisplay {
			get {
				string functionDisplay = Support.Resource.RESOURCE_DISPLAY_NONE;
				if (!string.IsNullOrEmpty(this.UserFunction)) {
					if (this.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares) {
						functionDisplay = this.UserFunction;
					} else if (this.SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom) {
						string[] tokens = this.UserFunction.Split(new char[] {'|'});
						if (tokens != null && tokens.Length == 2) {
							functionDisplay = tokens[0];
						}
					}
				}
				return functionDisplay;
			}
		}

		[XmlIgnore]
		public string LossDisplay {
			get {
				string lossDisplay = Support.Resource.RESOURCE_DISPLAY_NONE;
				if (!string.IsNullOrEmpty(this.UserFunction)) {
					string[] tokens = this.UserFunction.Split(new char[] { '|' });
					if (tokens != null && tokens.Length == 2) {
						lossDisplay = tokens[1];
					}
				}
				return lossDisplay;
			}
		}

		[XmlIgnore]
		public bool IsUserSpecifiedRegression {
			get {
				bool ret = false;
				if (SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares
					|| SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom) { 
					ret = true;
				}
				return ret;
			}
		}

		[XmlIgnore]
		public bool IsUserSpecifiedRegressionLeastSquares {
			get {
				return (SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares);
			}
		}

		[XmlIgnore]
		public bool IsUserSpecifiedRegressionCustom {
			get {
				return (SelectedNonlinearMethod == NonlinearMethods.scNlnUserSpecifiedRegressionCustom);
			}
		}

		[XmlIgnore]
		public bool IsQuickRegression {
			get {
				bool ret = false;
				if (SelectedNonlinearMethod == NonlinearMethods.scNlnLogisticRegression
					|| SelectedNonlinearMethod == NonlinearMethods.scNlnProbitRegression) {
					ret = true;
				}
				return ret;
			}
		}

		[XmlIgnore]
		public bool IsQuickProbitRegression {
			get {
				return (SelectedNonlinearMethod == NonlinearMethods.scNlnProbitRegression);
			}
		}

		[XmlIgnore]
		public bool IsPiecewiseLinearRegression {
			get {
				return (SelectedNonlinearMethod == NonlinearMethods.scNlnPiecewiseLinearRegression);
			}
		}

		#endregion // User-specified Regression.


		public bool ShouldSerializeSelectedInputFileTypeIndex() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}
		/// <summary>
		/// This index is the only stored state for the input file type; SelectedInputFileType and
		/// DisplayCountVar are both derived from it, so both are refreshed here.
		/// </summary>
		public int SelectedInputFileTypeIndex { 
            get {
				return this.m_iSelectedInputFileTypeIndex;
			}
			set { 
                this.m_iSelectedInputFileTypeIndex = value;
				OnPropertyChanged("SelectedInputFileTypeIndex");
				OnPropertyChanged("SelectedInputFileType");
                OnPropertyChanged("DisplayCountVar");
			}
        }				

		public bool ShouldSerializeSelectedInputFileType() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}
		/// <summary>
		/// The stored index is cast straight to the enum. Setting this property only raises a
		/// notification, so the type changes through SelectedInputFileTypeIndex or InputFileType.
		/// </summary>
		public InputFileTypes SelectedInputFileType {
			get {
				return (InputFileTypes) this.m_iSelectedInputFileTypeIndex;
			}
			set {
				OnPropertyChanged("SelectedInputFileType");
			}
		}

		public bool ShouldSerializeInputFileType() {
			// Written only while recording a macro and only for logistic or probit.
			return ((IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) && IsQuickRegression);
		}
		public string InputFileType {
			get {
				return ("\"" + SelectedInputFileType.ToString() + "\"");
			}
			set {
				if (!string.IsNullOrEmpty(value)) {
					string[] arrEnumMembers = Enum.GetNames(typeof(InputFileTypes));
					// The position of the matched name in Enum.GetNames becomes the stored index,
					// so the index and that position stay equal.
					for (int i = 0; i < arrEnumMembers.Length; ++i) { 
						if (value == arrEnumMembers[i]) {
                            SelectedInputFileTypeIndex = i;
						}
					}
				}
			}
		}

		[XmlIgnore]
		public bool DisplayCountVar {
			get {
                return (SelectedInputFileType == InputFileTypes.scNlnCodesAndCounts);
            }
            set {
                OnPropertyChanged("DisplayCountVar");                
            }
		}

		public bool ShouldSerializeCode0() {
			return (IsQuickRegression);
		}
		public string Code0 {
			get {
				string code0 = this.m_sCode0;
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
					code0 = String.Format("\"{0}\"", this.m_sCode0);
				}
				return code0;
			}
			set { 
				this.m_sCode0 = value;
				OnPropertyChanged("Code0");
				OnPropertyChanged("EnableStartValuesAndInitialStepSize");
				OnPropertyChanged("EnableReviewControls");
			}
		}

		public bool ShouldSerializeCode1() {
			return (IsQuickRegression);
		}
		public string Code1 { 
			get {
				string code1 = this.m_sCode1;
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
					code1 = String.Format("\"{0}\"", this.m_sCode1);
				}
				return code1;
			}
			set {
				this.m_sCode1 = value;
				OnPropertyChanged("Code1");
			}
		}

		// Shortcut to main code.
		public override void SelectVariables(Object val) {
			if (ModelInterface != null) {
				ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}


		#region Piecewise Linear Regression.

		public bool ShouldSerializeBreakPointEstimatedByProgram() {
			return IsPiecewiseLinearRegression;
		}
		/// <summary>
		/// This and BreakPointUserDefined act as a radio pair. Setting one true clears the other's
		/// field directly, without going through its setter, and then both notifications are
		/// raised. Setting one false leaves the other alone, so both can end up false.
		/// </summary>
		public bool BreakPointEstimatedByProgram {
			get {
				return this.m_bBreakPointEstimatedByProgram;
			}
			set {
				this.m_bBreakPointEstimatedByProgram = value;
				if (value==true) {
					this.m_bBreakPointUserDefined = false;
				}
				OnPropertyChanged("BreakPointEstimatedByProgram");
				OnPropertyChanged("BreakPointUserDefined");
			}
		}

		public bool ShouldSerializeBreakPointUserDefined() {
			return IsPiecewiseLinearRegression;
		}
		public bool BreakPointUserDefined {
			get {
				return this.m_bBreakPointUserDefined;
			}
			set {
				this.m_bBreakPointUserDefined = value;
				if (value==true) {
					this.m_bBreakPointEstimatedByProgram = false;
				}
				OnPropertyChanged("BreakPointUserDefined");
				OnPropertyChanged("BreakPointEstimatedByProgram");
			}
		}

		public bool ShouldSerializeUserDefinedBreakPointValue() {
			return IsPiecewiseLinearRegression;
		}
		public int UserDefinedBreakPointValue {
			get {
				return this.m_iUserDefinedBreakPointValue;
			}
			set {
				this.m_iUserDefinedBreakPointValue = value;
				OnPropertyChanged("UserDefinedBreakPointValue");
			}
		}

		#endregion  // Piecewise Linear Regression.


		/// <summary>
		/// This and MeanSubstitutionOfMD act as the same kind of pair. Casewise deletion is on by
		/// default.
		/// </summary>
		public bool CasewiseDeletionOfMD {
			get {
				return this.m_bCasewiseDeletionOfMD;
			}
			set {
				this.m_bCasewiseDeletionOfMD = value;
				OnPropertyChanged("CasewiseDeletionOfMD");
				if (value) { 
					this.m_bMeanSubstitutionOfMD = false;
					OnPropertyChanged("MeanSubstitutionOfMD");
				}
			}
		}
		public bool MeanSubstitutionOfMD { 
			get {
				return this.m_bMeanSubstitutionOfMD;
			}
			set {
				this.m_bMeanSubstitutionOfMD = value;
				OnPropertyChanged("MeanSubstitutionOfMD");
				if (value) { 
					this.m_bCasewiseDeletionOfMD = false;
					OnPropertyChanged("CasewiseDeletionOfMD");
				}
			}
		}

		[XmlIgnore]
		public Command.RelayCommand FunctionToBeEstimatedCmd { get; private set; }
		/// <summary>
		/// Runs only when the parameters object is a NonLinearEstimation and a model is attached.
		/// It requires the model to implement INonLinearEstimationModel, since the as-cast result
		/// is used without a check; SelectCode0, SelectCode1, SelectStartValues and
		/// SelectIniStepSizes use the same guard.
		/// </summary>
		public void FunctionToBeEstimated(Object val) {
			if (this.ParametersObject != null
				&& this.ParametersObject is NonLinearEstimation
				&& ModelInterface != null) {
				(ModelInterface as INonLinearEstimationModel)._Parameters_FunctionToBeEstimated(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		[XmlIgnore]
		public Command.RelayCommand SelectCode0Cmd { get; private set; }
		[XmlIgnore]
		public Command.RelayCommand SelectCode1Cmd { get; private set; }

		public void SelectCode0(Object val) {
			if (this.ParametersObject != null
				&& this.ParametersObject is NonLinearEstimation
				&& ModelInterface != null) {
				(ModelInterface as INonLinearEstimationModel)._Parameters_SelectCodes0(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		public void SelectCode1(Object val) {
			if (this.ParametersObject != null
				&& this.ParametersObject is NonLinearEstimation
				&& ModelInterface != null) {
				(ModelInterface as INonLinearEstimationModel)._Parameters_SelectCodes1(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}


		public bool ShouldSerializeSelectedEstimationMethodIndex() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}
		/// <summary>
		/// This is the raw position in the estimation-method list; SelectedEstimationMethod derives
		/// the enum from it.
		/// </summary>
		public int SelectedEstimationMethodIndex { 
			get {
				return this.m_iSelectedEstimationMethodIndex;
			}
			set {
				this.m_iSelectedEstimationMethodIndex = value;
				OnPropertyChanged("SelectedEstimationMethodIndex");
				OnPropertyChanged("SelectedEstimationMethod");
			}
		}
		public bool ShouldSerializeSelectedEstimationMethod() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}
		/// <summary>
		/// With index 0, a user-specified method gives (EstimationMethods)0, and logistic gives
		/// (EstimationMethods)2. Switching between these groups shifts the derived method by two
		/// without changing the stored index. The setter only raises a notification.
		/// </summary>
		public EstimationMethods SelectedEstimationMethod {
			get {
				if (IsUserSpecifiedRegression) {
					return (EstimationMethods) this.m_iSelectedEstimationMethodIndex;
				} else {
					return (EstimationMethods) (this.m_iSelectedEstimationMethodIndex + 2);
				}
			}
			set {
				OnPropertyChanged("SelectedEstimationMethod");
			}
		}

		public bool ShouldSerializeEstimationMethod() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}
		public string EstimationMethod {
			get {
				return "\"" + SelectedEstimationMethod.ToString() + "\"";
			}
			set {
				if (!string.IsNullOrEmpty(value)) {
					// The stored index is the member's position in the enum, less two for the
					// built-in methods, matching the getter.
					string[] arrEnumMembers = Enum.GetNames(typeof(EstimationMethods));
					for (int i = 0; i < arrEnumMembers.Length; ++i) { 
						if (value == arrEnumMembers[i]) {
                            // For example, a name at position 3 stores index 1 for a built-in
                            // method and 3 for a user-specified one. Because the offset reads
                            // IsUserSpecifiedRegression, the nonlinear method must be set before
                            // this value when loading.
                            SelectedEstimationMethodIndex = IsUserSpecifiedRegression ? i : i - 2;
						}
					}
				}
			}
		}

		public bool ShouldSerializeAsymptoticStandardErrors() {
			return (!IsUserSpecifiedRegressionLeastSquares);
		}
		/// <summary>
		/// Several flags read this choice (DisplaySummary, EnablePLevelForHighlighting,
		/// EnableScaleMSErrorTo1, EnableConfidenceIntervals). It is written for every method except
		/// user-specified least squares.
		/// </summary>
		public bool AsymptoticStandardErrors {
			get {
				return this.m_bAsymptoticStandardErrors;
			}
			set {
				this.m_bAsymptoticStandardErrors = value;
				OnPropertyChanged("AsymptoticStandardErrors");
				OnPropertyChanged("EnableScaleMSErrorTo1");
				OnPropertyChanged("DisplaySummary");
			}
		}


		public bool ShouldSerializeUserEtaForFiniteDifferencing() {
			return (!IsUserSpecifiedRegressionLeastSquares);
		}
		public bool UserEtaForFiniteDifferencing {
			get {
				return this.m_bUserEtaForFiniteDifferencing;
			}
			set {
				this.m_bUserEtaForFiniteDifferencing = value;
				OnPropertyChanged("UserEtaForFiniteDifferencing");
			}
		}
		public bool ShouldSerializeEtaValueForFiniteDifferencing() {
			return (!IsUserSpecifiedRegressionLeastSquares);
		}
		public int EtaValueForFiniteDifferencing {
			get {
				return this.m_iEtaValueForFiniteDifferencing;
			}
			set { 
				this.m_iEtaValueForFiniteDifferencing = value;
				OnPropertyChanged("EtaValueForFiniteDifferencing");
			}
		}
		
		public int MaxNumberOfIterations { 
			get {
				return this.m_iMaxNumberOfIterations;
			}
			set { 
				this.m_iMaxNumberOfIterations = value;
				OnPropertyChanged("MaxNumberOfIterations");
			}
		}
		/// <summary>
		/// -1 marks "use the default": setting -1 stores the current method's value, for example
		/// 0.0001 under probit. The field starts at -1 without going through this setter, so the
		/// getter returns -1 until a set or a method change.
		/// </summary>
		public double ConvergenceCriterion { 
			get {
				return this.m_dConvergenceCriterion;
			}
			set { 
				this.m_dConvergenceCriterion = value;
				if (this.m_dConvergenceCriterion == -1) { 
					this.m_dConvergenceCriterion = PopulateDefaultConvergenceCriterion(SelectedNonlinearMethod);
				}
				OnPropertyChanged("ConvergenceCriterion");
			}
		}


		public bool ShouldSerializeStartValueList() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}
		/// <summary>
		/// Joins values with single spaces using current-culture formatting, so [1, 0.5, 2] becomes
		/// "1 0.5 2". A null or empty list gives null.
		/// </summary>
		private string FromList2Str(System.Collections.Generic.List<double> startValueList) { 
			string output = null;
			if (startValueList != null
				&& startValueList.Count > 0) {
				output = String.Empty;
				foreach (double d in startValueList) {
					output += String.Format("{0} ", d);
				}
				output = output.Trim();
			}
			return output;
		}
		/// <summary>
		/// A non-empty list is turned into the StartValues string, whose setter parses it back into
		/// the field. After the set, the field holds a freshly parsed list rather than the caller's
		/// instance. A null or empty list leaves the string unchanged.
		/// </summary>
		public System.Collections.Generic.List<double> StartValueList {
			get {
				return this.m_StartValueList;
			}
			set {
				this.m_StartValueList = value;
				OnPropertyChanged("StartValueList");
				OnPropertyChanged("StartValuesDisplay");
				if (this.m_StartValueList != null 
					&& this.m_StartValueList.Count > 0) { 
					this.StartValues = FromList2Str(this.m_StartValueList);
				}
			}
		}

		public bool ShouldSerializeIniStepSizeList() {
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}
		/// <summary>
		/// Works the same as StartValueList, going through InitialStepSizes, so the field ends up
		/// as a re-parsed copy.
		/// </summary>
		public System.Collections.Generic.List<double> IniStepSizeList {
			get {
				return this.m_IniStepSizeList;
			}
			set {
				this.m_IniStepSizeList = value;
				OnPropertyChanged("IniStepSizeList");
				OnPropertyChanged("IniStepSizesDisplay");
				if (this.m_IniStepSizeList != null
					&& this.m_IniStepSizeList.Count > 0) { 
					this.InitialStepSizes = FromList2Str(this.m_IniStepSizeList);
				}
			}
		}

		/// <summary>
		/// Splits on spaces and silently drops tokens that do not parse, so "1 x 2.5" gives [1,
		/// 2.5]. A null or empty string gives null. Parsing uses the current culture, matching
		/// FromList2Str.
		/// </summary>
		private System.Collections.Generic.List<double> FromStr2List(string startValues) {
			System.Collections.Generic.List<double> list = null;
			if (!string.IsNullOrEmpty(startValues)) { 
				list = new System.Collections.Generic.List<double>();
				string[] tokens = startValues.Split(new string[]{" "}, StringSplitOptions.RemoveEmptyEntries);
				if (tokens != null
					&& tokens.Count() > 0) {
					foreach (string s in tokens) {
						double d;
						if (double.TryParse(s, out d)) {
							list.Add(d);
						}
					}
				}
			}
			return list;
		}
		public string StartValues {
			get {
				string retval = this.m_sStartValues;
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
					retval = String.Format("\"{0}\"", retval);
				}
				return retval;
			}
			// A null or empty string keeps the previous list, so clearing the text does not clear
			// the values behind the display.
			set { 
				this.m_sStartValues = value;
				OnPropertyChanged("StartValues");
				if (!string.IsNullOrEmpty(this.m_sStartValues)) {
					this.m_StartValueList = FromStr2List(this.m_sStartValues);
				}
				OnPropertyChanged("StartValuesDisplay");
			}
		}
		public bool ShouldSerializeInitialStepSizes() {
			return (!IsUserSpecifiedRegressionLeastSquares);
		}
		public string InitialStepSizes { 
			get {
				string retval = this.m_sInitialStepSizes;
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
					retval = String.Format("\"{0}\"", retval);
				}
				return retval;
			}
			set { 
				this.m_sInitialStepSizes = value;
				OnPropertyChanged("IniStepSizes");
				if (!string.IsNullOrEmpty(this.m_sInitialStepSizes)) {
					this.m_IniStepSizeList = FromStr2List(this.m_sInitialStepSizes);
				}
				OnPropertyChanged("IniStepSizesDisplay");
			}
		}


		// StartValuesDisplay.
		[XmlIgnore]
		public TextDisplay StartValuesDisplay {
			// [0.1, 0.1, 0.1] shows ID_NLE_4ALLPARAMS formatted with 0.1, [0.1, 0.2] shows
			// ID_NLE_VARIOUS, and a single value counts as all the same. A null or empty list
			// shows the none placeholder, and the same text fills all three TextDisplay slots.
			get {
				string display = Support.Resource.RESOURCE_DISPLAY_NONE;
				if (StartValueList != null
					&& StartValueList.Count > 0) {
					bool allTheSame = true;
					for (int i = 0; i < StartValueList.Count - 1; ++i) { 
						if (StartValueList[i] != StartValueList[i + 1]) {
							allTheSame = false;
						}
					}
					if (allTheSame) {
						display = String.Format(Resource.ID_NLE_4ALLPARAMS, StartValueList[0]);
					} else {
						display = Resource.ID_NLE_VARIOUS;
					}
				}
				return new TextDisplay(display, display, display);
			}
			set { 
				OnPropertyChanged("StartValuesDisplay");
			}
		}

		// IniStepSizesDisplay.
		[XmlIgnore]
		public TextDisplay IniStepSizesDisplay {
			// Uses the same rule as StartValuesDisplay, applied to the initial step sizes.
			get {
				string display = Support.Resource.RESOURCE_DISPLAY_NONE;
				if (IniStepSizeList != null
					&& IniStepSizeList.Count > 0) {
					bool allTheSame = true;
					for (int i = 0; i < IniStepSizeList.Count - 1; ++i) {
						if (IniStepSizeList[i] != IniStepSizeList[i + 1]) {
							allTheSame = false;
						}
					}
					if (allTheSame) {
						display = String.Format(Resource.ID_NLE_4ALLPARAMS, IniStepSizeList[0]);
					} else {
						display = Resource.ID_NLE_VARIOUS;
					}
				}
				return new TextDisplay(display, display, display);

			}
			set {
				OnPropertyChanged("IniStepSizesDisplay");
			}
		}


		[XmlIgnore]
		public Command.RelayCommand SelectStartValuesCmd { get; private set; }
		[XmlIgnore]
		public Command.RelayCommand SelectIniStepSizesCmd { get; private set; }

		public void SelectStartValues(Object val) {
			if (this.ParametersObject != null
				&& this.ParametersObject is NonLinearEstimation
				&& ModelInterface != null) {
				(ModelInterface as INonLinearEstimationModel)._Parameters_SelectStartValues(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		public void SelectIniStepSizes(Object val) {
			if (this.ParametersObject != null
				&& this.ParametersObject is NonLinearEstimation
				&& ModelInterface != null) {
				(ModelInterface as INonLinearEstimationModel)._Parameters_SelectIniStepSizes(val, new ViewModelEventArgs(this.ParametersObject));
			}
		}

		#endregion  // Configuration parameters.


		#region Configuration parameter states.

		[XmlIgnore]
		public bool EnableStartValuesAndInitialStepSize {
			// In user-specified mode, this needs a function text that is not empty. Otherwise it
			// needs a predictor to be selected. EnableReviewControls uses the same rule.
			get {
				bool ret = false;
				if (IsUserSpecifiedRegression) {
					if (!string.IsNullOrEmpty(this.UserFunction)) {
						ret = true;
					}
				} else if (IsPredictorSelected) {
					ret = true;
				}
				return ret;
			}
		}

		[XmlIgnore]
		public bool DisplaySummary {
			// Always true for user-specified least squares. For other methods it follows
			// AsymptoticStandardErrors, and EnablePLevelForHighlighting works the same way.
			get {
				if (IsUserSpecifiedRegressionLeastSquares) {
					return true;
				} else {
					return AsymptoticStandardErrors;
				}
			}
		}

		[XmlIgnore]
		public bool EnablePlotOfFitted2DFunction {
			// True for exactly one independent variable. That count comes from
			// NumberOfIndependentVariables in user-specified mode and from SecondVariablesCount
			// otherwise. The 3D flag below asks for exactly two.
			get {
				bool ret = false;
				if (this.IsUserSpecifiedRegression) {
					if (this.NumberOfIndependentVariables == 1) {
						ret = true;
					}
				} else { 
					if (this.SecondVariablesCount == 1) {
						ret = true;
					}
				}
				return ret;
			}
			set {
				OnPropertyChanged("EnablePlotOfFitted2DFunction");
			}
		}

		[XmlIgnore]
		public bool EnablePlotOfFitted3DFunction {
			get {
				bool ret = false;
				if (this.IsUserSpecifiedRegression) {
					if (this.NumberOfIndependentVariables == 2) {
						ret = true;
					}
				} else { 
					if (this.SecondVariablesCount == 2) {
						ret = true;
					}
				}
				return ret;
			}
			set { 
				OnPropertyChanged("EnablePlotOfFitted3DFunction");
			}
		}

		[XmlIgnore]
		public bool DisplayPlotOfFitted2D3DFunction {
			// Hidden only for piecewise linear regression.
			get {
				bool ret = true;
				if (SelectedNonlinearMethod == NonlinearMethods.scNlnPiecewiseLinearRegression) { 
					ret = false;
				}
				return ret;
			}
			set { 
				OnPropertyChanged("DisplayPlotOfFitted2D3DFunction");
			}
		}

		[XmlIgnore]
		public bool EnableCorrelationsOfParameters {
			// This reads NumberOfIndependentVariables whatever the method, and is true for three
			// or more.
			get {
				bool ret = false;
				if (NumberOfIndependentVariables > 2) {
					ret = true;
				}
				return ret;
			}
		}

		[XmlIgnore]
		public bool EnablePLevelForHighlighting {
			get {
				if (IsUserSpecifiedRegressionLeastSquares) {
					return true;
				} else {
					return AsymptoticStandardErrors;
				}
			}
		}

		[XmlIgnore]
		public bool EnableScaleMSErrorTo1 {
			// False for logistic or when asymptotic standard errors are off. Probit with standard
			// errors on gives true.
			get {
				bool ret = true;
				if (SelectedNonlinearMethod == NonlinearMethods.scNlnLogisticRegression
					|| !AsymptoticStandardErrors) {
					ret = false;
				}
				return ret;
			}
			set {
				OnPropertyChanged("EnableScaleMSErrorTo1");
			}
		}

		[XmlIgnore]
		public bool EnableConfidenceIntervals {
			// Always true for user-specified least squares and never true for probit. Every other
			// method follows AsymptoticStandardErrors.
			get {
				switch (SelectedNonlinearMethod) {
					case NonlinearMethods.scNlnUserSpecifiedRegressionLeastSquares:
						return true;
					case NonlinearMethods.scNlnProbitRegression:
						return false;
					default:
						return AsymptoticStandardErrors;
				}
			}
		}

		[XmlIgnore]
		public bool ShowClassificationOfCasesAndOddsRatio {
			get {
				bool ret = false;
				if (IsQuickRegression) {
					ret = true;
				}
				return ret;
			}
		}

		[XmlIgnore]
		public bool EnableReviewControls {
			get {
				bool ret = false;
				if (IsUserSpecifiedRegression) {
					if (!string.IsNullOrEmpty(this.UserFunction)) {
						ret = true;
					}
				} else if (IsPredictorSelected) {
					ret = true;
				}
				return ret;
			}
		}

		#endregion  // Configuration parameter states.


		#region Private data members.

		// Selected Nonlinear Method.
		private NonlinearMethods m_SelectedNonlinearMethod;

		/// <summary>
		/// In custom mode this holds the function and the loss as two parts separated by '|'.
		/// </summary>
		private string m_sUserFunction;

		// User-specified Regression f(x1,...,xn)
		private int m_iNumberOfIndependentVariables;

		private string m_sCode0;
		private string m_sCode1;

		/// <summary>
		/// Starts at 1, so the initial SelectedInputFileType is the enum member with value 1.
		/// </summary>
		private int m_iSelectedInputFileTypeIndex = 1;

		private bool m_bBreakPointEstimatedByProgram = true;
		private bool m_bBreakPointUserDefined;
		private int m_iUserDefinedBreakPointValue;

		private bool m_bCasewiseDeletionOfMD = true;
		private bool m_bMeanSubstitutionOfMD;

		private int m_iSelectedEstimationMethodIndex;
		private bool m_bAsymptoticStandardErrors;
		private bool m_bUserEtaForFiniteDifferencing;
		private int m_iEtaValueForFiniteDifferencing = 8;
		private int m_iMaxNumberOfIterations = 50;
		/// <summary>
		/// -1 is the "use method default" marker that the ConvergenceCriterion setter checks for.
		/// </summary>
		private double m_dConvergenceCriterion = -1;

		private string m_sStartValues;
		private string m_sInitialStepSizes;

		/// <summary>
		/// The lists start empty rather than null, so the displays show the none placeholder until
		/// values arrive.
		/// </summary>
		private System.Collections.Generic.List<double> m_StartValueList = new System.Collections.Generic.List<double>();
		private System.Collections.Generic.List<double> m_IniStepSizeList = new System.Collections.Generic.List<double>();

		#endregion  // Private data members.

	}
}
