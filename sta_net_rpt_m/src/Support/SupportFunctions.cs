/*
 * Declares native entry points in two unmanaged libraries, plus array and variable-name helpers
 * used around such calls. The native functions take most of their data as ref object parameters.
 * The default marshaler passes these as pointers to COM VARIANTs, so values the callee stores in
 * them can be read back after the call. ArrayToObjectArray and ConvertToArray convert between
 * typed arrays and the boxed arrays such parameters carry. The name helpers map variable names to
 * 1-based indexes of an InputSpreadsheet by comparing names after StripFormatting.
 * ComExceptionCodes supplies the HRESULT values used when a helper throws COMException.
 */
using System;
using System.Linq;
using STATISTICA;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model.Support
{
    /// <summary>
    /// ComVisible(false) keeps these static helpers out of any COM type library exported from the
    /// assembly.
    /// </summary>
    [ComVisible(false)]
    public static class SupportFunctions
    {

        /// <summary>
        /// The DLL is located through the normal DLL search order on the first call. A missing DLL
        /// throws DllNotFoundException, and a missing export throws EntryPointNotFoundException. No
        /// CallingConvention is given, so the platform default applies.
        /// </summary>
        [DllImport("stl_tvcs.dll")]
        public static extern int SelectSingleCode(ref object pvInputSpreadsheet, int hwndParent, int var, ref object pvOutCodeValue);

        /// <summary>
        /// Both object arguments are passed by reference, so the callee may replace either VARIANT.
        /// The caller sees the new value in its own variable after the call.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int TransformationFunction(ref object v, ref object transformstring, int flag);

        /// <summary>
        /// DllImport keeps PreserveSig at true, so the int result comes back as returned and is
        /// never turned into an exception here.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int RecodeForDataMinerNode(int flag,
                                                        ref object inputTable,
                                                        ref object variableIndex,
                                                        ref object inoutrecodeConditionINIformat,
                                                        ref object outerrorMessage);
        /// <summary>
        /// All three arguments are VARIANT pointers, so conditionsParsed can receive a value filled
        /// in by the native side.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int MultSubsetDataMinerNode(ref object inputTable,
                                                         ref object conditions,
                                                         ref object conditionsParsed);

        /// <summary>
        /// Each ref bool is marshaled as a pointer to a 4-byte Win32 BOOL. Any non-zero value
        /// written back reads as true.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int SortDataMinerNode(int flag,
                                                   ref object inputTable,
                                                   ref object inoutvariableIndexes,
                                                   ref object inoutDirection,
                                                   ref object inoutSortBy,
                                                   ref bool bCreateNewSpreadsheet,
                                                   ref bool bCopyformatting,
                                                   ref object outerrorMessage);

        /// <summary>
        /// The ref int arguments are pointers to 32-bit integers, so values the callee writes into
        /// them come back to the caller.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int RankVariablesForDataMinerNode(int flag,
                                                               ref object inputTable,
                                                               ref object inoutvariableIndexes,
                                                               ref int inoutonelargest,
                                                               ref int inoutties,
                                                               ref int inouttype,
                                                               ref bool bSelectionCondition,
                                                               ref object strincludeexp,
                                                               ref object strexcludeexp,
                                                               ref object strincludelist,
                                                               ref object strexcludelist,
                                                               ref bool bweight,
                                                               ref int inputweightvar,
                                                               ref object outerrorMessage);

        /// <summary>
        /// The ref double arguments are passed as pointers to 8-byte doubles. The two int arguments
        /// before them are passed by value.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int FilterSparseDataForDataMinerNode(int flag,
                                                                  int displayflag,
                                                                  ref object inputTable,
                                                                  ref object lpinputInputVariablesDuplicateCase,
                                                                  ref double pdMDInVar,
                                                                  ref double pdMDInCases,
                                                                  ref bool pbSelectionConditions,
                                                                  ref object pvBSTRIncludeExpression,
                                                                  ref object pvBSTRExcludeExpression,
                                                                  ref object pvBSTRIncludeList,
                                                                  ref object pvBSTRExcludeList,
                                                                  ref object lpinoutOutputVariables,
                                                                  ref bool pbCreateNewSpreadsheet,
                                                                  ref bool pbCopyFormatting,
                                                                  ref object lpouterrorMessage);

        /// <summary>
        /// This uses the same argument pattern as FilterSparseDataForDataMinerNode: two by-value
        /// ints, then VARIANT, BOOL and object pointers, ending with an object for the message.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int FilterCasesForDataMinerNode(int flag,
                                                             int displayflag,
                                                             ref object inputTable,
                                                             ref object lpinputInputVariablesDuplicateCase,
                                                             ref bool pbUseCasenames,
                                                             ref bool pbIsDataSorted,
                                                             ref bool pbSelectionConditions,
                                                             ref object pvBSTRIncludeExpression,
                                                             ref object pvBSTRExcludeExpression,
                                                             ref object pvBSTRIncludeList,
                                                             ref object pvBSTRExcludeList,
                                                             ref object lpinoutOutputVariables,
                                                             ref bool pbCreateNewSpreadsheet,
                                                             ref bool pbCreateDuplicateCaseSpreadsheet,
                                                             ref bool pbPreserverOrder,
                                                             ref bool pbCopyFormatting,
                                                             ref object lpouterrorMessage);

        /// <summary>
        /// Every argument after the two leading ints is by reference, so any of them can hold a
        /// result after the call.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int ProcessMissingDataDataMinerNodes(int flag,
                                                                  int displayflag,
                                                                  ref object inputTable,
                                                                  ref object lpinputInputVariables,
                                                                  ref bool pbNonNumericAsMD,
                                                                  ref bool pbWhiteSpaceAsMD,
                                                                  ref bool pbUseCaseWeights,
                                                                  ref object lpRecodeAction,
                                                                  ref object lpMDValues,
                                                                  ref object lpRecodeValues,
                                                                  ref object lpFrequency,
                                                                  ref object lpMDCount,
                                                                  ref bool pbSelectionConditions,
                                                                  ref object pvBSTRIncludeExpression,
                                                                  ref object pvBSTRExcludeExpression,
                                                                  ref object pvBSTRIncludeList,
                                                                  ref object pvBSTRExcludeList,
                                                                  ref object lpinoutOutputVariables,
                                                                  ref bool pbCreateNewSpreadsheet,
                                                                  ref bool pbRemoveFlaggedVariables,
                                                                  ref bool pbCopyFormatting,
                                                                  ref bool bmdcount,
                                                                  ref object lpouterrorMessage);


        /// <summary>
        /// A single ref double sits among the VARIANT and BOOL pointers; its value is visible to
        /// the callee and can be written back.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int ProcessInvariantVariablesDataMinerNodes(int flag,
                                                                         int displayflag,
                                                                         ref object inputTable,
                                                                         ref object lpinputInputVariablesDuplicateCase,
                                                                         ref double pdRelativeStdDev,
                                                                         ref bool pbUseCaseWeights,
                                                                         ref bool pbSelectionConditions,
                                                                         ref object pvBSTRIncludeExpression,
                                                                         ref object pvBSTRExcludeExpression,
                                                                         ref object pvBSTRIncludeList,
                                                                         ref object pvBSTRExcludeList,
                                                                         ref object lpinoutOutputVariables,
                                                                         ref bool pbCreateNewSpreadsheet,
                                                                         ref bool pbCopyFormatting,
                                                                         ref object lpouterrorMessage);

        /// <summary>
        /// The ref int and ref bool arguments can be read back after the call, and the remaining
        /// inputs travel as VARIANT pointers.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int RecodeOutliersDataMinerNodes(int flag,
                                                              int displayflag,
                                                              ref object inputTable,
                                                              ref object lpinputInputVariablesDuplicateCase,
                                                              ref int piKIterations,
                                                              ref bool pbRepeatUntillAllRecoded,
                                                              ref bool pbUseCaseWeights,
                                                              ref object lpMeasurementType,
                                                              ref object lpOutlierTestType,
                                                              ref object lpdParamter,
                                                              ref object lpOutlierRecodeType,
                                                              ref object lpValue,
                                                              ref object lpOutlierMarkType,
                                                              ref bool pbSelectionConditions,
                                                              ref object pvBSTRIncludeExpression,
                                                              ref object pvBSTRExcludeExpression,
                                                              ref object pvBSTRIncludeList,
                                                              ref object pvBSTRExcludeList,
                                                              ref object lpinoutOutputVariables,
                                                              ref bool pbCreateNewSpreadsheet,
                                                              ref bool pbCopyFormatting,
                                                              ref object lpouterrorMessage);


        /// <summary>
        /// K and the exemplar count are passed as int pointers, and the variable lists are passed
        /// as VARIANT pointers.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int KNNMDImputationDataMinerNodes(int flag,
                                                              int displayflag,
                                                              ref object inputTable,
                                                              ref object lpCatTarget,
                                                              ref object lpContTarget,
                                                              ref object lpCatInput,
                                                              ref object lpContInput,
                                                              ref int piK,
                                                              ref int piNumberOfExeplars,
                                                              ref bool pbUseCaseWeights,
                                                              ref bool pbSelectionConditions,
                                                              ref object pvBSTRIncludeExpression,
                                                              ref object pvBSTRExcludeExpression,
                                                              ref object pvBSTRIncludeList,
                                                              ref object pvBSTRExcludeList,
                                                              ref object lpouterrorMessage);

        /// <summary>
        /// The bool return is marshaled as a 4-byte BOOL, so a zero result reads as false.
        /// </summary>
        [DllImport("stl_tvcs.dll")]
        public static extern bool MacroVariableListToArrays(ref object bstrMacroVariableNumberString, ref object outpVL);


        /// <summary>
        /// selectall and flag are passed by value, so changes on the native side are not seen by
        /// the caller. The five object arguments are by reference.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int CaseSelectionFunction(ref object v,
                                                       ref object includeexpression,
                                                       ref object includecased,
                                                       ref object excludeexpression,
                                                       ref object excludecases,
                                                       bool selectall,
                                                       int flag);

        /// <summary>
        /// set all values in array to value
        /// </summary>
        /// <remarks>
        /// Needed for methods like this:
        ///     String.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Populate<string>("PathCollection");
        /// </remarks>
        public static void Populate<T>(this T[] arr, T value)
        {
            // Overwrites every slot in place. For a reference type, each slot then refers to the
            // same object. An empty array is left unchanged, and a null array throws
            // NullReferenceException.
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = value;
            }
        }

        /// <summary>
        /// arr2 must be at least as long as arr1. Each element must be a boxed int, because
        /// unboxing a boxed short or double throws InvalidCastException.
        /// </summary>
        public static void Copy(System.Array arr1, int[] arr2)
        {
            for (int i = 0; i < arr1.Length; i++)
            {
                arr2[i] = (int) arr1.GetValue(i);
            }
        }

        // NOTE: Surprisingly hard to create strongly typed arrays, so the number of steps looks
        //       strange.
        public static T[] ConvertToArray<T>(object array)
        {
            // There are three cases. Null input gives null. Any Array is copied element by element
            // with an unboxing cast, so an object[] holding boxed ints 1 and 2 with T=int gives
            // int[]{1,2}. A lone value of type T becomes a one-element array. Anything else also
            // returns null.
            T[] result = null;
            if (array != null)
            {
                if (array is System.Array)
                {
                    Array inputArray = (Array) array;
                    result = new T[inputArray.Length];
                    int i = 0;
                    // foreach visits every element of the array in storage order, which matches
                    // Length, so i never runs past the end of result.
                    foreach (var value in inputArray)
                    {
                        result[i++] = (T) value;
                    }
                
                }
                else if (array is T)
                {
                    result = new T[] { (T) array };
                }
            }
            return result;
        }

        /// <summary>
        /// Boxes each element into a new object[], the shape a ref object VARIANT argument can
        /// carry. It is returned as object so it can be assigned to such a parameter directly. Null
        /// input gives null.
        /// </summary>
        public static object ArrayToObjectArray<T>(T[] array)
        {
            if (array == null) return null;
            object[] result = new object[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                result[i] = array[i];
            }
            return result;
        }

        /// <summary>
        /// Creates a new one-dimensional array with the old element type and copies as many leading
        /// elements as fit. For example, a length of 5 with newSize 3 keeps the first 3, and 3 to 5
        /// keeps 3 and leaves 2 default slots. Null input gives null. A negative newSize makes
        /// CreateInstance throw.
        /// </summary>
        public static System.Array ResizeArray(System.Array oldArray, int newSize)
        {
            System.Array result = null;
            if (oldArray != null)
            {
                int oldSize = oldArray.Length;

                System.Type elementType = oldArray.GetType().GetElementType();
                result = System.Array.CreateInstance(elementType, newSize);

                int preserveLength = System.Math.Min(oldSize, newSize);
                if (preserveLength > 0)
                {
                    System.Array.Copy(oldArray, result, preserveLength);
                }
            }
            return result;
        }

        /// <summary>
        /// Only when 0 &lt; N &lt; source.Length does it return a new array with the first N items,
        /// so length 5 and N 3 gives three items. In every other case, including N equal to the
        /// length, N zero and a null source, it returns source itself, not a copy.
        /// </summary>
        public static T[] TruncateList<T>(T[] source, int N)
        {
            T[] result = new T[N];
            if (source != null && N > 0 && N < source.Length)
            {
                Array.Copy(source, result, N);
                return result;
            }
            return source;
        }

        public static int GetIndexofVariableName(string Var, global::STATISTICA.InputSpreadsheet pTable)
        {
            // Variables are numbered from 1 to NumberOfVariables. String.Compare is case-sensitive
            // and culture-aware, so names must match exactly after StripFormatting. The first
            // match wins, and -1 means no match.
            for (int i = 1; i <= pTable.NumberOfVariables; i++)
            {
                if (String.Compare(pTable.StripFormatting(pTable[i]), Var) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public static int[] VariableNamesToVariableIndexes(string [] Var, global::STATISTICA.InputSpreadsheet pTable)
        {
            int[] pdVar = null;
            // A null or empty name list returns null, not an empty array.
            if (Var == null || Var.Length == 0)
            {
                return pdVar;
            }
            pdVar = new int[Var.Length];
            // The inner loop has no break, so if several variables share a name, the last matching
            // index wins. A name with no match keeps the default 0.
            for (int i = 0; i < Var.Length; i++)
            {
                for (int j = 1; j <= pTable.NumberOfVariables; j++)
                {
                    _ = pTable[j];
                    if (String.Compare(pTable.StripFormatting(pTable[j]), Var[i]) == 0)
                    {
                        pdVar[i] = j;
                    }
                }
            }
            // check for duplicate 
            for (int i = 0; i < pdVar.Length; i++)
            {
                // Pairs where both entries are 0 are skipped, so several unknown names never
                // throw. For example, names {"A","B","A"} with A at 2 and B at 5 give {2,5,2},
                // which throws E_FAIL. Names {"X","Y"} with no matches give {0,0}, which is
                // returned.
                for (int j = i + 1; j < pdVar.Length; j++)
                {
                    if (pdVar[i] == 0 && pdVar[j] == 0) continue;
                    if (pdVar[i] == pdVar[j])
                    {
                        throw new COMException(String.Empty, ComExceptionCodes.E_FAIL);
                    }
                }
            }
            return pdVar;
        }

    }

    /// <summary>
    /// Holds HRESULT values exposed as int for the COMException constructor.
    /// </summary>
    class ComExceptionCodes
    {
        /// <summary>
        /// The hex literal does not fit in int, so unchecked converts it to the matching negative
        /// int. Each property evaluates the same constant on every call.
        /// </summary>
        internal static int E_FAIL { get { return unchecked((int)0x80004005); } }
        internal static int E_DM_MUST_EXECUTE { get { return unchecked((int)0x8004185A); } }
    }

}
