/*
 * Provides an abstract COM-visible base for data-miner node models: it holds the node's parameter
 * view model and answers questions about the node's first input dataset, with helpers that convert
 * between variable names, one-based variable indexes and compact macro strings such as "1-3 5". A
 * transient DataMinerworkspaceParameters object carries the host helper, the node and the parent
 * window handle. Entry points such as Edit, Edit2, Execute, GetMacroCode and
 * GetOutputDatasetStructure set it at the start and clear it in a finally block. DataMinerHelper,
 * ThisNodePtr and HWNDParent read through it, so most helpers return null, zero or empty results
 * when called outside such a call. Execute runs the ExecuteModelBase override, logs and rewraps
 * failures, and post-processes the output. The dialog event handlers for weights, case selection,
 * saved defaults and macros write their results back into the parameters or, when unit testing,
 * into a ModelUnitTesting object.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using STATISTICA;
using STATISTICADataMiner;


using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;

using AlreRen.STATISTICA.NET.Include.Support;

using System.Windows.Media;


namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// ModelBase is an abstract class "around" the Model (MVVM architecture of node)
    /// 
    /// The base class contains code that is used in general, but also implements much of the shared knowledge about DMnodes. 
    /// This class is also abstract and cannot be instantiated.
    /// </summary>
    [ClassInterface( ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a146-3d45-11d4-9ff4-00c04fa0d540")]
    public abstract class ModelBase : AlreRen.DataMinerNodes.ViewModel.InputDescriptorInfo, AlreRen.DataMinerNodes.ViewModel.IModel, AlreRen.DataMinerNodes.ViewModel.IModelUnitTesting, AlreRen.DataMinerNodes.Model.InDBAnalytics.IInDBViewModelParameter
    {
        /// <summary>
        /// The node's current parameter view model. OnCreate fills it for new nodes, and the
        /// Parameters setter can replace it. SaveXML, LoadXML and HandleVersioning act on it, and
        /// SelectionConditions reads its SelectionConditions to decide whether the node's own case
        /// selection applies.
        /// </summary>
        protected ViewModelMainBase _Parameters = null;
        
        /// <summary>
        /// Context for one host call: helper, node and parent window handle. It is null between
        /// calls, which makes DataMinerHelper and ThisNodePtr return null and HWNDParent return 0.
        /// Entry points replace it at the start and null it in their finally blocks, so values left
        /// here by an earlier call are not reused.
        /// </summary>
        private DataMinerworkspaceParameters m_DataMinerObject;
        /// <summary>
        /// Created lazily by the unit-testing property setters (except UIReport); it stays null in
        /// normal use, so the getters fall back to false, 0 or null.
        /// </summary>
        ModelUnitTesting m_TestObject = null;

        /// <summary>
        /// Output structure built by GenerateOutputDatasetStructure while the node has no executed
        /// output of its own. GetOutputDatasetStructure drops it once the node's descriptor has a
        /// data source, and ClearCachedDataset drops it as well.
        /// </summary>
        protected InputDescriptor m_cachedOutputDatasetStructure;

        /// <summary>
        /// InitializeDefaultParameters and event_GetDefaultButtonClicked use the returned object as
        /// the parameters to fill or show. LoadXML and InitializeDefaultParameters pass its runtime
        /// type as the target type for XML loading.
        /// </summary>
        public abstract ViewModelMainBase NewParameters { get; }

        /// <summary>
        /// Node-specific dialog logic. Edit(int, ...) and Edit2 call it only after setting the
        /// context, so overrides can use DataMinerHelper, ThisNodePtr and HWNDParent. The two out
        /// flags are passed back to the host unchanged.
        /// </summary>
        protected abstract void Edit(out bool bChangesMade, out bool bOutputDatasetChanged);


        //--Spreadsheet functions--

        public long NumberOfCasesInInput
        {
            // Returns 0 when no input is connected or input 1's descriptor has no data source;
            // otherwise it returns the case count of that data source. The completeness flag from
            // the helper is ignored.
            get
            {
                bool bcomplete = false;
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    InputDescriptor oinputdocument = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                    if (oinputdocument.DataSource != null)
                    {
                        return (long)oinputdocument.DataSource.NumberOfCases;
                    }
                }
                return 0;
            }

        }

        public long NumberOfColumnsInInput
        {
            // Same path as NumberOfCasesInInput, but reads the variable count of input 1's data
            // source; 0 without input or data source.
            get
            {
                bool bcomplete = false;
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    InputDescriptor oinputdocument = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                    if (oinputdocument.DataSource != null)
                    {
                        return (long)oinputdocument.DataSource.NumberOfVariables;
                    }
                }
                return 0;
            }

        }

        /// <summary>
        /// True when the helper reports at least one input data source for this node. The call
        /// needs the host context, because DataMinerHelper is null outside an entry point.
        /// </summary>
        public bool IsInputDataSourceConnected()
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Reads the categorical predictor count from input 1's descriptor and returns 0 when no
        /// input is connected. GetCodesofNCategoricalPredictors uses it to size its result.
        /// </summary>
        public int GetNumberofCategoricalPredictors()
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return pInputData.NumberOfCategoricalPredictors;
            }
            else
                return 0;
        }

        /// <summary>
        /// Continuous predictor count of input 1, or 0 without input.
        /// </summary>
        public int GetNumberofContinuousPredictors()
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return pInputData.NumberOfContinuousPredictors;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns the categorical dependent count of input 1, the same value as
        /// GetNumberofCategoricalDependentVariables, or 0 without input.
        /// </summary>
        public int GetNumberofDependentVariables()
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return pInputData.NumberOfCategoricalDependentVariables;
            }
            else
                return 0;
        }

        /// <summary>
        /// Continuous dependent count of input 1, or 0 without input.
        /// </summary>
        public int GetNumberofContinuousDependentVariables()
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return pInputData.NumberOfContinuousDependentVariables;
            }
            else
                return 0;
        }

        /// <summary>
        /// Categorical dependent count of input 1, or 0 without input.
        /// GetCodesofNCategoricalDependents uses it as the number of real code strings.
        /// </summary>
        public int GetNumberofCategoricalDependentVariables()
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return pInputData.NumberOfCategoricalDependentVariables;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns input 1's continuous dependent count, or 0 without input.
        /// </summary>
        public int GetNumberofCountVariables()
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return pInputData.NumberOfContinuousDependentVariables; //This is here for backward compatability. pInputData.NumberOfCountVariables not available in STATISTICA 8
            }
            else
                return 0;
        }

        /// <summary>
        /// Selects which of the descriptor's four index lists ArrayOfVariables reads.
        /// </summary>
        enum VariableTypeFromInputDescriptor
        {
            ContinuousDependent,
            CategoricalDependent,
            CategoricalPredictor,
            ContinuousPredictor
        }

        /// <summary>
        /// Convenience overload for callers that only need the index array and not the descriptor
        /// it came from.
        /// </summary>
        private Array ArrayOfVariables(VariableTypeFromInputDescriptor type)
        {
            InputDescriptor pInputDataIn = null;
            return ArrayOfVariables(type, out pInputDataIn);
        }

        /// <summary>
        /// Returns the raw COM array of one-based variable indexes for one role from input 1's
        /// descriptor, and passes the descriptor out so callers can resolve the indexes against its
        /// data source. Both results are null when the helper is missing or no input is connected.
        /// </summary>
        private Array ArrayOfVariables(VariableTypeFromInputDescriptor type, out InputDescriptor pInputDataIn)
        {
            bool bcomplete = false;
            Array arrayOfVariables = null;
            pInputDataIn = null;

            if (this.DataMinerHelper != null)
            {
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    pInputDataIn = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                    switch (type)
                    {
                        case VariableTypeFromInputDescriptor.ContinuousDependent:
                            arrayOfVariables = (Array)pInputDataIn.get_ContinuousDependentVariables();
                            break;
                        case VariableTypeFromInputDescriptor.CategoricalDependent:
                            arrayOfVariables = (Array)pInputDataIn.get_CategoricalDependentVariables();
                            break;
                        case VariableTypeFromInputDescriptor.CategoricalPredictor:
                            arrayOfVariables = (Array)pInputDataIn.get_CategoricalPredictors();
                            break;
                        case VariableTypeFromInputDescriptor.ContinuousPredictor:
                            arrayOfVariables = (Array)pInputDataIn.get_ContinuousPredictors();
                            break;
                    }
                }
            }
            return arrayOfVariables;
        }

        /// <summary>
        /// Resolves a role's index array to names through the descriptor's data source indexer; the
        /// names are not passed through StripFormatting. It returns null for a missing array, an
        /// empty array, or a single index of 0 or less, which is treated as no selection. For
        /// example, {0} gives null and {2,4} gives the names of variables 2 and 4.
        /// </summary>
        private string[] StringArrayOfVariables(VariableTypeFromInputDescriptor type)
        {
            InputDescriptor pInputDataIn = null;
            object oo = ArrayOfVariables(type, out pInputDataIn);
            if (oo == null)
                return null;

            int[] nn = SupportFunctions.ConvertToArray<int>(oo);
            if ((nn == null) || (nn.Length == 0))
                return null;
            if ((nn != null) && (nn.Length == 1) && (nn[0] <= 0))
                return null;

            System.String[] vVariables = new System.String[nn.Length];
            for (int i = 0; i < nn.Length; i++)
            {
                vVariables[i] = pInputDataIn.DataSource[nn[i]];
            }
            return vVariables;
        }

        /// <summary>
        /// Turns names into the compact numeric macro form against input spreadsheet 1, for example
        /// the names of variables 1, 2, 3 and 5 become "1-3 5". It returns null for a null or empty
        /// array or when there is no input. An unknown or repeated name raises the COMException
        /// from VariableNamesToVariableIndexes.
        /// </summary>
        public string VariableArrayToMacroString(string[] vars)
        {
            return VariableNamesToMacroString(vars, this.GetInputSpreadsheet(1));
   
        }


        //Methods used to create Macro-code,
        //return variable list as normal string.
        public string[] ArrayCategoricalPredictorVariables()
        {
            // The four string-returning role getters give null, not an empty array, when nothing
            // is selected or no input is connected, so callers must check for null.
            return StringArrayOfVariables(VariableTypeFromInputDescriptor.CategoricalPredictor);
        }

        public string[] ArrayContinuousPredictorVariables()
        {
            return StringArrayOfVariables(VariableTypeFromInputDescriptor.ContinuousPredictor);
        }

        public string[] ArrayCategoricalDependentVariablesString()
        {
            return StringArrayOfVariables(VariableTypeFromInputDescriptor.CategoricalDependent);

        }

        public string[] ArrayContinuousDependentVariablesString()
        {
            return StringArrayOfVariables(VariableTypeFromInputDescriptor.ContinuousDependent);
        }
        
        //Methods used to display variable list in Edit form,
        //return variable list as array of ints.
        public Array ArrayContinuousDependent()
        {
            // The four index-returning role getters pass through ArrayOfVariables' raw COM array,
            // which may be null and need not start at index 0.
            return ArrayOfVariables(VariableTypeFromInputDescriptor.ContinuousDependent);                
        }

        public Array ArrayCategoricalDependentVariables()
        {
            return ArrayOfVariables(VariableTypeFromInputDescriptor.CategoricalDependent);
        }

        public Array ArrayContinuousPredictors()
        {
            return ArrayOfVariables(VariableTypeFromInputDescriptor.ContinuousPredictor);
        }

        public Array ArrayCategoricalPredictors()
        {
            return ArrayOfVariables(VariableTypeFromInputDescriptor.CategoricalPredictor);
        }
        
        /// <summary>
        /// Returns a one-element array holding input 1's counts variable name, or null when that
        /// name is empty, the helper is missing or no input is connected.
        /// </summary>
        public string[] CountVariables()
        {
            bool bcomplete = false;
            if (this.DataMinerHelper != null)
            {
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    InputDescriptor vinputdescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                    if (vinputdescriptor.CountsVariableName.Length == 0)
                        return null;
                    return new string[] {vinputdescriptor.CountsVariableName};
                }
            }
            return null;
        }


        /// <summary>
        /// These delegates let HelpGetTextDisplay read either a role's index array or its name
        /// string from a descriptor without knowing which of the four roles it serves.
        /// </summary>
        delegate Array GetVarsArrayDelegate(InputDescriptor indes);
        delegate string GetVarsStringDelegate(InputDescriptor indes);

        /// <summary>
        /// Builds the display text for one variable role of input 1. It returns an empty
        /// TextDisplay without helper, node or input, and throws COMException when the spreadsheet
        /// structure cannot be read. The index route is tried first, which gives names as long text
        /// and the compact numeric list as short text. If any step of it throws, the descriptor's
        /// name string for the role is shown instead. An empty index array yields null, because
        /// VariableListToTableDisplay returns null for it.
        /// </summary>
        private TextDisplay HelpGetTextDisplay(int N,
            GetVarsArrayDelegate getVarArray,
            GetVarsStringDelegate getVarString )
        {

            if ((this.DataMinerHelper == null) || (this.ThisNodePtr == null) || (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0))
                return new TextDisplay();


            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
                if (pInSpr == null)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);

                try //try to get the variable indeces
                {
                    // With N > 0 the index list is cut to N entries through TruncateList before
                    // display; N of 0 or less shows the whole list.
                    int[] Variables = SupportFunctions.ConvertToArray<int>(getVarArray(pInputData));
                    if (N > 0)
                    {
                        Variables = SupportFunctions.TruncateList<int>(Variables, N);
                    }
                    return VariableListToTableDisplay(Variables, pInSpr);
                }
                catch //if it fails we next try to get the variable names
                {
                }

                // Fallback after the index route failed: the descriptor's ReturnVarNames flag is
                // set before the role's string is read through the second delegate, and that
                // string is then compacted and validated against the spreadsheet.
                pInputData.ReturnVarNames = true;
                return VariableStringToTableDisplay(getVarString(pInputData), pInSpr);
            }
            else
                return null;
        }


        /// <summary>
        /// Display for the categorical predictors of input 1. N limits how many are shown, and a
        /// value of 0 or less shows all of them.
        /// </summary>
        public TextDisplay CategoricalPredictorVariables(int N)
        {
            GetVarsArrayDelegate getVarArray =
                (InputDescriptor indes) => indes.get_CategoricalPredictors();
            return HelpGetTextDisplay(N, getVarArray,
                (InputDescriptor indes) => indes.CategoricalPredictorsString);
        }

        /// <summary>
        /// Display for continuous predictors; N works as in CategoricalPredictorVariables.
        /// </summary>
        public TextDisplay ContinuousPredictorVariables(int N)
        {
            return HelpGetTextDisplay(N, (InputDescriptor indes) => indes.get_ContinuousPredictors(),
                (InputDescriptor indes) => indes.ContinuousPredictorsString);
        }

        /// <summary>
        /// Display for categorical dependents; N works as in CategoricalPredictorVariables.
        /// </summary>
        public TextDisplay CategoricalDependentVariables(int N)
        {
            return HelpGetTextDisplay(N, (InputDescriptor indes) => indes.get_CategoricalDependentVariables(),
                (InputDescriptor indes) => indes.CategoricalDependentVariablesString);
        }

        /// <summary>
        /// Display for continuous dependents; N works as in CategoricalPredictorVariables.
        /// </summary>
        public TextDisplay ContinuousDependentVariable(int N)
        {
            return HelpGetTextDisplay(N, (InputDescriptor indes) => indes.get_ContinuousDependentVariables(),
                (InputDescriptor indes) => indes.ContinuousDependentVariablesString);
        }

        /// <summary>
        /// Display for input 1's counts variable name. It returns an empty TextDisplay without
        /// helper, node or input, and throws COMException when the spreadsheet structure is
        /// missing. An empty counts name goes through VariableStringToTableDisplay like any other
        /// string.
        /// </summary>
        public TextDisplay CountVariable()
        {
            if ((DataMinerHelper == null) || (this.ThisNodePtr == null) || (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0))
                return new TextDisplay();

            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
                if (pInSpr == null)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                }
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return VariableStringToTableDisplay(pInputData.CountsVariableName, pInSpr);
            }
            return null;
        }


        /// <summary>
        /// DependentCodeDisplay() 
        /// </summary>
        /// <returns>(string) DependentVariableCodesStringAll of the input</returns>
        public string DependentCodeDisplay()
        {
            bool bcomplete = false;
            try
            {
                InputDescriptor vinputdescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                return vinputdescriptor.DependentVariableCodesStringAll;
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (COMException)
            {
                return "";
            }
        }

        /// <summary>
        /// PredictorCodeDisplay() 
        /// </summary>
        /// <returns>(string) PredictorCodesStringAll of the input, empty if there are no categorical predictors</returns>
        public string PredictorCodeDisplay()
        {
            bool bcomplete = false;
            try
            {
                InputDescriptor vinputdescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                if (vinputdescriptor.NumberOfCategoricalPredictors <= 0)
                    return "";
                return vinputdescriptor.PredictorCodesStringAll;
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (COMException)
            {
                return "";
            }
        }


        /// <summary>
        /// GetColumnStats(int statsType, int VIndex, out object result) 
        /// </summary>
        /// <returns> Various statistics on columns.
        /// if Numeric or Categorical: const as seen in InputSpreadsheet.ColumnStats.
        /// if Text: returns text.
        /// Notice that this stays identically the same as the regular as the InputSpreadsheet.ColumnStats() function for data spreadsheet. (with the only difference that the column for which info is sought uniquely identified)
        /// For in-place database data, notice the following:
        /// Stats. calculated inside the database (more efficient) include : statBlockMean, statBlockMin, statBlockMax and SBC_Variance.
        /// </returns>
        public void GetColumnStats(int statsType, int VIndex, out object result)
        {
            global::STATISTICA.Spreadsheet pSpr = this.GetInputSpreadsheet(1) as global::STATISTICA.Spreadsheet;

            if (pSpr.IsDatabase)
            { //make those fast calcs. in the database
                // See STATISTICA.BlockStatsType
                // Return Array containing variable stat block columns
                // 0     statBlockMean
                // 2     statBlockMin      (valid indices from statBlockWidth - in case of an in-place DB. From DB build 140 onwards also for regular spreadsheets)
                // 5     statBlockMax      (valid indices from statBlockWidth - in case of an in-place DB - From DB build 140 onwards also for regular spreadsheets)
                // 6     statSBCMax        (meaningful for Text variables only)
                // 3     statSBC_Var       <- variance instead of statSBCVar if in-place DB doc
                System.Array marrVals, marrMin, marrMax, marrMaxText, marrVal;
                pSpr.Statistics(VIndex, out marrVals, out marrMin, out marrMax, out marrMaxText, out marrVal);
                switch ((BlockStatsType)statsType)
                {
                    case BlockStatsType.statBlockMean:
                        // GetLowerBound(0) picks the first element whatever base index the
                        // returned array uses; the same pattern applies to each case below.
                        result = marrVals.GetValue(marrVals.GetLowerBound(0));
                        break;
                    case BlockStatsType.statBlockMin:
                        result = marrMin.GetValue(marrMin.GetLowerBound(0));
                        break;
                    case BlockStatsType.statBlockMax:
                        result = marrMax.GetValue(marrMax.GetLowerBound(0));
                        break;
                    case BlockStatsType.statSBCMax:
                        result = marrMaxText.GetValue(marrMaxText.GetLowerBound(0));
                        break;
                    case BlockStatsType.statSBC_Var:
                        result = marrVal.GetValue(marrVal.GetLowerBound(0));
                        break;
                    default:
                        throw new System.Exception("Unsupported statistic for an In Place DB document");
                }
            }
            else
            { //its a spreadsheet
                // For a normal spreadsheet the statistic type is passed straight through, so every
                // BlockStatsType the spreadsheet supports works here, not only the five handled
                // above.
                pSpr.get_Variable(VIndex).ColumnStats((BlockStatsType)statsType, out result);
            }


            {
                //check if it is it is a variable label.
                string strLabel = (result is double) ? pSpr.get_TextLabel(VIndex, (double)result) : null;
                // Only a double result is looked up as a text label. For example, a maximum of 3.0
                // on a variable whose code 3 carries a label comes back as that label string.
                // Results of other types, or codes without a label, are returned unchanged.
                if (strLabel != null && strLabel != "")
                {
                    result = strLabel;
                }

            }
        }

        /// <summary>
        /// GetColumnStatsEx()
        /// If provided with an inputspreadsheet - same functionality as GetColumnStats() - else not useful.
        /// </summary>
        public void GetColumnStatsEx(InputSpreadsheet inSpr, int statsType, int VIndex, out object result)
        {
            InputSpreadsheet pSpr = inSpr;
            result = null;

            // its ok for spreadsheet to be a inplacedatabase (there by calling Statistics() )
            if (pSpr != null)
            {
                // The cast needs inSpr to be a Spreadsheet; the IsDatabase check on the next line
                // reads the cast result.
                global::STATISTICA.Spreadsheet pSp = pSpr as global::STATISTICA.Spreadsheet; //leaves pSpr intact if it is of type STATISTICA.Spreadsheet
                if (pSp.IsDatabase)
                { //make those fast calcs in the database; UInplace DB pSpr2 is redundant.
                    // See STATISTICA.BlockStatsType
                    // Return Array containing variable stat block columns
                    // 0     statBlockMean
                    // 2     statBlockMin      (valid indices from statBlockWidth - in case of an in-place DB. From DB build 140 onwards also for regular spreadsheets)
                    // 5     statBlockMax      (valid indices from statBlockWidth - in case of an in-place DB - From DB build 140 onwards also for regular spreadsheets)
                    // 6     statSBCMax        (meaningful for Text variables only)
                    // 3     statSBC_Var       <- variance instead of statSBCVar if in-place DB doc
                    System.Array marrVals, marrMin, marrMax, marrMaxText, marrVal;
                    pSp.Statistics(VIndex, out marrVals, out marrMin, out marrMax, out marrMaxText, out marrVal);
                    switch ((BlockStatsType)statsType)
                    {
                        case BlockStatsType.statBlockMean:
                            result = marrVals.GetValue(marrVals.GetLowerBound(0));
                            break;
                        case BlockStatsType.statBlockMin:
                            result = marrMin.GetValue(marrMin.GetLowerBound(0));
                            break;
                        case BlockStatsType.statBlockMax:
                            result = marrMax.GetValue(marrMax.GetLowerBound(0));
                            break;
                        case BlockStatsType.statSBCMax:
                            result = marrMaxText.GetValue(marrMaxText.GetLowerBound(0));
                            break;
                        case BlockStatsType.statSBC_Var:
                            result = marrVal.GetValue(marrVal.GetLowerBound(0));
                            break;
                        default:
                            throw new System.Exception("Unsupported statistic for an In Place DB document");
                    }
                }
                else
                { //its a spreadsheet
                    pSp.get_Variable(VIndex).ColumnStats((BlockStatsType)statsType, out result);
                }

                //check if it is it is a variable label.
                string strLabel = (result is double) ? pSp.get_TextLabel(VIndex, (double)result) : null;
                if (!string.IsNullOrEmpty(strLabel))
                {
                    result = strLabel;
                }

            }
        }

        /// <summary>
        /// GetUniqueCodesForVariable(int VIndex) - returns array of codes for first two unique values.
        /// This method does not matter if Textlabel.Count == 0 or != 0 on the specified variable.
        /// 
        /// This is equivalent to the often used Macron Code:
        /// vUniqueCode = TxtSpreadSheet.StripFormatting(TxtSpreadSheet.get_UniqueValues(VIndex, vUnique, pFReq, pPctFreq, pCumuPctFreq, pTextCodes, True)(0))
        /// The method returns an array of codes therefore it is a wraping function, that avoids having to deal with COM structures in applications utilizing this API method.  
        /// </summary>
        /// <param name="VIndex"></param>
        /// <returns></returns>
        public string[] GetUniqueCodesForVariable(int VIndex)
        {
            InputSpreadsheet pSpreaddoc = this.GetInputSpreadsheet(1);
            global::STATISTICA.Spreadsheet pSpr = pSpreaddoc as global::STATISTICA.Spreadsheet;

            string[] str_array = new string[2];

            //when returntext is true, returntext will win over a numeric return.
            List<double> lnumVals = new List<double>();
            List<string> ltxtVals = new List<string>();
            int counter = 0;
            // Spreadsheet rows are one-based, hence the i + 1 when reading values and texts.
            for (int i = 0; i < pSpreaddoc.NumberOfCases; i++)
            {
                double lnumVal = pSpreaddoc.get_Value(i + 1, VIndex);
                string ltxtVal = pSpreaddoc.get_Text(i + 1, VIndex);
                if (counter == 0)
                {
                    lnumVals.Add(lnumVal);
                    ltxtVals.Add(ltxtVal);
                    counter++;
                    continue;
                }
                // Every later value is compared only with the first kept value, so the second
                // entry is simply the next value that differs from case 1.
                if (lnumVals[0] != lnumVal)
                {
                    lnumVals.Add(lnumVal);
                    ltxtVals.Add(ltxtVal);
                    counter++;
                }
                if (counter == 2)
                    break;
            }

            if (ltxtVals != null && lnumVals != null)
            {
                if (ltxtVals.Count >= 2)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        if (i == 0)
                        {
                            if (ltxtVals[i] != "")
                                str_array[0] = string.Format("\"{0}\"", pSpreaddoc.StripFormatting(ltxtVals[i]));
                            else
                                str_array[0] = Convert.ToString(lnumVals[i]);

                        }
                        if (i == 1)
                        {
                            if (ltxtVals[i] != "")
                                str_array[1] = string.Format("\"{0}\"", pSpreaddoc.StripFormatting(ltxtVals[i]));
                            else
                                str_array[1] = Convert.ToString(lnumVals[i]);
                        }

                    }
                }
                else
                {
                    str_array[0] = "";
                    str_array[1] = "";
                }
            }

            return str_array;
        }

        /// <summary>
        /// Returns true when the code matches a text label of the named variable, or when it cannot
        /// be parsed as a double, which includes null. It returns false only for a numeric code
        /// without such a label: "3" with no label gives false, and "abc" gives true. An unknown
        /// variable name raises the COMException from VariableNamesToVariableIndexes.
        /// </summary>
        public bool IsTextCode(string vName, string code)
        {
            InputSpreadsheet inSpreaddoc = this.GetInputSpreadsheet(1);
            int[] varArray = VariableNamesToVariableIndexes(new string[] { vName }, inSpreaddoc);
            if (varArray != null && varArray.Length == 1 && inSpreaddoc.get_TextLabelValue(varArray[0], code) != null)
                return true;

            double vvalue = 0;
            if (code != null && Double.TryParse(code, out vvalue))
                return false;

            return true;
        }

        /// <summary>
        /// Returns null without helper, node or input, which covers any call outside an entry
        /// point. It throws COMException when the host returns no structure for the requested
        /// dataset, so a null result means "not connected" and never "unreadable".
        /// </summary>
        public InputSpreadsheet GetInputSpreadsheet(int inputSpreadsheetIndex = 1)
        {
            if ((this.DataMinerHelper == null) || (this.ThisNodePtr == null) || (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0))
                return null;

            bool bcomplete = false;
            InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, inputSpreadsheetIndex, out bcomplete);
            if (pInSpr == null)
            {
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
            }
            return pInSpr;
        }

        /// <summary>
        /// Like GetInputSpreadsheet for dataset 1, but also reports the host's completeness flag.
        /// The flag stays false when the method returns null early.
        /// </summary>
        public InputSpreadsheet GetInputSpreadsheetEx(out bool bcomplete)
        {
            bcomplete = false;

            if ((this.DataMinerHelper == null) || (this.ThisNodePtr == null) || (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0))
                return null;

            InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
            if (pInSpr == null)
            {
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
            }
            return pInSpr;
        }

        /// <summary>
        /// Resolves names against input spreadsheet 1 with the rules of
        /// VariableNamesToVariableIndexes: a null or empty array gives null, and an unknown or
        /// repeated name throws COMException.
        /// </summary>
        public int[] GetVariableIndexesFromVariableNames(string[] vars)
        {
            InputSpreadsheet inSpr = this.GetInputSpreadsheet(1);
            return VariableNamesToVariableIndexes(vars, inSpr);
        }

        // the text labels that InputSpreadsheet.GetUniqueValues returns, as strings (a missing label stays "")
        public string[] HeadingArray(object labels)
        {
            // A missing or non-array argument, and an empty array, both give a single empty entry,
            // so callers always get at least one heading.
            System.Array arr = labels as System.Array;
            if (arr == null)
                return new string[] { "" };
            string[] heading = new string[arr.Length];
            int i = 0;
            foreach (object o in arr)
                heading[i++] = o == null ? "" : o.ToString();
            return heading.Length > 0 ? heading : new string[] { "" };
        }

        /// <summary>
        /// Returns the stripped names, without quotes, for one-based indexes of input 1. It returns
        /// null when any index is out of range or there are more indexes than variables.
        /// </summary>
        public string[] GetVariableNamesFromVariableIndexes(int[] vars)
        {
            InputSpreadsheet inSpr = this.GetInputSpreadsheet(1);
            return VariableIndexesToVariableNames(vars, inSpr, 0);
        }


        /// <summary>
        /// Long text holds names and short text the compact numeric list; the result is null for a
        /// null or empty array.
        /// </summary>
        public TextDisplay GetSelectedVariableIndexesAsTextDisplay(int[] vars)
        {
            InputSpreadsheet inSpr = this.GetInputSpreadsheet(1);
            return VariableListToTableDisplay(vars, inSpr);
        }


        /// <summary>
        /// Returns an empty display when no input is connected, and null for a null array.
        /// Otherwise the names are joined into one string and shown through
        /// VariableStringToTableDisplay.
        /// </summary>
        public TextDisplay TextDisplayForVariables(string[] vars)
        {
            InputSpreadsheet inSpr = this.GetInputSpreadsheet(1);
            if (inSpr == null)
                return new TextDisplay();
            return VariableListToTableDisplay(vars, inSpr);
        }

        /// <summary>
        /// TextDisplayForVariables(string vars) 
        /// </summary>
        /// <returns> (TextDisplay)</returns>
        public TextDisplay TextDisplayForVariables(string vars)
        {
            return VariableStringToTableDisplay(vars);
        }


        /// <summary>
        /// Returns one code string per categorical dependent of input 1, padded with empty strings
        /// up to N. The array length is N when N &gt; 0, else the dependent count. For example, N =
        /// 3 with one dependent gives {codes of dependent 1, "", ""}, and N = 0 with two dependents
        /// gives two entries. The result is null without input.
        /// </summary>
        public string[] GetCodesofNCategoricalDependents(int N)
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                int Total = GetNumberofCategoricalDependentVariables();
                int count = (N > 0) ? N : Total;

                string[] vCodes = new string[(N > 0) ? N : count];
                for (int i = 0; i < count; i++)
                {
                    if (i < Total)
                    {
                        // Descriptor code lists are addressed by one-based dependent position,
                        // hence i + 1.
                        vCodes[i] = pInputData.get_DependentVariableCodesString(i + 1);
                    }
                    else
                    {
                        vCodes[i] = "";
                    }
                }
                return vCodes;
            }
            return null;
        }

        /// <summary>
        /// Same padding rule as GetCodesofNCategoricalDependents, applied to the categorical
        /// predictors' code strings of input 1; null without input.
        /// </summary>
        public string[] GetCodesofNCategoricalPredictors(int N)
        {
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                int Total = GetNumberofCategoricalPredictors();
                int count = (N > 0) ? N : Total;

                string[] vCodes = new string[(N > 0) ? N : count];
                for (int i = 0; i < count; i++)
                {
                    if (i < Total)
                    {
                        vCodes[i] = pInputData.get_PredictorCodesString(i + 1);
                    }
                    else
                    {
                        vCodes[i] = "";
                    }
                }
                return vCodes;
            }
            return null;
        }

        /// <summary>
        /// GetCodesForVariable(int VIndex) 
        /// When returntext is false - only numbers are returned. 

        /// This is equivalent to the often used Macron Code:
        /// InputSpreadsheet.get_UniqueValues(VIndex, vUnique, pFReq, pPctFreq, pCumuPctFreq, pTextCodes, false)(0)
        /// The methods returns an array of codes, therefore it is a wraping function, that avoids having to deal with COM structures in applications utilizing this API method.  
        /// </summary>
        /// <param name="VIndex to generate unique codes for"></param>
        /// <returns>Array of string codes - those will be as numeric codes even of Textlabels exist for the variable</returns>
        public string[] GetCodesForVariable(int VIndex)
        {
            // Only the codes out value is returned; the unique-values array p is discarded. The
            // input must be a Spreadsheet, since the direct cast fails otherwise.
            Array p = null;
            object varCodes = "";
            ((Spreadsheet)GetInputSpreadsheet(1)).GetUniqueValues2(VIndex, true, true, out p, out varCodes);
            return SupportFunctions.ConvertToArray<string>(varCodes);
        }

        /// <summary>
        /// GetCodesForVariableEx(int VIndex) 
        /// When FormattedTextCodes parameter is false - only numbers are returned. 
        /// If the varCodes are undefined - we return the Group Code values as numeric codes instead
        /// 
        /// This is equivalent to the often used Macron Code:
        /// InputSpreadsheet.get_UniqueValues(VIndex, vUnique, pFReq, pPctFreq, pCumuPctFreq, pTextCodes, false)(0)
        /// The methods returns an array of codes, therefore it is a wraping function, that avoids having to deal with COM structures in applications utilizing this API method. 
        /// </summary>
        /// <param name="VIndex to generate unique codes for"></param>
        /// <returns>Array of string codes</returns>
        public string[] GetCodesForVariableEx(int VIndex)
        {
            // Returns the text codes of variable VIndex. If any returned code is null or empty,
            // the whole result is replaced by the numeric unique values formatted as strings. For
            // example, {"low", "", ""} becomes the three unique numbers. The result is null when
            // the input is not a Spreadsheet.
            Spreadsheet pSpr = GetInputSpreadsheet(1) as Spreadsheet;
            string[] varCodes = null;
            if (pSpr != null)
            {
                System.Array vUniq;
                object txt;
                pSpr.GetUniqueValues(VIndex, true, out vUniq, out txt);
                varCodes = SupportFunctions.ConvertToArray<string>(txt);
                if (varCodes != null)
                {
                    for (int i = 0; i < varCodes.Length; i++)
                    {
                        if (string.IsNullOrEmpty(varCodes[i]))
                        {
                            string[] resultsOK = new string[vUniq.Length];
                            for (int j = 0; j < vUniq.Length; j++)
                            {
                                // Reads vUniq at positions 1 through its length, so a one-based
                                // unique-values array is expected here.
                                resultsOK[j] = string.Format("{0}", vUniq.GetValue(j + 1));
                            }
                            varCodes = resultsOK;
                            break;
                        }
                    }
                }
            }
            return varCodes;
        }

        /// <summary>
        /// Retrieves the type of variable in the provided inputspreadsheet.
        /// </summary>
        /// <param name="varIndex">Index of the wanted variable.</param>
        /// <param name="inputSpreadsheetIndex">Index of the wanted InputSpreadSheet, 1 by default.</param>
        /// <returns>A VariableType object that specifies the wanted variable's type</returns>
        public global::STATISTICA.VariableType GetVariableType(int varIndex, int inputSpreadsheetIndex = 1)
        {
            // Throws the no-inputs error when input dataset inputSpreadsheetIndex is missing or is
            // not a Spreadsheet. A missing structure for a connected input surfaces earlier as
            // COMException from GetInputSpreadsheet.
            Spreadsheet sp = GetInputSpreadsheet(inputSpreadsheetIndex) as Spreadsheet;
            if (sp != null)
            {
                return sp.get_VariableType(varIndex);
            }
            //Will only happen if there is no input or input is not a spreadsheet.
            throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
        }

        /// <summary>
        /// VariablesStringToArray(string)
        /// Will return an array of all variables in a string. Each part of the string should be separated by a space.
        /// Method throws an exception if variablename not found - thereby enables checking validity of the variables as well.
        /// </summary>
        /// <returns>Returns an array with the variable names</returns>
        public string[] VariablesStringToArray(string sVars)
        {
            // Parses a selection string against input spreadsheet 1 through the host helper. Parse
            // errors propagate, and the result is null without helper or input.
            return VariablesStringToArray(sVars, (InputSpreadsheet)null);
        }

        public string[] VariablesStringToArrayHandleExceptionAndReturnNull(string sVars)
        {
            // Same parse, but every exception is turned into null, so null means either "invalid"
            // or "no input".
            return VariablesStringToArrayHandleExceptionAndReturnNull(sVars, (InputSpreadsheet)null);
        }

        public string[] VariablesStringToArrayHandleExceptionAndReturnNull(string sVars, InputSpreadsheet pTable)
        {
            try
            {
                return VariablesStringToArray(sVars, pTable);
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// Core parser: a null pTable means input spreadsheet 1. The helper call with true asks for
        /// names, as opposed to the index form that VariablesStringToIntegerArray requests with
        /// false.
        /// </summary>
        private string[] VariablesStringToArray(string sVars, InputSpreadsheet pTable)
        {
            if (DataMinerHelper != null)
            {
                InputSpreadsheet pSpr = (pTable == null) ? this.GetInputSpreadsheet(1) : pTable;
                if (pSpr != null)
                {
                    object result = null;
                    DataMinerHelper.VariableSelectionStringToArray(true, sVars, pSpr, out result);
                    return SupportFunctions.ConvertToArray<string>(result);
                }
            }
            return null;
        }

        /// <summary>
        /// NumberOfCasesinSpreadSheet()
        /// Will return the total number of cases in the spreadsheet, regardless of any select-conditions in effect.
        /// </summary>
        /// <returns> Returns the number of cases in the spreadsheet. </returns>
        public int NumberOfCasesinSpreadSheet()
        {
            // Returns -1, not 0, when no input spreadsheet is available, so an empty spreadsheet
            // (0 cases) can be told apart from a missing one.
            int noc = -1;
            InputSpreadsheet pSpr = this.GetInputSpreadsheet(1);
            if (pSpr != null)
            {
                noc = pSpr.NumberOfCases;
            }
            return noc;
        }

        /// <summary>
        /// NumberOfVariablesinSpreadsheet()
        /// Will return the total number of variables in the spreadsheet, regardless of any select-conditions in effect.
        /// </summary>
        /// <returns> Returns the number of variables in the spreadsheet. </returns>
        public int NumberOfVariablesinSpreadsheet()
        {
            // Returns -1 when no input spreadsheet is available; otherwise the full variable
            // count.
            int nov = -1;
            InputSpreadsheet pSpr = this.GetInputSpreadsheet(1);
            if (pSpr != null)
            {
                nov = pSpr.NumberOfVariables;
            }
            return nov;
        }

        /// <summary>
        /// NumberOfVariablesSpecifiedBy(object varstring)
        /// Find the total number of specified variables in a string.
        /// </summary>
        /// <returns> Returns the number of selected variables, 0 if none or if the selection is invalid. </returns>
        public int NumberOfVariablesSpecifiedBy(object varstring)
        {
            // Anything other than a non-empty string counts as no selection and gives 0.
            if (varstring==null || !(varstring is string) || string.IsNullOrEmpty(varstring as string))
            {
                return 0;
            }
            if (DataMinerHelper != null)
            {
                InputSpreadsheet pSpr = this.GetInputSpreadsheet(1);
                if (pSpr != null)
                {
                    int result = 0;
                    try
                    {
                        // Exceptions from the helper are swallowed, so an invalid selection gives
                        // 0 instead of an error.
                        DataMinerHelper.GetNumberOfSelectedVariables((string)varstring, pSpr, out result);
                    }
                    catch
                    { }
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Compacts a selection string through the helper against input 1. Without a helper the
        /// string is returned unchanged; the spreadsheet passed may be null when no input is
        /// connected.
        /// </summary>
        public string MacroStringFromString(string svars)
        {
            if (DataMinerHelper != null)
            {
                InputSpreadsheet pSpr = this.GetInputSpreadsheet(1);
                string result = null;
                DataMinerHelper.CompactVariableSelectionString(svars, pSpr, out result);
                return result;
            }
            return svars;
        }

        /// <summary>
        /// Parses a selection string into one-based variable indexes of input 1. It returns null
        /// without helper or input, and parse errors propagate.
        /// </summary>
        public int[] VariablesStringToIntegerArray(string svars)
        {
            if (DataMinerHelper != null)
            {
                InputSpreadsheet pSpr = this.GetInputSpreadsheet(1);
                if (pSpr != null)
                {
                    object vResult = null;
                    DataMinerHelper.VariableSelectionStringToArray(false, svars, pSpr, out vResult);
                    return SupportFunctions.ConvertToArray<int>(vResult);
                }
            }
            return null;
        }

        ///<summary>
        ///<para>
        /// Index of the InputSpreadSheet used for selecting variables
        /// InputSpreadsheet indexing starts at 1.
        /// Returns 1 for most nodes
        /// returns 2 for Extract Points Node.
        ///</para>
        ///<para>
        /// This can also be used with the STATISTICA.VarIndexMode.varIndexModeFromDataSource for specifically retrieving variable indecies from spreadsheet itself, rather than from macrocodes.
        /// This function is useful for avoiding problems with reports/functions that need variable indices to be from the spreadsheet itself. 
        /// "In suma" this was done in order to take care of the problem with reports - which won't display the correct variable name in the report if the node operates on an applied filter. 
        /// Example of such node: PCA
        /// 
        /// The best course of action seems to be to simply avoid having reports dependent on macrocodes; but rather have them work directly on spreadsheets if avoidance of a spreadsheet means the report can't produce the correct data/output.
        /// (Which was how the report/node was initially designed. ) 
        /// However if modifying the node such that it doesn't depend on macrocodes is too much work, then this is the alternative.
        ///</para>
        /// </summary>
        public short FLAGFOR_VARIABLE_DIALOG
        {
            get
            {
                const short FLAGForVariableDialog = 16384;
                return FLAGForVariableDialog;
            }
        }

        /// <summary>
        /// Lets internal callers supply a context outside the entry points. Any entry point
        /// replaces it at its start and nulls it in its finally block.
        /// </summary>
        internal void SetDataMinerworkspaceParameters(DataMinerworkspaceParameters val)
        {
            m_DataMinerObject = val;
        }

        /// <summary>
        /// Has no effect outside an entry point, because DataMinerHelper is null then. The handle
        /// is passed to the host as a 32-bit int via ToInt32.
        /// </summary>
        public void SetWindowIcon(IntPtr handle)
        {
            if (DataMinerHelper != null)
            {
                DataMinerHelper.SetWindowIcon(this.ThisNodePtr, handle.ToInt32());
            }
        }

        /// <summary>
        /// Backing store for the unit-testing properties below.
        /// </summary>
        protected ModelUnitTesting TestObject
        {
          get
          {
            return m_TestObject;
          }
          set
          {
            m_TestObject = value;
          }
        }
        /// <summary>
        /// The setter creates the test object on first use, and the getter returns false if none
        /// exists. Edit and event_CreateMacroButtonClick check it to capture the parameter XML
        /// report and the macro instead of showing a macro window.
        /// </summary>
        public bool IsUnitTesting
        {
          set
          {
            if (TestObject == null)
            {
                TestObject = new ModelUnitTesting();
            }
            TestObject.IsUnitTesting = value;
          }
          get
          {
            if (TestObject != null)
              return TestObject.IsUnitTesting;
            return false;
          }
        }
        /// <summary>
        /// Only stored here for the test harness; the getter returns 0 when no test object exists.
        /// </summary>
        public int DelayInMillisecondAfterShowingDialog
        {
          set
          {
            if (TestObject == null)
            {
              TestObject = new ModelUnitTesting();
            }
            TestObject.DelayInMillisecondAfterShowingDialog = value;
          }
          get
          {
              if (TestObject != null)
                  return TestObject.DelayInMillisecondAfterShowingDialog;
              return 0;
          }
        }
        /// <summary>
        /// Stored for the test harness; the setter creates the test object on demand, and the
        /// getter is null without one.
        /// </summary>
        public Object CommandsArray
        {
          set
          {
            if (TestObject == null)
            {
              TestObject = new ModelUnitTesting();
            }
            TestObject.CommandsArray = value;
          }
          get
          {
              if (TestObject != null)
                  return TestObject.CommandsArray;
              return null;
          }
        }
        /// <summary>
        /// Receives the macro document event_CreateMacroButtonClick creates while unit testing.
        /// </summary>
        public Object Macro
        {
          set
          {
            if (TestObject == null)
            {
              TestObject = new ModelUnitTesting();
            }
            TestObject.Macro = value;
          }
          get
          {
              if (TestObject != null)
                  return TestObject.Macro;
              return null;
          }
        }
        /// <summary>
        /// Receives the report holding the parameter XML that Edit saves after the dialog while
        /// unit testing.
        /// </summary>
        public Object XMLReport
        {
          set
          {
            if (TestObject == null)
            {
              TestObject = new ModelUnitTesting();
            }
            TestObject.XMLReport = value;
          }
          get
          {
            if (TestObject != null)
              return TestObject.XMLReport;
            return null;
          }
        }
        /// <summary>
        /// Write-only: it wraps the text as the SelectionText of a new report and stores that
        /// report as UIReport. Outside an entry point ThisNodePtr is null, so only the empty test
        /// object gets created.
        /// </summary>
        public string UIText
        {
            set
            {
                if (TestObject == null)
                {
                    TestObject = new ModelUnitTesting();
                }
                if (ThisNodePtr != null)
                {
                    Report uiReport = ThisNodePtr.Application.Reports.New(Type.Missing) as Report;
                    uiReport.SelectionText = value;
                    TestObject.UIReport = uiReport;
                }
            }

        }
        /// <summary>
        /// Unlike the other unit-testing setters, this one does not create the test object; a value
        /// set before any test object exists is dropped.
        /// </summary>
        public Object UIReport
        {
          set
          {
              if (TestObject != null)
                  TestObject.UIReport = value;
          }
          get
          {
              if (TestObject != null)
                  return TestObject.UIReport;
              return null;
          }
        }

        /// <summary>
        /// Default null; node classes override Name and the three text properties below to describe
        /// themselves.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return null;
            }
        }

        public virtual string ShortDescription
        {
            get
            {
                return null;
            }
        }

        public virtual string LongDescription
        {
            get
            {
                return null;
            }
        }

        public virtual string Tooltip
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Returns false only when GetMaxNumberOfInputs returns 0 for this node.
        /// </summary>
        public virtual bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            if (GetMaxNumberOfInputs(DataMiner, pThisNode) == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Default icon: resource type with no icon data.
        /// </summary>
        public virtual void GetIcon(out DMIconType pType, out Object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = null;
        }

        /// <summary>
        /// The base version changes no fields; setting the parameters to null only changes its
        /// local copies. Overrides can place cleanup here.
        /// </summary>
        public virtual void OnClose(IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            try
            {
            }
            finally
            {
                if (pDataMiner != null)
                    pDataMiner = null;
                if (pThisNode != null)
                    pThisNode = null;
            }
        }

        public virtual bool IsInDBNode()
        {
            return false;
        }

        public virtual bool HasOutputQuery
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Pairs with GenerateCode, which throws E_NOTIMPL; an override that reports true here must
        /// also override GenerateCode.
        /// </summary>
        public virtual bool get_CanGenerateCode(DMLanguage lang)
        {
            return false;
        }

        public virtual void GenerateCode(
                                           IDMNodeHelper dataMiner,
                                           DataMinerNode thisNode,
                                           DMLanguage lang,
                                           int flags,
                                           string nodeObjectName,
                                           out string nodeInitializationCode,
                                           out string code,
                                           out object supportFilesArray,
                                           out object referencesArray
                                            )
        {
            throw new COMException("Not implemented", ComExceptionCodes.E_NOTIMPL);
        }

        /// <summary>
        /// Base nodes report by-group support. NodeSupportByGroup asks the workspace node instead
        /// of this method.
        /// </summary>
        public virtual bool SupportsByGroup()
        {
            return true;
        }


        /// <summary>
        /// Returns 0 outside Edit and Edit2, since only they store a parent window handle in the
        /// context.
        /// </summary>
        protected int HWNDParent
        {
            get
            {
                if (m_DataMinerObject != null)
                    return m_DataMinerObject.HWNDParent;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Returns null whenever no host call is in progress; most input helpers in this class
        /// check it, or fail when it is null.
        /// </summary>
        protected IDMNodeHelper DataMinerHelper
        {
            get
            {
                if (m_DataMinerObject != null)
                    return m_DataMinerObject.DataMinerHelper;
                else
                    return null;
            }
        }

        /// <summary>
        /// The workspace node for the current host call, or null outside one.
        /// </summary>
        protected DataMinerNode ThisNodePtr
        {
            get
            {
                if (m_DataMinerObject != null)
                    return m_DataMinerObject.NodePtr;
                else
                    return null;
            }
        }


        /// <summary>
        /// When an override returns true, Execute merges each output variable's long name into its
        /// name before handing the output on.
        /// </summary>
        protected virtual bool ApplyVariableNameConcatenationToDownstreamDocument
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// When true, Edit refuses to open the dialog if input spreadsheet 1 cannot be read; Edit2
        /// skips this check entirely.
        /// </summary>
        protected virtual bool CheckForInputDescriptorOnEdit
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the GUID string of the runtime class's GuidAttribute, or null if it has none.
        /// The result is the key under which node defaults are saved and loaded.
        /// </summary>
        private string ViewModelClsId()
        {
            string clsid = null;
            Attribute[] attributes = Attribute.GetCustomAttributes(this.GetType());
            foreach (Attribute attribute in attributes)
            {
                if (attribute is GuidAttribute)
                    clsid = ((GuidAttribute)attribute).Value;
            }
            return clsid;
        }

        /// <summary>
        /// Saves the dialog's current parameters as this class's defaults through
        /// SaveDefaultForNode1. Nothing happens without a helper or when the event does not carry
        /// ViewModelMainBase parameters.
        /// </summary>
        public virtual void event_SetAsDefaultButtonClicked(Object sender, ViewModelEventArgs e)
        {
            if (DataMinerHelper != null
                && e != null
                && e != null
                && e.Parameters != null
                && e.Parameters is ViewModelMainBase)
            {
                DataMinerHelper.SaveNodeDefaultOptions(ViewModelClsId(), (e.Parameters as ViewModelMainBase).SaveDefaultForNode1());
            }
        }

        public virtual void event_GetDefaultButtonClicked(Object sender, ViewModelEventArgs e)
        {
            if (DataMinerHelper == null)
                return;
            if (e != null
                && e != null
                && e.Parameters != null
                && e.Parameters is ViewModelMainBase)
            {
                // sender is expected to be the routed event arguments of the menu click. The code
                // walks from the menu item to its context menu, then from the button it was opened
                // on up to the owning window.
                MenuItem menuItem = (MenuItem)((RoutedEventArgs)sender).OriginalSource;
                if (menuItem != null)
                {
                    ContextMenu menu = (ContextMenu)menuItem.Parent;
                    if (menu != null)
                    {
                        Window window = FindParent<Window>(menu.PlacementTarget as Button);
                        // The window's DataContext is replaced with fresh parameters from
                        // NewParameters, wired to this model; stored default XML is not read here.
                        ViewModelMainBase parameters = NewParameters;
                        parameters.WireCommands(this);
                        window.DataContext = parameters;
                    }
                }
            }
        }

        /// <summary>
        /// Sets a context without parent handle and leaves it set; OnCreate nulls it afterwards in
        /// its finally block. It returns the stored default XML for this class, or null when the
        /// helper is missing or any exception occurs.
        /// </summary>
        protected string DefaultParametersXML(IDMNodeHelper dmnodehelper, DataMinerNode pthisnode)
        {
            m_DataMinerObject = new DataMinerworkspaceParameters();
            {
                m_DataMinerObject.DataMinerHelper = dmnodehelper;
                m_DataMinerObject.NodePtr = pthisnode;
            }
            try
            {
                ViewModelMainBase defaultparams = NewParameters;
                if (dmnodehelper != null)
                    return dmnodehelper.LoadNodeDefaultOptions(ViewModelClsId());
            }
            catch
            {
            }
            return null;

        }

        /// <summary>
        /// Creates fresh parameters, fills them from the stored default XML when that is non-empty,
        /// and wires their commands to this model. Without stored defaults, the view model's own
        /// initial values are used.
        /// </summary>
        protected virtual ViewModelMainBase InitializeDefaultParameters(IDMNodeHelper dmnodehelper, DataMinerNode pthisnode)
        {
            //Retrieve default
            string xml = DefaultParametersXML(dmnodehelper, pthisnode);
            ViewModelMainBase defaultparameters = NewParameters;
            if (xml != null && xml.Length > 0)
            {
                defaultparameters.LoadXML(xml, NewParameters.GetType());
            }
            defaultparameters.WireCommands(this);
            return defaultparameters;
        }

        /// <summary>
        /// GetInformation(ModelInformationType eInfo, object arguments) To Retrieve Information            
        /// </summary>
        /// <param name="eInfo"> Type of Information Requested</param>
        /// <param name="arguments">Arguments **Needs owner for some views; particulary useful for showing message box****</param>
        /// <returns></returns>
        protected virtual Object GetInformation(ModelInformationType eInfo, Object arguments)
        {
            // Each case returns a differently typed object: string, this model, bool, int or null.
            // Unlisted types return null.
            switch (eInfo)
            {
                case ModelInformationType.NodeName:
                    if (ThisNodePtr != null)
                        return ThisNodePtr.Name;
                    else
                        return null;
                // The model itself is returned, because it derives from InputDescriptorInfo.
                case ModelInformationType.GetInputDescriptor:
                    return this;
                // Returns a boxed true when input 1 has at least one categorical dependent; null
                // without helper or node.
                case ModelInformationType.IsDependentVariableSelectedPreviously:
                    {
                        if (DataMinerHelper == null || ThisNodePtr == null)
                            return null;

                        bool bcomplete = false;

                        if ((DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) &&
                                (DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete)).NumberOfCategoricalDependentVariables > 0)
                            return true;
                        else
                            return false;
                    }
                // Returns true when input 1 has categorical predictors, false without input or
                // predictors, and null when the host throws a COMException.
                case ModelInformationType.IsPredictorVariableSelectedPreviously:
                    {
                        if (DataMinerHelper == null || ThisNodePtr == null)
                            return null;

                        bool bcomplete = false;

                        if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                        {
                            try
                            {
                                if ((DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete)).NumberOfCategoricalPredictors > 0)
                                    return true;
                            }
                            catch (System.Runtime.InteropServices.COMException)
                            {
                                return null;
                            }
                        }
                        return false;
                    }
                // Returns true when input 1 has continuous dependents.
                case ModelInformationType.miiContinuousDependentChosen:
                    {
                        if (DataMinerHelper == null && ThisNodePtr == null)
                            return null;
                        bool bcomplete = false;

                        if ((DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) &&
                                (DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete)).NumberOfContinuousDependentVariables > 0)
                            return true;
                        else
                            return false;
                    }
                // Returns the categorical predictor count of input 1 as an int, or null on a
                // COMException.
                case ModelInformationType.NumberOfCategoricalPredictorSelected:
                    {
                        if (DataMinerHelper == null && ThisNodePtr == null)
                            return null;

                        bool bcomplete = false;
                        try
                        {
                            return (DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete)).NumberOfCategoricalPredictors;
                        }
                        catch (System.Runtime.InteropServices.COMException)
                        {
                            return null;
                        }
                    }
                // Returns true when input 1 has continuous predictors; a COMException gives false
                // here, not null.
                case ModelInformationType.IsContinousPredictorVariableSelectedPreviously:
                    {
                        if (DataMinerHelper == null && ThisNodePtr == null)
                            return null;
                        bool bcomplete = false;
                        try
                        {
                            if ((DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete)).NumberOfContinuousPredictors > 0)
                                return true;
                            else
                                return false;
                        }
                        catch (System.Runtime.InteropServices.COMException)
                        {
                            return false;
                        }
                    }
                // Returns the valid count from the helper's unique-values statistics over input 1,
                // or 5 when no input is connected. The fixed limits passed to the helper are not
                // interpreted here.
                case ModelInformationType.miOptimalBinNumber:
                    {
                        if (DataMinerHelper == null && ThisNodePtr == null)
                            return null;
                        bool bcomplete = false;
                        if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                        {
                            InputSpreadsheet pINPUTSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);

                            if (pINPUTSpreadsheet == null)
                            {
                                throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                            }

                            object options2 = 1;
                            object result = null;
                            object labels = null;
                            int valid_n = 0;
                            double mean = 0.0;
                            double std = 0.0;

                            DataMinerHelper.GetInputDatasetUniqueValues(ThisNodePtr, 1, DMUniqueValuesOptions.scDMComputeStats, options2, 99999999, 1e+36, out result, out labels, out valid_n, out mean, out std);
                            return valid_n;
                        }
                        else
                            return 5;
                    }
                // Returns the model itself as the basic edit form.
                case ModelInformationType.miiBasicEditForm:
                    {
                        return this;
                    }
            }
            return null;
        }

        /// <summary>
        /// Returns item itself when it is already a T; otherwise it walks visual parents through
        /// VisualTreeHelper until one is T or derives from it. It returns null at the top of the
        /// tree. VisualTreeHelper.GetParent needs a visual, so the starting element must be one.
        /// </summary>
        internal static T FindParent<T>(DependencyObject item) where T : class
        {
            var type = typeof(T);
            var t = item as T;
            if (t != null)
                return item as T;

            DependencyObject visualParent = VisualTreeHelper.GetParent(item);
            if (visualParent == null)
                return null;

            var dtr = visualParent.GetType();
            if (type != null)
            {
                if ((dtr.IsSubclassOf(type)) || (dtr == type))
                    return visualParent as T;
            }
            if ((dtr.IsSubclassOf(typeof(T))) || (dtr == typeof(T)))
                return visualParent as T;

            return FindParent<T>(visualParent);

        }


        /// <summary>
        /// Makes a virtual clone of the input spreadsheet and auto-fits its columns and case names.
        /// The result is null for null input or when the clone is not a Spreadsheet.
        /// </summary>
        internal static global::STATISTICA.Spreadsheet CreateVirtualSpreadsheet(global::STATISTICA.InputSpreadsheet inputspr)
        {
            global::STATISTICA.Spreadsheet spr = null;
            if (inputspr != null)
            {
                object inputSprVirtual = (inputspr as _Spreadsheet).CloneVirtual(); //Always returns a clone.
                spr = inputSprVirtual as global::STATISTICA.Spreadsheet;
                if (spr != null)
                {
                    spr.AutoFitVariables();
                    spr.AutoFitCase();
                }
            }
            return spr;
        }


        /// <summary>
        /// With a non-empty index list, only those variables are copied, through get_SubsetEx;
        /// otherwise the whole sheet is cloned virtually. Auto-fitting runs with logging suspended
        /// so it does not add log entries.
        /// </summary>
        internal static global::STATISTICA.Spreadsheet CreateVirtualSpreadsheetEx(global::STATISTICA.InputSpreadsheet inputspr, int[] varsToInclude)
        {
            global::STATISTICA.Spreadsheet spr = null;
            if (inputspr != null)
            {
                if (varsToInclude != null && varsToInclude.Length != 0)
                {
                    // Sorting a copy keeps the caller's array unchanged and passes ascending
                    // indexes, so {5,2,3} yields a subset of variables 2, 3 and 5 in sheet order.
                    int[] filtervars = (int[]) varsToInclude.Clone();
                    Array.Sort(filtervars);
                    object inputSprVirtual = inputspr.get_SubsetEx(filtervars, false, false, "", "", "", ""); //Always returns a clone.
                    spr = inputSprVirtual as global::STATISTICA.Spreadsheet;
                }
                else
                {
                    object inputSprVirtual = (inputspr as _Spreadsheet).CloneVirtual(); //Always returns a clone.
                    spr = inputSprVirtual as global::STATISTICA.Spreadsheet;
                }
                if (spr != null)
                {
                    SuspendLogging suspendLogging = new SuspendLogging(spr, "Creating result spreadsheet");
                    spr.AutoFitVariables();
                    spr.AutoFitCase();
                    suspendLogging.ResumeLogging();
                }
            }
            return spr;
        }


        /// <summary>
        /// Always returns a new descriptor. Its data source is set only when resultObj is a
        /// document collection, whose first document is taken with a one-based index, or is a
        /// spreadsheet. For any other object the descriptor comes back without data.
        /// </summary>
        public static InputDescriptor GenerateDownstreamDoc(object resultObj)
        {
            InputDescriptor ppOutputData = new InputDescriptorClass();
            if (resultObj != null)
            {
                InputSpreadsheet inputSpreadsheet =  null;
                if (resultObj is global::STATISTICA.StaDocuments)
                {
                    inputSpreadsheet = (resultObj as global::STATISTICA.StaDocuments)[1] as InputSpreadsheet;
                }
                else if (resultObj is InputSpreadsheet || resultObj is _Spreadsheet || resultObj is Spreadsheet)
                {
                    inputSpreadsheet = resultObj as InputSpreadsheet;
                }
                if (inputSpreadsheet != null)
                {
                    global::STATISTICA.Spreadsheet spr = CreateVirtualSpreadsheet(inputSpreadsheet); 
                    spr.AutoFitVariables();
                    spr.AutoFitCase();
                    ppOutputData.DataSource = (spr as InputSpreadsheet);
                }
            }
            return ppOutputData;
        }


        /// <summary>
        /// Like GenerateDownstreamDoc, but the virtual copy keeps only the variables in
        /// varsToInclude, or all variables when that list is null or empty.
        /// </summary>
        internal static InputDescriptor GenerateDownstreamDocEx(object resultObj, int[] varsToInclude)
        {
            InputDescriptor ppOutputData = new InputDescriptorClass();
            if (resultObj != null)
            {
                InputSpreadsheet inputSpreadsheet = null;
                if (resultObj is global::STATISTICA.StaDocuments)
                {
                    inputSpreadsheet = (resultObj as global::STATISTICA.StaDocuments)[1] as InputSpreadsheet;
                }
                else if (resultObj is InputSpreadsheet || resultObj is _Spreadsheet || resultObj is global::STATISTICA.Spreadsheet)
                {
                    inputSpreadsheet = resultObj as InputSpreadsheet;
                }
                if (inputSpreadsheet != null)
                {
                    global::STATISTICA.Spreadsheet spr = CreateVirtualSpreadsheetEx(inputSpreadsheet, varsToInclude);
                    spr.AutoFitVariables();
                    spr.AutoFitCase();
                    ppOutputData.DataSource = (spr as InputSpreadsheet);
                }
            }
            return ppOutputData;
        }

        /// <summary>
        /// Returns the case selection conditions to show. With UsePreviousVariableSelection, they
        /// are rebuilt from input 1's descriptor and bPrevious is set. Otherwise a copy of the
        /// parameters' own conditions is returned, so dialog edits reach the parameters only when
        /// accepted. The result is null without helper, node or input.
        /// </summary>
        public AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionConditionForNode(Object sender, ViewModelEventArgs e, out bool bPrevious)
        {
            bool bcomplete = false;
            bPrevious = false;
            AlreRen.DataMinerNodes.ViewModel.SelectionCondition conditions = null;
            if (DataMinerHelper != null
                && ThisNodePtr != null
                && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                ViewModelMainBase parameters = e.Parameters as ViewModelMainBase;
                if (parameters is DataMiningViewModelMainBase)
                {
                    DataMiningViewModelMainBase dmParameters = parameters as DataMiningViewModelMainBase;
                    if (dmParameters.QuickSpecifications != null)
                    {
                        bPrevious = dmParameters.QuickSpecifications.UsePreviousVariableSelection;
                    }
                }
                if (bPrevious)
                {
                    InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                    if (pInputData != null)
                    {
                        conditions = SelectionConditionFromInput(pInputData);
                    }
                }
                else
                {
                    if (parameters.SelectionConditions != null && !bPrevious)
                    {
                        conditions = (AlreRen.DataMinerNodes.ViewModel.SelectionCondition)parameters.SelectionConditions.CreateCopy();
                    }
                }
            }
            return conditions;
        }

        /// <summary>
        /// Opens the case selection dialog on input 1 with the condition fields passed by
        /// reference. The edited conditions are stored in the parameters only when the dialog
        /// returns 1 and previous-selection mode is off; in that mode the inherited conditions are
        /// only shown.
        /// </summary>
        public virtual void event_CaseSelectionConditionButton(Object sender, ViewModelEventArgs e)
        {
            Window window = FindParent<Window>((FrameworkElement)sender);
            bool bcomplete = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
                if (inputSpreadsheet == null)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                object inputSpreadsheetObj = inputSpreadsheet;
                ViewModelMainBase parameters = e.Parameters as ViewModelMainBase;        
               
                bool bPrevious;
                AlreRen.DataMinerNodes.ViewModel.SelectionCondition conditions = SelectionConditionForNode(sender, e, out bPrevious);
                if (conditions == null)
                    conditions = new AlreRen.DataMinerNodes.ViewModel.SelectionCondition();                    
                if (1 == SupportFunctions.CaseSelectionConditions(ref inputSpreadsheetObj, 
                                                              ref conditions.Parameter.Enabled,
                                                              ref conditions.Parameter.SelectAll,
                                                              ref conditions.Parameter.IncludeExpression,
                                                              ref conditions.Parameter.IncludeList,
                                                              ref conditions.Parameter.ExcludeExpression, 
                                                              ref conditions.Parameter.ExcludeList, 
                                                              0, !bPrevious) && !bPrevious)
                {
                    parameters.SelectionConditions = conditions;
                }
                inputSpreadsheetObj = null;
                inputSpreadsheet = null;
            }
        }

        /// <summary>
        /// Applies a case weight to the analysis. The node's own weight is used when previous
        /// weights are off and a weight is given; the variable name is resolved to an index of
        /// input 1, and an unknown name gives -1. With previous weights, input 1's weight is copied
        /// only when its variable index is above 0. The CaseWeight wrapper is released after it is
        /// set.
        /// </summary>
        public void CaseWeight(Analysis analysis, IDMNodeHelper pDataMiner, DataMinerNode pThisNode, InputDescriptor pInputData, Weight weight, bool bUsePreviousWeights)
        {
            if (!bUsePreviousWeights && weight != null)
            {
                CaseWeight vcaseweight = analysis.CaseWeight;
                analysis.CaseWeightSource = CaseWeightSource.cwsCaseWeightVariable;
                vcaseweight.Enabled = weight.Enabled;

                if (weight.Variable != null && weight.Variable.Length > 0)
                    vcaseweight.Variable = IndexofVariableName(weight.Variable,pDataMiner,pThisNode);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(vcaseweight);
            }
            else if (pInputData != null &  bUsePreviousWeights && (Convert.ToInt32(pInputData.CaseWeight.Variable) > 0))
            {
                //CaseWeight SelectionConditions applied previously
                CaseWeight vcaseweight = analysis.CaseWeight;
                analysis.CaseWeightSource = CaseWeightSource.cwsCaseWeightVariable;
                vcaseweight.Enabled = pInputData.CaseWeight.Enabled;
                vcaseweight.Variable = pInputData.CaseWeight.Variable;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(vcaseweight);
            }
        }
        /// <summary>
        /// Builds a view-model weight from the descriptor. The variable name is filled only for an
        /// index above 0; otherwise it stays at the Weight default.
        /// </summary>
        private Weight WeightFromInput(InputDescriptor pInputData,IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {

            AlreRen.DataMinerNodes.ViewModel.Weight weight = new AlreRen.DataMinerNodes.ViewModel.Weight();

            weight.Enabled = pInputData.CaseWeight.Enabled;

            if (Convert.ToInt32(pInputData.CaseWeight.Variable) > 0)
                weight.Variable = VariableIndextoString(Convert.ToInt32(pInputData.CaseWeight.Variable), pDataMiner, pThisNode);
            return weight;
        }

        /// <summary>
        /// SelectAll is true only when the descriptor has neither an include list nor an include
        /// expression.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionConditionFromInput(InputDescriptor pInputData)
        {
            AlreRen.DataMinerNodes.ViewModel.SelectionCondition scond = new AlreRen.DataMinerNodes.ViewModel.SelectionCondition();
            scond.Enabled = pInputData.SelectionCondition.Enabled;
            scond.IncludeList = pInputData.SelectionCondition.IncludeList;
            scond.ExcludeList = pInputData.SelectionCondition.ExcludeList;
            scond.IncludeExpression = pInputData.SelectionCondition.IncludeExpression;
            scond.ExcludeExpression = pInputData.SelectionCondition.ExcludeExpression;

            scond.SelectAll = (pInputData.SelectionCondition.IncludeList == null && pInputData.SelectionCondition.IncludeExpression == null);
            
            return scond;
        }

        /// <summary>
        /// Copies case selection into the analysis. For the node's own conditions, _Parameters must
        /// be set and its conditions enabled, and the values come from selcondition. When SelectAll
        /// is set, the include fields are not written. Previous conditions are copied only when
        /// input 1's condition is enabled.
        /// </summary>
        public void SelectionConditions(Analysis analysis, IDMNodeHelper pDataMiner, DataMinerNode pThisNode, InputDescriptor pInputData, AlreRen.DataMinerNodes.ViewModel.SelectionCondition selcondition, bool bUsePreviousSelectionCondition)
        {
            if (!bUsePreviousSelectionCondition && _Parameters.SelectionConditions != null && _Parameters.SelectionConditions.Enabled)
            {
                global::STATISTICA.SelectionCondition oCond = analysis.SelectionCondition;
                oCond.Enabled = selcondition.Enabled;
                if (!selcondition.SelectAll)
                {
                    oCond.IncludeList = selcondition.IncludeList;
                    oCond.IncludeExpression = selcondition.IncludeExpression;
                }
                oCond.ExcludeList = selcondition.ExcludeList;
                oCond.ExcludeExpression = selcondition.ExcludeExpression;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oCond);
            }
            else if (bUsePreviousSelectionCondition && pInputData != null && pInputData.SelectionCondition.Enabled)
            {
                //CaseSelect SelectionConditions applied previously
                global::STATISTICA.SelectionCondition oCond = analysis.SelectionCondition;
                oCond.Enabled = pInputData.SelectionCondition.Enabled;
                oCond.IncludeList = pInputData.SelectionCondition.IncludeList;
                oCond.ExcludeList = pInputData.SelectionCondition.ExcludeList;
                oCond.IncludeExpression = pInputData.SelectionCondition.IncludeExpression;
                oCond.ExcludeExpression = pInputData.SelectionCondition.ExcludeExpression;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oCond);
            }
        }

        /// <summary>
        /// In previous-selection mode, the weight is rebuilt from input 1 and marked not editable
        /// in the dialog; otherwise it is a copy of the parameters' weight, or null. The parameters
        /// must be a view model; for data-mining parameters, QuickSpecifications must be set.
        /// </summary>
        public Weight WeightForNode(Object sender, ViewModelEventArgs e)
        {
            Weight weight = null;
            bool bPrevious = false;
            ViewModelMainBase parameters = e.Parameters as ViewModelMainBase;
            if (parameters is DataMiningViewModelMainBase)
            {
                DataMiningViewModelMainBase dmParameters = parameters as DataMiningViewModelMainBase;
                bPrevious = dmParameters.QuickSpecifications.UsePreviousVariableSelection;
            }
            if (bPrevious)
            {
                bool bcomplete = false;
                if (DataMinerHelper != null
                    && ThisNodePtr != null)
                {
                    InputDescriptor pInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bcomplete);
                    if (pInputData != null)
                    {
                        weight = WeightFromInput(pInputData, DataMinerHelper, ThisNodePtr);
                        if (weight != null)
                            weight.IsDialogEditable = false;
                    }
                }
            }
            else
            {
                if (parameters.WeightVariable != null)
                {
                    weight = (Weight)parameters.WeightVariable.CreateCopy();
                }
            }
            return weight;
        }

        /// <summary>
        /// Shows the Weights dialog until it is accepted with a valid weight or cancelled. A weight
        /// is valid when a non-empty name resolves to an index above 0 in input 1, or when the name
        /// is empty and the weight is off. An invalid weight shows an error and reopens the dialog
        /// with the same object, so the user's edits remain.
        /// </summary>
        public virtual void event_CaseWeightButton(Object sender, ViewModelEventArgs e)
        {
            ViewModelMainBase parameters = e.Parameters as ViewModelMainBase;
            Window window = FindParent<Window>((FrameworkElement)sender);
            Weight weight = WeightForNode(sender,e);
            bool bOkResult = false;


            while (!bOkResult)
            {
                AlreRen.DataMinerNodes.View.Weights wv = new AlreRen.DataMinerNodes.View.Weights();
                if (weight == null)
                {
                    weight = new AlreRen.DataMinerNodes.ViewModel.Weight();
                }
                weight.WireCommands(this);
                wv.DataContext = weight;
                wv.Owner = window;
                bool? result = wv.ShowDialog(HWNDParent, this);

                if (result.HasValue && result.Value)
                {
                    try
                    {
                        if (!String.IsNullOrEmpty(weight.Variable))
                        {
                            // Throwing here routes both invalid cases to the shared error message
                            // in the catch block. In a non-interactive application,
                            // ShowErrorMessage throws E_FAIL, which ends the loop by propagating.
                            if (IndexofVariableName(weight.Variable, DataMinerHelper, ThisNodePtr) <= 0)
                                throw new Exception();
                        }
                        else if (weight.IsOn)
                            throw new Exception();
                        bOkResult = true;
                    }
                    catch (Exception)
                    {
                        ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_Weight_VariableSelectionNotCorrrect);
                    }
                }
                else
                    break;
            }
            // Only an accepted, validated weight reaches the parameters, followed by the OnSuccess
            // hook.
            if (bOkResult)
            {
                parameters.WeightVariable = weight;
                event_CaseWeightButton_OnSuccess(ref parameters);
            }
        }

        /// <summary>
        /// Hook for nodes that must react after the weight is stored; the base does nothing.
        /// </summary>
        public virtual void event_CaseWeightButton_OnSuccess(ref ViewModelMainBase parameters)
        {
        }


        /// <summary>
        /// this is where we create the default set of parameters from the registry.
        /// for all nodes base on this calls initialize for nodes default parameters from registry. 
        /// Will be called right after the Node has been added to the datamining workspace.
        /// Upon upgrade from version 8
        /// as well as upon upgrade from version 9.0(b84)
        /// and upon upgrade from version (6.1)
        /// 
        /// IsNewNode       - New node either added or inserted on input. not loaded from ws or html. 
        ///                   (IsNewNode == false)  &lt;=&gt; loaded from ws
        ///                   (IsNewNode == true)   &lt;=&gt; added new node, which include upgrading from an older version.
        /// </summary>
        /// <param name="IsNewNode"> (bool) whether it is a new node or not </param>
        /// <param name="pDataMiner"> DataMiner Work Sheet</param>
        /// <param name="pThisNode"> DataMinerNode representing the node this model resides in</param>
        public virtual void OnCreate(bool IsNewNode, IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            // Existing parameters of a loaded node are kept; only new nodes, or nodes with no
            // parameters, get defaults. Any exception during initialization is swallowed, leaving
            // _Parameters as it was.
            try
            {
                if (IsNewNode || _Parameters == null)
                    _Parameters = InitializeDefaultParameters(pDataMiner, pThisNode);
            }
            catch
            {
            }
            finally
            {
                // Clears the context that DefaultParametersXML set during initialization.
                m_DataMinerObject = null;
            }
        }


        public virtual void PostLoad(IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {

        }


        /// <summary>
        /// Validates names by resolving them against pInput. A COMException (unknown or repeated
        /// name) gives false and is shown when bShowError is true. A null or empty list is valid,
        /// and other exception types propagate.
        /// </summary>
        protected bool CheckVariables(ref InputSpreadsheet pInput, string[] variables, bool bShowError)
        {
            if (variables != null && variables.Length > 0)
            {
                try
                {
                    VariableNamesToVariableIndexes(variables, pInput);
                }
                catch (COMException vexcepc)
                {
                    if (bShowError)
                        ShowErrorMessage(vexcepc.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A selection string is valid when it parses against pInput, or when it is null or empty.
        /// </summary>
        protected bool CheckVariables1(ref InputSpreadsheet pInput, string svariables)
        {
            if (VariablesStringToArrayHandleExceptionAndReturnNull(svariables, pInput) == null && !String.IsNullOrEmpty(svariables))
                return false;
            return true;
        }

        /// <summary>
        /// Accepts any specifications, so the specification branches of CheckNodeConnection succeed
        /// here.
        /// </summary>
        protected bool CheckSpecifications(ref InputSpreadsheet pInput, Specifications specs, bool bDeleteVariables)
        {
            return true;
        }

        /// <summary>
        /// Checks the weight variable against pInput. If a non-blank weight name is not found,
        /// delete mode clears and disables the weight; otherwise the method returns false. The
        /// error is shown only outside delete mode. Specifications are then checked for data-mining
        /// or basic-statistics parameters.
        /// </summary>
        protected virtual bool CheckNodeConnection(ViewModelMainBase oparams, ref InputSpreadsheet pInput, bool bDeleteVariables)
        {
            if (oparams != null)
            {
                if ((oparams.WeightVariable != null) && (oparams.WeightVariable.Variable != null) && (oparams.WeightVariable.Variable.Trim().Length > 0) &&
                            !CheckVariables(ref pInput, new string[] { oparams.WeightVariable.Variable }, !bDeleteVariables))
                {
                    if (bDeleteVariables)
                    {
                        oparams.WeightVariable.Variable = null;
                        oparams.WeightVariable.Enabled = false;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (oparams is DataMiningViewModelMainBase)
                {
                    if (((DataMiningViewModelMainBase)(oparams)).QuickSpecifications != null)
                    {
                        Specifications specs = ((DataMiningViewModelMainBase)(oparams)).QuickSpecifications;
                        if (!CheckSpecifications(ref pInput, specs, bDeleteVariables))
                            return false;
                    }
                }
                else if (oparams is BasicStatisticsViewModelMainBase)
                {
                    {
                        if ((oparams as BasicStatisticsViewModelMainBase).BasicStatsSpecifications != null)
                        {
                            if (!CheckSpecifications(ref pInput, ((BasicStatisticsViewModelMainBase)(oparams)).BasicStatsSpecifications, bDeleteVariables))
                                return false;
                        }
                    }    
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true without a node, for PMML container nodes and when no input is connected. It
        /// returns false when the input structure cannot be read, with errors swallowed; otherwise
        /// the result of CheckNodeConnection.
        /// </summary>
        public virtual bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
        {
            bool bcomplete = false;
            if (ThisNodePtr != null && !(ThisNodePtr.IDMNode is PMMLContainer))
            {
                global::STATISTICA.InputSpreadsheet pInput = null;
                try
                {
                    if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                    {
                        pInput = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
                    }
                    else
                    {
                        return true;
                    }
                }
                catch 
                {
                }
                if (pInput == null)
                    return false;
                return CheckNodeConnection(parameter, ref pInput, bDeleteSpecsBasedOnData);
            }
            return true;
        }


        public virtual void Edit(int hwndParent, IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // The context, including the parent window handle, exists only for this call; the
            // finally block clears it even after the early return below.
            m_DataMinerObject = new DataMinerworkspaceParameters();
            {
                m_DataMinerObject.HWNDParent = hwndParent;
                m_DataMinerObject.DataMinerHelper = DataMiner;
                m_DataMinerObject.NodePtr = pThisNode;
            }
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                // Nodes that accept no inputs skip the input check.
                if (GetMaxNumberOfInputs(DataMiner, pThisNode) > 0)
                {
                    bool bcomplete = false;
                    if (CheckForInputDescriptorOnEdit)
                    {
                        global::STATISTICA.InputSpreadsheet pInput = null;
                        try
                        {
                            pInput = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1 /* Actual dataset index, is correct on edit*/, out bcomplete);
                        }
                        catch
                        {
                        }
                        // Without a readable input spreadsheet, the error is shown and the method
                        // returns with both change flags false and the dialog never opened.
                        if (pInput == null)
                        {
                            ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_FAILED_TO_GET_INPUT_DATA);
                            return;
                        }
                    }
                }

                Edit(out bChangesMade, out bOutputDatasetChanged);

                // While unit testing, the accepted parameters are saved as XML into a new report
                // stored in XMLReport for the test harness to inspect.
                if (IsUnitTesting)
                {
                    if (ParametersObject != null && ParametersObject is ViewModelMainBase)
                    {
                        string outputxml = (ParametersObject as ViewModelMainBase).SaveXML();
                        if (outputxml != null)
                        {
                            global::STATISTICA.Report rep = ThisNodePtr.Application.Reports.New(Type.Missing) as global::STATISTICA.Report;
                            rep.SelectionText = outputxml;
                            XMLReport = rep;
                            rep = null;
                        }
                    }
                }
            }
            finally
            {
                m_DataMinerObject = null;
            }
        }

        // Edit2 does not check if input descriptor structure exist.
        public virtual void Edit2(int hwndParent, IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Same context lifetime as Edit: set here, cleared in finally.
            m_DataMinerObject = new DataMinerworkspaceParameters();
            {
                m_DataMinerObject.HWNDParent = hwndParent;
                m_DataMinerObject.DataMinerHelper = DataMiner;
                m_DataMinerObject.NodePtr = pThisNode;
            }
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                Edit(out bChangesMade, out bOutputDatasetChanged);
            }
            finally
            {
                m_DataMinerObject = null;
            }
        }

        /// <summary>
        /// Returns false when the names match ignoring case, or when the long name's first
        /// non-blank character is '='. For example, "Age" with "age" gives false, "X" with "=
        /// v1+v2" gives false, and "V1" with "Income" gives true.
        /// </summary>
        private bool ConcatNameAndLongName(string name, string longname)
        {

            if (name.Equals(longname, System.StringComparison.InvariantCultureIgnoreCase))
                return false;

            //if variable long name actually starts with "=", we don't want to concatenate. 
            //Examples where variable long name starts with "="
            // Output from MultiFactor ANOVA.

            if (longname.Trim().Length > 0 && longname.Trim()[0] == '=')
                return false;


            return true;
        }

        /// <summary>
        /// For each output variable with a non-blank long name, an empty name is replaced by the
        /// long name; otherwise the long name is appended after a space when ConcatNameAndLongName
        /// allows it. For example, "V1" with "Income" becomes "V1 Income". The long name is then
        /// cleared so a repeated pass does not append it again. Variables skipped by the rule keep
        /// their long name. Only _Spreadsheet data sources are changed.
        /// </summary>
        internal virtual void ConcatenateVariableNameAndLongNameForDownstream(InputDescriptor ppOutputData)
        {
            if (ppOutputData != null)
            {
                if (ppOutputData.DataSource != null)
                {
                    global::STATISTICA._Spreadsheet pdestinationInSpreadSheet = null;
                    if (ppOutputData.DataSource is global::STATISTICA._Spreadsheet)
                    {
                        pdestinationInSpreadSheet = ppOutputData.DataSource as global::STATISTICA._Spreadsheet;
                    }

                    if (pdestinationInSpreadSheet != null)
                    {
                        for (int n = 1; n <= pdestinationInSpreadSheet.NumberOfVariables; n++)
                        {
                            string varlongname = pdestinationInSpreadSheet.get_VariableLongName(n);
                            varlongname = pdestinationInSpreadSheet.StripFormatting(varlongname);
                            if (!string.IsNullOrEmpty(varlongname) && varlongname.Trim().Length > 0)
                            {
                                string varname = pdestinationInSpreadSheet[n];
                                if (string.IsNullOrEmpty(varname))
                                {
                                    varname = varlongname;
                                }
                                else
                                {
                                    if (!ConcatNameAndLongName(varname, varlongname))
                                        continue;
                                    // A name that is only blanks gets no separator, so " " with
                                    // "Income" becomes " Income".
                                    if (varname.Trim().Length > 0)
                                        varname += " ";
                                    varname += varlongname;

                                }
                                pdestinationInSpreadSheet[n] = varname;
                                pdestinationInSpreadSheet.set_VariableLongName(n, null);
                            }
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// The node-specific execution step. Execute calls it inside a context with commands wired;
        /// the base version yields no output.
        /// </summary>
        public virtual void ExecuteModelBase(
                                         IDMNodeHelper DataMiner,
                                         DataMinerNode pThisNode,
                                         object inputDescriptorArray,
                                         StaDocCollection pResultsDocs,
                                         out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
        }


        /// <summary>
        /// Sets the context, wires the parameter commands to this model and runs ExecuteModelBase.
        /// </summary>
        public virtual void Execute(
                                         IDMNodeHelper DataMiner,
                                         DataMinerNode pThisNode,
                                         object inputDescriptorArray,
                                         StaDocCollection pResultsDocs,
                                         out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            m_DataMinerObject = new DataMinerworkspaceParameters();
            {
                m_DataMinerObject.DataMinerHelper = DataMiner;
                m_DataMinerObject.NodePtr = pThisNode;
            }
            try
            {
                var paramObj = ParametersObject;
                if (paramObj != null && paramObj is ViewModelMainBase)
                {
                    (paramObj as ViewModelMainBase).WireCommands(this);
                }
                bool executionFailed = false;
                try
                {
                    ExecuteModelBase(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData);
                }
                catch (Exception e)
                {                   
                    // Failures are written with full details to the application's debug log,
                    // reached through late binding. They are then rethrown with the messages of
                    // the whole inner chain: a COMException keeps its error code, and other
                    // exceptions are wrapped with the original as inner exception.
                    executionFailed = true;
                    dynamic application = pThisNode.Application;
                    dynamic datamining = application.DebugLog;
                    if (datamining != null)
                    {
                        datamining.LogEntry(0, 0, 1, e.ToString());
                    }

                    COMException ce = e as COMException;
                    if (ce != null)
                    {
                        throw new COMException(GetExceptionMessages(e), ce.ErrorCode);
                    }
                    throw new Exception(GetExceptionMessages(e), e);
                }
                finally
                {
                    // Runs for success and failure whenever output exists. Name concatenation
                    // happens with logging suspended on the output spreadsheet.
                    if (ppOutputData != null)
                    {
                        SuspendLogging suspendLogging = new SuspendLogging(ppOutputData.DataSource as global::STATISTICA.Spreadsheet, "Creating result spreadsheet");
                        if (ApplyVariableNameConcatenationToDownstreamDocument)
                        {
                            ConcatenateVariableNameAndLongNameForDownstream(ppOutputData);
                        }
                        suspendLogging.ResumeLogging();

                        // Only after a failure is the partial output routed by the node itself;
                        // errors from routing are ignored so the original exception still
                        // propagates.
                        if (executionFailed)
                        {
                            try
                            {
                                pThisNode.RouteOutput(ppOutputData);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            // This method will do logging of exceptions, failed or not.This is because when nodes request from the DM that it will again automatically call execute, 
            // but in a state where it would not trigger the error. Therefore without this laoging of errors happening with the "state" at the request stage, we would see 
            // nothing in our "GUI and command line DebugLog"s
            // 
            // This method will call route output, in cases where the execution threw an !Exception!, if no exception happend we don't want to call RoutOutput our self,
            // but simply return the ppOutputData to the frameworks' return value. - This method other there also make sure that the logging of the node happens in all cases.
            finally
            {
                m_DataMinerObject = null;
            }
        }

        /// <summary>
        /// Joins the message of each exception in the inner chain, each followed by a newline. For
        /// example, "A" with inner "B" gives "A", newline, "B", newline; null gives an empty
        /// string.
        /// </summary>
        public static string GetExceptionMessages(System.Exception e)
        {
            string str = string.Empty;
            while (e != null)
            {
                str += e.Message + System.Environment.NewLine;
                e = e.InnerException;
            }
            return str;
        }

        /// <summary>
        /// Picks the error text for a missing continuous dependent. If only categorical dependents
        /// are present, the "incorrect" message is used; if neither kind is present, the "none"
        /// message. A null descriptor, or one with continuous dependents, gets the generic
        /// no-dependent message.
        /// </summary>
        public static string ContinuousDependentVariableExceptionMessage(InputDescriptor pInputData)
        {
            if (pInputData != null && string.IsNullOrEmpty(pInputData.ContinuousDependentVariablesString))
            {
                if (!string.IsNullOrEmpty(pInputData.CategoricalDependentVariablesString))
                {
                    return AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INCORRECT_CONTINUOUS_DEPENDENT_VARIABLE_SELECTED;
                }
                else
                {
                    return AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_NONE_CONTINUOUS_DEPENDENT_VARIABLE_SELECTED;
                }
            }
            else
            {
                return AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_NODEPVAR_SELECTED;
            }
        }

        /// <summary>
        /// Mirror of the continuous case: categorical dependents missing but continuous present
        /// gives the "incorrect" message, neither present gives "none", and otherwise the generic
        /// message.
        /// </summary>
        public static string CategoricalDependentVariableExceptionMessage(InputDescriptor pInputData)
        {
            if (pInputData != null && string.IsNullOrEmpty(pInputData.CategoricalDependentVariablesString))
            {
                if (!string.IsNullOrEmpty(pInputData.ContinuousDependentVariablesString))
                {
                    return AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INCORRECT_CATEGORICAL_DEPENDENT_VARIABLE_SELECTED;
                }
                else
                {
                    return AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_NONE_CATEGORICAL_DEPENDENT_VARIABLE_SELECTED;
                }
            }
            else
            {
                return AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_NODEPVAR_SELECTED;
            }
        }

        /// <summary>
        /// Default of one input. Returning 0 makes RequiresInput false and lets Edit skip its input
        /// check.
        /// </summary>
        public virtual int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        // Do nothing for now
        public virtual void Init(object v)
        {

        }

        /// <summary>
        /// Base nodes accept every new connection.
        /// </summary>
        public virtual DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            return DMNodeCanConnectResult.scDMYes;
        }

        //------------------CanReplaceConnection-----------------
        // handle the replacement of an already set input or output 
        // for now we will always allow it to be replaced
        public virtual DMNodeCanConnectResult CanReplaceConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeReplaceConnectionType Type, DataMinerNode pOld, DataMinerNode pNew)
        {
            return DMNodeCanConnectResult.scDMYes;
        }
        /// <summary>
        /// Unique values come from the node's own executed descriptor. Before execution,
        /// E_DM_MUST_EXECUTE is thrown so the host knows to run the node first.
        /// </summary>
        public virtual int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            //retrieve uniqvalues from input
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
                throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);

            return DataMiner.HelpGetUniqueValues(pThisNode.InputDescriptor.DataSource, options, variables, maxNbValues, maxVal,
                                          out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);

        }
        public virtual InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            bool bcomplete;
            bool pAssignRawValue = false;
            // A context is created only when none exists, and flagged for removal afterwards, so a
            // context owned by a running entry point stays in place.
            if (m_DataMinerObject == null)
            {
                m_DataMinerObject = new DataMinerworkspaceParameters();
                {
                    m_DataMinerObject.DataMinerHelper = DataMiner;
                    m_DataMinerObject.NodePtr = pThisNode;
                }
                pAssignRawValue = true;
            }
            try
            {
                pbIsComplete = false;
                InputDescriptor oo = pThisNode.InputDescriptor as InputDescriptor;
                // After execution, the node's own descriptor is returned as complete and any
                // cached pre-execution structure is dropped.
                if (oo != null && oo.DataSource != null)
                {
                    m_cachedOutputDatasetStructure = null;
                    pbIsComplete = true;
                    return oo;
                }
                else
                {
                    if (m_cachedOutputDatasetStructure == null)
                    {
                        // Before execution, the structure is built once from input 1 through
                        // GenerateOutputDatasetStructure and cached; pbIsComplete stays false on
                        // this path.
                        InputDescriptor inDescriptor = DataMiner.GetInputDatasetStructure(pThisNode, 1 , out bcomplete );
                        if (inDescriptor != null && inDescriptor.DataSource != null )
                            m_cachedOutputDatasetStructure = GenerateOutputDatasetStructure(DataMiner, pThisNode, inDescriptor, bcomplete);
                        if (m_cachedOutputDatasetStructure != null)
                            return m_cachedOutputDatasetStructure;
                    }
                    else
                    {
                        return m_cachedOutputDatasetStructure;
                    }
                }
            }
            catch
            {  
                //ignore
            }
            finally
            {
                if (pAssignRawValue)
                    m_DataMinerObject = null;
            }
            // Reached when no structure could be produced, including every exception and the base
            // GenerateOutputDatasetStructure returning null, so base nodes report "must execute"
            // until they run.
            throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);
        }

        public virtual _Spreadsheet SpreadsheetForExecuteFunction(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, int iIndexOfInputDescriptorToUse, out InputDescriptor pInputData, bool bCreateCopy = false, bool bCopyFormatting = true)
        {
            pInputData = null;
            // iIndexOfInputDescriptorToUse is one-based; 0 or less returns null with pInputData
            // null.
            if (iIndexOfInputDescriptorToUse <= 0 )
                return null;

            // Any array type passes this check, since every array's base type is System.Array, and
            // so does a single descriptor; anything else throws E_FAIL.
            if ((inputDescriptorArray == null) ||
                !(inputDescriptorArray.GetType().BaseType == typeof(System.Array) || inputDescriptorArray is InputDescriptor))
            {
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY, ComExceptionCodes.E_FAIL); 
            }
            // A single descriptor serves index 1. For an array, the element at lower bound + index
            // - 1 is used, so index 2 picks element 2 of a one-based array or element 1 of a
            // zero-based one.
            if (inputDescriptorArray is InputDescriptor && iIndexOfInputDescriptorToUse < 2)
                pInputData = inputDescriptorArray as InputDescriptor;
            else
                pInputData = (InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0) + iIndexOfInputDescriptorToUse - 1);

            // A database-backed source, or bCreateCopy, yields a copy of all variables through
            // get_SubsetEx2. Otherwise the input's own spreadsheet is returned, so changes to it
            // affect the input.
            if (pInputData.DataSource.IsDatabase | bCreateCopy)
            {
                return (_Spreadsheet)pInputData.DataSource.get_SubsetEx2("*", false, bCopyFormatting, "", "", "", "", true);
            }
            else
                return pInputData.DataSource as _Spreadsheet;
        }

        /// <summary>
        /// Parameters, SaveXML's callers and the unit-test XML export all read through this virtual
        /// property, so an override redirects them together.
        /// </summary>
        public virtual object ParametersObject
        {
            get
            {
                return _Parameters;
            }
        }

        /// <summary>
        /// Returns an empty string when no parameters exist.
        /// </summary>
        public virtual string SaveXML()
        {
            if (_Parameters != null)
                return _Parameters.SaveXML();
            return "";
        }

        public virtual void HandleVersioning()
        {
            // For default parameters, higher version viewmodel can always handle older version.
            // Throw exception if resource file contains a higher viewmodel version. 
            if (_Parameters != null && (_Parameters.Version > ViewModelMainBase.CurrentVersion))
            {
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.Resource.ID_ERROR_VERSION, ComExceptionCodes.E_FAIL);
            }
        }

        public virtual void LoadXML(string xml)
        {
            // XML is loaded only into existing parameters, using NewParameters' runtime type. The
            // version check runs afterwards in every case, so a too-new version is reported after
            // loading.
            if (_Parameters != null && !String.IsNullOrEmpty(xml))
            {
                _Parameters.LoadXML(xml, this.NewParameters.GetType());
            }
            HandleVersioning();
        }

        /// <summary>
        /// Drops the context and the cached structure, so the next GetOutputDatasetStructure call
        /// rebuilds it from the input.
        /// </summary>
        public virtual void ClearCachedDataset(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            m_DataMinerObject = null;
            m_cachedOutputDatasetStructure = null;
        }

        public virtual void Preload(IDMNodeHelper dataMiner, DataMinerNode thisNode)
        {
        }

        //Wrappers used by Scripting GUI Unit Test
        public string GetMacroCodeForTesting(object dm, object thisnode)
        {
            // Casts the arguments for script callers; arguments of the wrong type become null, and
            // no macro can then be built for the node.
            return GetMacroCode(dm as IDMNodeHelper, thisnode as DataMinerNode);
        }

        public virtual string GetMacroCode(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            string code = null;
            // Context and command wiring mirror Execute, so CreateMacro sees the same node state
            // as an execution.
            m_DataMinerObject = new DataMinerworkspaceParameters();
            {
                m_DataMinerObject.DataMinerHelper = DataMiner;
                m_DataMinerObject.NodePtr = pThisNode;
            }
            try
            {
                var paramObj = ParametersObject;
                if (paramObj != null && paramObj is ViewModelMainBase)
                {
                    (paramObj as ViewModelMainBase).WireCommands(this);
                }
                code = GetMacroCode(ParametersObject);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                m_DataMinerObject = null;
            }
            return code;
        }

        protected virtual string GetMacroCode(Object param)
        {
            // Builds a complete macro: reference header lines for five type libraries, the
            // language line, Option Base 1, a Sub Main that finds this node by its current name in
            // the active data miner, the parameters' CreateMacro body and End Sub. It returns null
            // when param is not a view model or no node is in context.
            if ((param != null) && (param is ViewModelMainBase) && (ThisNodePtr != null))
            {
                string GUID1 = "6ADCF93B-6ED5-452F-937B-F61144F91DB3";
                string GUID2 = "C9E29025-3D45-11D4-9FF4-00C04FA0D540";
                string GUID3 = "140CB7E3-2327-4186-AEA5-BB353F338D13";
                string GUID4 = "BE35B7EB-0D00-44D8-B3A5-0727DF5AD7C1";
                string GUID5 = "C9E29001-3D45-11D4-9FF4-00C04FA0D540";
                string wwbframework = "'#Reference {" + GUID1 + "}#1.0#0##sta_net_DMViewModel#sta_net_DMViewModel" + "\r\n" +
                                            "'#Reference {" + GUID2 + "}#1.0#0##STATISTICA DataMiner Type Library#STATISTICADataMiner" + "\r\n" +
                                            "'#Reference {" + GUID3 + "}#1.0#0##AlreRen STATISTICA Spreadsheet Library#StaSpreadsheetLib" + "\r\n" +
                                            "'#Reference {" + GUID4 + "}#1.0#0##AlreRen STATISTICA Dictionary Library#DICTIONARYLib" + "\r\n" +
                                            "'#Reference {" + GUID5 + "}#1.0#0##STATISTICA Graphics Type Library#SolteNor";

                string map = "\r\n\r\n'#Language \"WWB-COM\"" + "\r\n\r\nOption Base 1\r\n\r\nSub Main" + "\r\n\r\n\tDim oDM As DataMiner\r\n\tSet oDM = ActiveDataMiner" + "\r\n\r\n" +
                             "\tDim oNode As DataMinerNode" + string.Format("\r\n\tSet oNode = oDM.FindNodes(\"{0}\").Item(1)\r\n", ThisNodePtr.Name);

                string rightsidemacro = (param as ViewModelMainBase).CreateMacro();
                // Every newline gets a tab after it, and every "& _" continuation gets a newline
                // and tab. For example, "a\nb" becomes "a\n\tb", and "x & _ y" becomes "x & _\n\t
                // y".
                rightsidemacro = rightsidemacro.Replace("\n", "\n\t");
                rightsidemacro = rightsidemacro.Replace("& _", "& _\n\t");
                string postamble = "\r\n\r\nEnd Sub";
                return wwbframework + map + rightsidemacro + postamble;
            }
            else
                return null;
        }

        public virtual void event_CreateMacroButtonClick(Object sender, ViewModelEventArgs e)
        {
            // Builds the macro for the dialog's current parameters. Outside unit testing, the new
            // macro window is made visible; while testing, the macro is stored in Macro instead.
            if (e != null
               && e != null
               && e.Parameters != null
               && e.Parameters is ViewModelMainBase
               && ThisNodePtr != null)
            {
                string code = GetMacroCode(e.Parameters);
                if (code != null)
                {
                    Macro macro = ThisNodePtr.Application.Macros.New(Type.Missing) as Macro;
                    macro.Code = code;
                    if (IsUnitTesting)
                    {
                        Macro = macro;
                    }
                    else
                    {
                        macro.Visible = true;
                    }
                    macro = null;
                }
            }
        }


        /// <summary>
        /// Base nodes cannot predict their output before running, so GetOutputDatasetStructure
        /// throws "must execute" for them until execution.
        /// </summary>
        public virtual InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, global::STATISTICA.InputDescriptor input, bool inputIsComplete)
        {
            //For nodes that do not have GenerateOutputDatasetStructure
            return null; 
        }

        /// <summary>
        /// Chooses whether TableWriteVarList writes variable names or index numbers.
        /// </summary>
        internal enum VariableListTextFlag
        {
            Numeric
            , Text
        }

        /// <summary>
        /// Writes one-based indexes as a space-separated list in which runs of consecutive
        /// ascending indexes collapse to "first-last". Text mode writes stripped names at the run
        /// ends; a null table forces numbers. Indexes of 0 or less are skipped. For example,
        /// {1,2,3,5} gives "1-3 5", or "A-C E" with names. Unsorted input is not reordered: {3,2}
        /// gives "3 2". A null array gives null and an empty one "".
        /// </summary>
        internal string TableWriteVarList(VariableListTextFlag wFlag, int[] Var, InputSpreadsheet pTable)
        {
            if (Var == null)
                return null;
            if (pTable == null)
                wFlag = VariableListTextFlag.Numeric;

            int i;
            string s;

            string macrovars = "";
            for (i = 0; i < Var.Length; i++)
            {
                if (Var[i] > 0)
                {
                    if (wFlag == VariableListTextFlag.Text)
                    {
                        s = pTable[Var[i]];
                        s = pTable.StripFormatting(s);
                    }
                    else
                        s = Var[i].ToString();
                    macrovars += s;
                    bool seqfound = false;
                    // Advances i to the end of the run of consecutive indexes; a run of length one
                    // leaves seqfound false and writes no dash.
                    while (i < Var.Length - 1 && Var[i + 1] == Var[i] + 1)
                    {
                        i++;
                        seqfound = true;
                    }
                    if (seqfound)
                    {
                        macrovars += "-";
                        if (wFlag == VariableListTextFlag.Text)
                        {
                            s = pTable[Var[i]];
                            s = pTable.StripFormatting(s);
                        }
                        else
                        {
                            s = Var[i].ToString();
                        }
                        macrovars += s;
                    }
                    if (i < Var.Length - 1)
                        macrovars += " ";
                }
            }
            return macrovars;
        }

        /// <summary>
        /// Parses a macro variable list into integers through SupportFunctions, without any
        /// spreadsheet; null when parsing fails.
        /// </summary>
        protected int[] MacroVariableStringToVariableArray(string Vars)
        {
            object sMacroVars = Vars;
            object varArray = null;
            if (SupportFunctions.MacroVariableListToArrays(ref sMacroVars, ref varArray) &&
                varArray != null)
                return SupportFunctions.ConvertToArray<int>(varArray);
            else
                return null;
        }

        protected string[] MacroVariableStringToVariableNameArray(string sVars, InputSpreadsheet pTable)
        {
            // Resolves a selection string to names against pTable, or input 1 when pTable is null;
            // null without helper.
            return VariablesStringToArray(sVars, pTable);
        }

        public string[] MacroStringToVariableNameArray(string sVars, IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // A null or blank string gives null before any input lookup.
            if (sVars == null || sVars.Trim() == "")
                return null;
            bool bcomplete;
            InputSpreadsheet inSpr = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bcomplete);
            return MacroVariableStringToVariableNameArray(sVars, inSpr);
        }

        public string[] MacroStringToVariableNameArray(string sText)
        {
            return VariablesStringToArray(sText);
        }

        /// <summary>
        /// Without a spreadsheet (none given, and input 1 unavailable or failing), all three texts
        /// are the raw string. Otherwise the long text is the raw string, the short text is the
        /// helper's compact form, and the default text equals the long text in both branches of the
        /// comparison. Valid becomes false when a non-empty string fails to parse.
        /// </summary>
        protected TextDisplay VariableStringToTableDisplay(string vars, InputSpreadsheet pSpr = null)
        {
            if (pSpr == null)
            {
                try
                {
                    pSpr = this.GetInputSpreadsheet(1);
                }
                catch (Exception)
                {
                }
            }
            if (pSpr == null)
            {
                return new TextDisplay(vars, vars, vars);
            }
            string macrovars = "";
            DataMinerHelper.CompactVariableSelectionString(vars, pSpr, out macrovars);
            TextDisplay tx = new TextDisplay();
            tx.LongText = vars;
            tx.ShortText = macrovars;
            tx.DefaultText = (tx.LongText != tx.ShortText) ? tx.LongText : tx.ShortText;
            if (!CheckVariables1(ref pSpr, vars))
                tx.Valid = false;

            return tx;
        }

        protected TextDisplay VariableListToTableDisplay(String[] vars, InputSpreadsheet pTable)
        {
            // A null array gives null; otherwise the names are joined into one string and
            // compacted like typed text.
            if (vars == null)
                return null;
           
            string svars = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.VariablesArrayToString(vars);
            return VariableStringToTableDisplay(svars, pTable);
        }

        /// <summary>
        /// Long text holds names; if writing names throws, numbers are used and Valid is set to
        /// false. Short and default text are the compact numeric list. For example, {1,2,3} gives
        /// "1-3" as default text. A null or empty array gives null.
        /// </summary>
        protected TextDisplay VariableListToTableDisplay(int[] Var, InputSpreadsheet pTable)
        {
            if (Var == null || Var.Length == 0)
                return null;
            TextDisplay tx = new TextDisplay();
            try
            {
                tx.LongText = TableWriteVarList(VariableListTextFlag.Text, Var, pTable);
            }
            catch (Exception)
            {
                tx.LongText = TableWriteVarList(VariableListTextFlag.Numeric, Var, pTable);
                tx.Valid = false;
            }
            tx.ShortText = TableWriteVarList(VariableListTextFlag.Numeric, Var, pTable);
            tx.DefaultText = tx.ShortText;
            return tx;
        }

        /// <summary>
        /// Returns null when the array is null or empty, longer than the variable count, or holds
        /// any index outside 1..NumberOfVariables. With flag 1 each stripped name is wrapped in
        /// double quotes, so a variable named Age becomes "\"Age\"".
        /// </summary>
        public string[] VariableIndexesToVariableNames(int[] Var, InputSpreadsheet pTable, int flag = 0)
        {
            string[] vars = null;

            if (Var == null || Var.Length == 0)
                return vars;
            int lenvars = Var.Length;
            if (Var.Length > pTable.NumberOfVariables)
                return null;
            for (int i = 0; i < lenvars; i++)
            {
                int v = Var[i];
                if (v < 1 || v > pTable.NumberOfVariables)
                    return vars;
            }

            //Create an array of variablenames, where each variable name is Wrapped in " if VarNameMode = 1
            //This is for compatibility with functions acting on macro variablelists (instead of array of variable names)
            vars = new string[lenvars];
            string txt;
            for (int i = 0; i < lenvars; i++)
            {
                txt = pTable[Var[i]];
                if (flag == 1)
                    vars[i] = "\"" + pTable.StripFormatting(txt) + "\"";
                else
                    vars[i] = pTable.StripFormatting(txt);
            }
            return vars;
        }

        /// <summary>
        /// Returns the stripped name of one-based index Var of the node's input 1; no range check
        /// is made here.
        /// </summary>
        protected string VariableIndextoString(int Var, IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            bool bcomplete;
            InputSpreadsheet pInSpr = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bcomplete);
            string macrovars = pInSpr[Var];
            macrovars = pInSpr.StripFormatting(macrovars);
            return macrovars;
        }

        /// <summary>
        /// A null or empty list gives null, or every index 1..n when bNullIsAll is set. Each entry
        /// is resolved first as an exact, case-sensitive stripped name (a name occurring twice in
        /// the sheet maps to its first column), then as an in-range number. The literal "casename"
        /// is accepted and left as 0. Anything else throws COMException naming the entry. With
        /// variables A, B, C, {"C","2"} gives {3,2}.
        /// </summary>
        public int[] VariableNamesToVariableIndexes(string[] Var, InputSpreadsheet pTable, bool bNullIsAll = false)
        {
            if (Var == null || Var.Length == 0)
            {
                int[] tmpArray = null;
                if (bNullIsAll)
                {
                    tmpArray = new int[pTable.NumberOfVariables];
                    for (int i = 1; i <= pTable.NumberOfVariables; i++)
                    {
                        tmpArray[i - 1] = i;
                    }
                }
                return tmpArray;
            }

            int[] vars = new int[Var.Length];
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            for (int i = 1; i <= pTable.NumberOfVariables; i++)
            {
                string varname = pTable.StripFormatting(pTable[i]);
                if(!dictionary.ContainsKey(varname))
                    dictionary.Add(varname,i);                
            }
            for (int jj = 0; jj < Var.Length; jj++)
            {
                if (dictionary.TryGetValue(Var[jj], out vars[jj]) == false)
                {
                   if(Int32.TryParse(Var[jj], out vars[jj]) == true){
                       if ((vars[jj] < 1) || (vars[jj] > pTable.NumberOfVariables))
                       {
                           throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_VARIABLE_NOTFOUND + "\n" + Var[jj], ComExceptionCodes.E_FAIL);                         
                       }
                   }
                   else if(string.Compare(Var[jj],"casename") != 0){                        
                        throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_VARIABLE_NOTFOUND + "\n" + Var[jj], ComExceptionCodes.E_FAIL);                        
                   }
                }
            }
            dictionary.Clear();
            List<int> vvsame = null;
            Dictionary<int, int> dictionary2 = new Dictionary<int, int>();
            int vindex = 0;
            // Two entries resolving to the same index are rejected. For example, {"A","1"} both
            // give 1, so the same-name error lists A. The list of names grows until it reaches 450
            // characters; after that, the "more" marker is appended for each further duplicate.
            for (int jj = 0; jj < vars.Length; jj++)
            {
                if (dictionary2.TryGetValue(vars[jj], out vindex) == false)
                {
                    dictionary2.Add(vars[jj], jj);
                }
                else
                {
                    if (vvsame == null)
                        vvsame = new List<int>();
                    if (vvsame.Contains(vars[jj]) == false)
                        vvsame.Add(vars[jj]);
                }
            }
            dictionary2.Clear();
            if (vvsame != null)
            {
                string vstr = "";
                foreach (int v in vvsame)
                {
                    if (vstr.Length < 450)
                        vstr += (vstr.Length > 0) ? (", " + pTable.StripFormatting(pTable[v])) : pTable.StripFormatting(pTable[v]);
                    else
                        vstr += " " + Support.ErrorMessages.VARIABLES_STRING_MORE;
                }
                throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_SAMEVARIABLENAME + "\n" + vstr, ComExceptionCodes.E_FAIL);
            }
            return vars;
        }

        /// <summary>
        /// Resolves the node's input 1 and compacts the names into numeric macro form.
        /// </summary>
        protected string VariableNamesToMacroString(string[] Var, IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            bool bcomplete;
            InputSpreadsheet pInSpr = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bcomplete);
            return VariableNamesToMacroString(Var, pInSpr);
        }

        /// <summary>
        /// VariableNamesToMacroString just as TableWriteVarList reuses the same string.
        /// </summary>
        /// <param name="Var"> Variablenames </param>
        /// <param name="pSpr"> Spreadsheet</param>
        /// <returns> sVariable (string) all selected variables delimited with a space </returns>
        protected string VariableNamesToMacroString(string[] Var, InputSpreadsheet pSpr)
        {
            // Returns null for a null or empty array or a missing spreadsheet. Otherwise the
            // result is numeric: names of variables 1, 2, 3 give "1-3". Unknown or repeated names
            // throw COMException.
            if (Var == null || Var.Length == 0 || pSpr == null)
                return null;
            int[] vVar = VariableNamesToVariableIndexes(Var, pSpr);
            return TableWriteVarList(VariableListTextFlag.Numeric, vVar, pSpr);
        }

        /// <summary>
        /// Like VariableNamesToMacroString, but against input dataset DatasetActualIndex. The
        /// structure is fetched before the empty-list check.
        /// </summary>
        protected string VariableNamesToMacroStringEx(string[] Var, IDMNodeHelper DataMiner, DataMinerNode pThisNode, int DatasetActualIndex)
        {
            bool bcomplete;
            InputSpreadsheet pInSpr = DataMiner.GetInputDatasetStructure2(pThisNode, DatasetActualIndex, out bcomplete);
            if (Var == null || Var.Length == 0)
                return null;
            int[] vVar = VariableNamesToVariableIndexes(Var, pInSpr);
            return TableWriteVarList(VariableListTextFlag.Numeric, vVar, pInSpr);
        }

        /// <summary>
        /// Returns the first index whose stripped name equals Var exactly or equals Var trimmed, so
        /// " Age " finds Age. The comparison is culture-sensitive and case-sensitive, and the
        /// result is -1 when nothing matches.
        /// </summary>
        public int IndexofVariableName(string Var, IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            bool bcomplete;
            InputSpreadsheet pInSpr = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bcomplete);
            for (int i = 1; i <= pInSpr.NumberOfVariables; i++)
            {
                string sCompareThese = pInSpr.StripFormatting(pInSpr[i]);
                if (string.Compare(sCompareThese, Var) == 0)
                    return i;
                if (string.Compare(sCompareThese, Var.Trim()) == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Exact stripped-name match in pTable, without trimming; -1 when not found.
        /// </summary>
        protected int GetIndexofVariableName(string Var, InputSpreadsheet pTable)
        {
            for (int i = 1; i <= pTable.NumberOfVariables; i++)
            {
                string sCompareThese = pTable.StripFormatting(pTable[i]);
                if (string.Compare(sCompareThese, Var) == 0)
                    return i;
            }
            return -1;
        }

        protected int GetIndexofMacroVariableName(string Var, IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // Exact match against the node's input 1, without trimming; -1 when not found.
            bool bcomplete;
            InputSpreadsheet pInSpr = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bcomplete);
            for (int i = 1; i <= pInSpr.NumberOfVariables; i++)
            {
                string sCompareThese = pInSpr.StripFormatting(pInSpr[i]);
                if (string.Compare(sCompareThese, Var) == 0)
                    return i;
            }
            return -1;
        }

        // Convert a .net array of variablename to an array of integers of variableindexes to
        // index a STATISTICA variables collection, of so-called invalid, if a variable could not be found. (-1 element)
        public int[] VariableNamesToVariableIndexes(string[] Variables, Spreadsheet pVirtualSpreadsheet)
        {
            int[] vars = null;
            try
            {
                // With false, names that are not found give index values of 0 or less instead of
                // throwing; any other exception yields null.
                vars = VariableNamesToVariableIndexes(Variables, pVirtualSpreadsheet, false);
            }
            catch (Exception)
            {
            }
            return vars;
        }

        // Convert a .net array of variablename to an array of integers of variableindexes to
        // index a STATISTICA variables collection.
        protected int[] VariableNamesToVariableIndexesReturnNULLIfInvalid(string[] Variables, Spreadsheet pVirtualSpreadsheet)
        {
            int[] vars = null;
            try
            {
                // With true, the first unknown name throws and is caught here, so a single bad
                // name makes the whole result null.
                vars = VariableNamesToVariableIndexes(Variables, pVirtualSpreadsheet, true);
            }
            catch (Exception)
            {
                vars = null;
            }
            return vars;
        }

        /// <summary>
        /// Resolves each name through the spreadsheet's VariableNumber; a null or empty list gives
        /// null. Duplicates are not checked here, unlike the InputSpreadsheet overload.
        /// </summary>
        public int[] VariableNamesToVariableIndexes(string[] Variables, Spreadsheet pVirtualSpreadsheet, bool bAllowExceptions)
        {
            int[] vars = null;
            if (Variables != null)
            {
                int len = Variables.Length;
                if (len > 0)
                {
                    vars = new int[len];
                    for (int i = 0; i < len; i++)
                    {
                        vars[i] = pVirtualSpreadsheet.VariableNumber(Variables[i]);
                        if (vars[i] <= 0 && bAllowExceptions)
                            throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_VARIABLE_NOTFOUND);
                    }
                }
            }
            return vars;
        }

        // Convert an array of variable indexes to a .net array of variable names
        // of a STATISTICA spreadsheet.
        protected string[] VariableNamesVariantArrayToVariableNames(object variables, Spreadsheet pVirtualSpreadsheet)
        {
            // A null or empty index list gives null; the indexes are not range-checked before
            // lookup.
            int[] vars = SupportFunctions.ConvertToArray<int>(variables);
            string[] ovariables = null;
            if (vars != null)
            {
                int len = vars.Length;
                if (len > 0)
                {
                    ovariables = new string[len];
                    for (int i = 0; i < len; i++)
                    {
                        ovariables[i] = pVirtualSpreadsheet.StripFormatting(pVirtualSpreadsheet[vars[i]]);
                    }
                }
            }
            return ovariables;
        }

        protected string VariablesNamesToMacroString(string[] Variables, Spreadsheet spreadsheet)
        {
            // Forwards to the InputSpreadsheet overload, which resolves names strictly and throws
            // on unknown or repeated names.
            return VariablesNamesToMacroString(Variables, spreadsheet as InputSpreadsheet);
        }

        protected string VariablesNamesToMacroString(string[] Variables, InputSpreadsheet spreadsheet)
        {
            // Numeric compact form, e.g. variables 4, 5, 6 give "4-6".
            int[] vvars = VariableNamesToVariableIndexes(Variables, spreadsheet);
            return TableWriteVarList(VariableListTextFlag.Numeric, vvars, spreadsheet);
        }


        //Helper functions - ComExceptions
        public static void ThrowEFAIL(string message)
        {
            // Throws a COMException with E_FAIL and the given message.
            ThrowComException(message, ComExceptionCodes.E_FAIL);
        }

        public static void ThrowComException(string message, int comexception)
        {
            throw new COMException(message, comexception);
        }

        internal static void ShowErrorMessage(string message)
        {
            // Interactive sessions get an OK message box; non-interactive ones get the message as
            // an E_FAIL COMException instead of a dialog.
            if (SupportFunctions.GetApplication().Interactive)
            {
                ShowErrorMessage(message, MessageBoxButton.OK);
            }
            else
            {
                ThrowEFAIL(message);
            }
        }

        internal static MessageBoxResult ShowErrorMessage(string message, MessageBoxButton buttons)
        {
            // Shows the box with the resource title whatever the Interactive setting, unlike the
            // single-argument overload.
            return MessageBox.Show(message, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MESSAGEBOX_TITLE, buttons);
        }

        internal static MessageBoxResult ShowErrorMessage(string message, MessageBoxImage image, MessageBoxButton buttons)
        {
            // Same as the two-argument overload, with an icon.
            return MessageBox.Show(message, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MESSAGEBOX_TITLE, buttons, image);
        }

        internal static void ShowWarningMessage(string message)
        {
            //Warning messsage seems to actually not be used anywhere except for SimpleEltarget where it actually is shown as an error message.
            //Assume thus that same effect is wanted as ShowErrorMessage
            if (SupportFunctions.GetApplication().Interactive)
            {
                ShowErrorMessage(message);
            }
            else
            {
                ThrowEFAIL(message);
            }
        }

        internal static void ShowErrorMessage(System.Windows.Window owner, string message)
        {
            // Owner-parented variant; it throws E_FAIL when the application is not interactive.
            if (SupportFunctions.GetApplication().Interactive)
            {
                ShowErrorMessage(owner, message, MessageBoxButton.OK);
            }
            else
            {
                ThrowEFAIL(message);
            }
        }

        internal static MessageBoxResult ShowErrorMessage(System.Windows.Window owner, string message, MessageBoxButton buttons)
        {
            // Shows the box over owner whatever the Interactive setting.
            return MessageBox.Show(owner, message, AlreRen.DataMinerNodes.Model.Support.Resource.ID_MESSAGEBOX_TITLE, buttons);
        }

        internal static object VariableCodesToArray(IDMNodeHelper helper,
                                                    DataMinerNode thisNode,
                                                    int input_dataset_index,
                                                    int lVariable,
                                                    string bstrCodes)
        {
            // Discards any error text the helper reports.
            object sError = "";
            return VariableCodesToArray(helper, thisNode, input_dataset_index, lVariable, bstrCodes, ref sError);
        }

        internal static object VariableCodesToArray(IDMNodeHelper helper,
                                                    DataMinerNode thisNode,
                                                    int input_dataset_index,
                                                    int lVariable,
                                                    string bstrCodes,
                                                    ref object sError)
        {
            // Passes the codes string and a fixed limit of 100000 to the host helper, and returns
            // its result unchanged.
            return helper.VariableCodesToArray(thisNode, input_dataset_index, lVariable, 100000, bstrCodes, ref sError);
        }

        bool IModel.ValidateVariableList(int datasetIndex, string varList)
        {
            bool bcomplete;
            // Throws InvalidOperationException when dataset datasetIndex has no structure.
            // Otherwise the list is valid when it parses or is empty.
            InputSpreadsheet vInputSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, datasetIndex, out bcomplete);
            if (vInputSpr == null)
                throw new System.InvalidOperationException();
            return CheckVariables1(ref vInputSpr, varList);
        }

        object IModel.GetInformation(ModelInformationType infotype, Object arguments)
        {
            // Forwards to the protected virtual method, so node overrides also answer interface
            // callers.
            return GetInformation(infotype, arguments);
        }

        void IModel.MessageBox(string message)
        {
            // Always shows a message box, even in non-interactive sessions, since it uses the
            // two-argument overload.
            ShowErrorMessage(message, MessageBoxButton.OK);
        }

        string[] IModel.GetUniqueVariableCode(string VariableName)
        {
            if (DataMinerHelper == null && ThisNodePtr == null)
                return null;
            // Looks up the name by exact match without trimming (-1 if absent) and asks the helper
            // for all codes ("*") of that variable in dataset 1. It returns null without input,
            // and throws COMException if the structure is missing.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                bool bcomplete = false;
                if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete) == null)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }
                int i = GetIndexofMacroVariableName(VariableName, DataMinerHelper, ThisNodePtr);
                return SupportFunctions.ConvertToArray<string>(VariableCodesToArray(DataMinerHelper, ThisNodePtr, 1, i, "*"));
            }
            return null;
        }

        public int[] MacrostringtoIntArray(string VariableName)
        {
            // Public counterpart of MacroVariableStringToVariableArray: same parse, null on
            // failure.
            object macVar = VariableName;
            object o = null;
            if (SupportFunctions.MacroVariableListToArrays(ref macVar, ref o) && o != null)
                return SupportFunctions.ConvertToArray<int>(o);
            return null;
        }

        string[] IModel.FirstVariableCaselist()
        {
            bool bcomplete;

            // Returns null without helper. Otherwise it lists the stripped case name of every case
            // of input 1, with blank names replaced by the case number; for example, names "", "B"
            // give {"1", "B"}.
            if (DataMinerHelper == null)
                return null;

            InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
            string[] casenamelist = new string[pInSpr.NumberOfCases];

            for(int i=1; i<=pInSpr.NumberOfCases; i++)
            {
                casenamelist[i-1] = pInSpr.StripFormatting(pInSpr.get_CaseName(i));
                if(casenamelist[i-1].Length <= 0)
                    casenamelist[i-1] = i.ToString();
            }
            return casenamelist;
        }

        string IModel.FirstVariableCase()
        {
            bool bcomplete;
            string firstcase = "1";
            // Returns the raw case name of case 1, not stripped, or "1" when it is empty or no
            // helper exists.
            if (DataMinerHelper == null)
                return firstcase;
            InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
            firstcase = pInSpr.get_CaseName(1);
            if(firstcase.Length <= 0)
                firstcase = "1";

            return firstcase;
        }

        /// <summary>
        /// Base nodes have no misclassification costs; the override defines the format.
        /// </summary>
        public virtual string NormalizeMisclassificationCostStr(String variable, String codeStr, String userDefinedMisclassificationCost, bool switchRowCol)
        {
            return null;
        }

        // general event handling of IModel: a node without the button does nothing; nodes that have it override
        public virtual void event_SelectVariables(Object sender, ViewModelEventArgs e) { }
        public virtual void event_DependentCodesSelection(Object sender, ViewModelEventArgs e) { }
        public virtual void event_PredictorCodesSelection(Object sender, ViewModelEventArgs e) { }
        public virtual void event_GetMisclassificationCost(Object sender, ViewModelEventArgs e) { }
        public virtual void event_GetPriorProbabilities(Object sender, ViewModelEventArgs e) { }
        public virtual void event_GetTestSample(Object sender, ViewModelEventArgs e) { }
        public virtual void EditParameters(Object val, ViewModelEventArgs args) { }

        //Method used to handle false OK click on weight dialog
        public virtual void Event_WeightOk(Object sender, ViewModelEventArgs e)
        {
            // Setting DialogResult to true is what lets event_CaseWeightButton see an accepted
            // dialog and validate the weight.
            Window window = FindParent<Window>((FrameworkElement)sender);

            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }

        public virtual void Event_WeightCancel(Object sender, ViewModelEventArgs e)
        {
            // Closing without DialogResult makes ShowDialog return false, which ends the weight
            // loop in event_CaseWeightButton without storing anything.
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.Close();
            }
        }

        public virtual void Event_WeightVariableSelection(Object sender, ViewModelEventArgs e)
        {
            // Opens the host's single-variable dialog parented to the weight window. On a choice
            // above 0, the weight's Variable becomes the stripped name, or null when the index is
            // out of range. Cancelling leaves the weight unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                AlreRen.DataMinerNodes.ViewModel.Weight wv = e.Parameters as AlreRen.DataMinerNodes.ViewModel.Weight;
                bool bcomplete = false;
                InputSpreadsheet pInSpr = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bcomplete);
                if (pInSpr == null)
                {
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }
                System.IntPtr handle = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                int lVar = 0;
                if (DataMinerHelper.SelectOneVariableDialog(ThisNodePtr, 1, (int)handle, ref lVar) && lVar > 0)
                {
                    string[] cv = VariableIndexesToVariableNames(new int[] { lVar }, pInSpr, 0);
                    if (cv != null && cv.Length > 0)
                        wv.Variable = cv[0];
                    else
                        wv.Variable = null;
                }
            }
        }

        // Wrappers used by Scripting
        public string NodeName
        {
            // Reads and writes the workspace node's name only inside an entry point; otherwise the
            // getter gives null and the setter does nothing.
            get
            {
                if (ThisNodePtr != null)
                    return ThisNodePtr.Name;
                return null;
            }
            set
            {
                if (ThisNodePtr != null)
                    ThisNodePtr.Name = value;
            }
        }

        public string Description
        {
            // The node's long description, or null outside an entry point.
            get
            {
                if (ThisNodePtr != null)
                    return ThisNodePtr.LongDescription;
                return null;
            }
        }

        /// <summary>
        /// Forwards to the parameters, which must be set.
        /// </summary>
        public virtual string[] getVariablesList() { return Parameters.getVariablesList(); }

        public virtual ViewModelMainBase Parameters {
            get {
                // Typed view of ParametersObject; null when it is not a ViewModelMainBase. The
                // setter writes _Parameters directly, whatever ParametersObject returns in an
                // override.
                if (ParametersObject != null)
                    return ParametersObject as ViewModelMainBase;
                return null;
            }
            set
            {
                _Parameters = value;
            }
        }

        private DataMiningViewModelMainBase DataMininingParameters
        {
            get
            {
                // Null unless the parameters are data-mining parameters.
                if (!(Parameters is DataMiningViewModelMainBase))
                    return null;
                return Parameters as DataMiningViewModelMainBase;
            }
        }

        private BasicStatisticsViewModelMainBase BasicStatisticsParameters
        {
            get
            {
                // Null unless the parameters are basic-statistics parameters.
                if (!(Parameters is BasicStatisticsViewModelMainBase))
                    return null;
                return Parameters as BasicStatisticsViewModelMainBase;
            }
        }

        public virtual Specifications Specifications
        {
            get
            {
                // Data-mining parameters take precedence, using their QuickSpecifications;
                // basic-statistics parameters give BasicStatsSpecifications; any other kind gives
                // null.
                if (DataMininingParameters != null)
                    return DataMininingParameters.QuickSpecifications;
                else if (BasicStatisticsParameters != null)
                    return BasicStatisticsParameters.BasicStatsSpecifications;
                return null;
            }
        }

        public virtual Weight Weight
        {
            get
            {
                // The parameters' weight object, whether or not weighting is on; Parameters must
                // be set.
                return Parameters.WeightVariable;
            }
        }

        public virtual string WeightVariableName
        {
            get
            {
                // Null when there is no weight or weighting is off; only then is the stored
                // variable name hidden.
                if (Weight == null || !Parameters.IsWeightOn)
                    return null;
                return Weight.Variable;
            }
        }

        public virtual MeasurementType FirstVariableMeasureType
        {
            // The measurement-type accessors and variable lists below forward to Specifications
            // and need it to be non-null.
            get { return Specifications.getFirstVariableMeasureType(); }
        }
        public virtual MeasurementType SecondVariableMeasureType
        {
            get { return Specifications.getSecondVariableMeasureType(); }
        }
        public virtual MeasurementType ThirdVariableMeasureType
        {
            get { return Specifications.getThirdVariableMeasureType(); }
        }
        public virtual MeasurementType FourthVariableMeasureType
        {
            get { return Specifications.getFourthVariableMeasureType(); }
        }

        /// <summary>
        /// Continuous variable names as classified by measurement type in the specifications.
        /// </summary>
        public virtual string[] getContVarNamesUsingMeasureTypes()
        {
            return Specifications.getContVarNamesUsingMeasureTypes();
        }

        /// <summary>
        /// Categorical variable names as classified by measurement type.
        /// </summary>
        public virtual string[] getCatVarNamesUsingMeasureTypes()
        {
            return Specifications.getCatVarNamesUsingMeasureTypes();
        }

        public virtual string[] FirstVariableList
        {
            get
            {
                return Specifications.FirstVariableList;
            }
        }

        public virtual string[] SecondVariableList
        {
            get
            {
                return Specifications.SecondVariableList;
            }
        }

        public virtual string[] ThirdVariableList
        {
            get
            {
                return Specifications.ThirdVariableList;
            }
        }

        public virtual string[] FourthVariableList
        {
            get
            {
                return Specifications.FourthVariableList;
            }
        }

        public bool IsByGroupForNodeOn(object sender, ViewModelEventArgs e)
        {
            // Returns the workspace node's by-group flag, or false outside an entry point.
            if (ThisNodePtr == null)
                return false;

            return ThisNodePtr.ByGroupEnabled;
        }

        public bool event_ByGroupButton(Object val, ViewModelEventArgs viewModelEventArgs)
        {
            // Opens the node's by-group editor and returns its result; false outside an entry
            // point.
            bool ok = false;
            if (ThisNodePtr != null)
            {
                DataMinerworkspaceParameters prevObject = m_DataMinerObject;//-This is against fundamental MVVM architecture, and is only made so that unit test works
                ok = ThisNodePtr.EditByGroup();
                m_DataMinerObject = prevObject;
            }
            return ok;
        }

        public bool NodeSupportByGroup( Object val, ViewModelEventArgs viewModelEventArgs )
        {
            // Reports the workspace node's own by-group support flag, not this class's
            // SupportsByGroup method.
            if (ThisNodePtr == null)
                return false;
            return ThisNodePtr.SupportsByGroup;
        }

        /// <summary>
        /// If InputVariables is null or empty it might be interpreted as we want to select All variables - then we return * 
        /// </summary>
        /// <param name="InputVariables"></param>
        /// <returns></returns>
        public  string CorrectDefaultSelectAll_Null_To_Asterisk(string InputVariables)
        {
            // For example, null and "" both give "*", while "A B" is returned unchanged.
            if (String.IsNullOrEmpty(InputVariables))
            {
                return "*";
            }
            return InputVariables;
        }
 
    }
}
