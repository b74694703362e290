/*
 * Supplies the base classes that let data-mining nodes edit their parameters in WPF dialogs, a
 * static toolbox of native imports and array converters, and a small helper for generating source
 * text. STATISTICADialogBased.Edit shows a dialog over a copy of the node's parameters and keeps
 * the edits only when the dialog returns true. STATISTICADialogBasedDerived finds the window that
 * hosts the object passed to EditParameters, keeps it in a field its event handlers share, and
 * then hands work to EditParametersEx; while that window is disabled, its closing is cancelled and
 * the active analysis is brought to the front. SupportFunctions wraps native calls that exchange
 * VARIANTs by reference, and its converters move data between those VARIANT arrays and typed
 * arrays.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;

using AlreRen.DataMinerNodes.Model;
using STATISTICADataMiner;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Exchange node parameters between 
    /// </summary>
    class DataMinerworkspaceParameters
    {
        internal int HWNDParent { get; set; }
        internal IDMNodeHelper DataMinerHelper { get; set; }
        internal DataMinerNode NodePtr { get; set; }
    }

    /// <summary>
    /// Hidden from COM. Edit drives the dialog, and derived nodes supply the rest of the model
    /// behaviour through DataPreperationModelBase.
    /// </summary>
    [ComVisible(false)]
    public abstract class STATISTICADialogBased: DataPreperationModelBase, AlreRen.DataMinerNodes.ViewModel.ISTATISTICADialogBased
    {
        public override void EditParameters(object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args)
        {
            DataMinerworkspaceParameters param =new DataMinerworkspaceParameters();
            param.HWNDParent = args.HWNDParent;
            param.DataMinerHelper = args.DataMinerHelper;
            param.NodePtr = args.NodePtr;
        }

        /// <summary>
        /// Shows the node's view model in the STATISTICA-dialog-based window; its button raises EditParameters.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both out flags start false, so closing the dialog in any way other than a true
            // result reports that nothing changed.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The dialog works on a copy of the stored parameters, so cancelling leaves Parameters
            // untouched. When nothing is stored yet, NewParameters is used directly.
            AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase thisVM = Parameters != null ? (AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase)Parameters.CreateCopy() : NewParameters;
            // The view model is given this node before the window is created, so its commands
            // exist by the time the dialog binds to it.
            thisVM.WireCommands(this);
            AlreRen.DataMinerNodes.View.STATISTICADialogBased UI = new AlreRen.DataMinerNodes.View.STATISTICADialogBased();
            UI.DataContext = thisVM;
            bool? Modal = UI.ShowDialog(HWNDParent, this);
            // ShowDialog returns a nullable bool. Both null and false count as cancel, and only an
            // explicit true commits.
            if ((Modal.HasValue) && Modal.Value)
            {
                // The edited copy is read back from the window's DataContext and replaces the
                // stored parameters. Both flags are then set, which marks the node and its output
                // dataset as changed.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase)UI.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
    }

    /// <summary>
    /// Contains base class for dialogs based in .net dialogs.
    /// </summary>   
    [ComVisible(false)]
    public abstract class STATISTICADialogBasedDerived: STATISTICADialogBased
    {
        /// <summary>
        /// Dialog window
        /// </summary>
        private System.Windows.Window m_DialogWindow;

        /// <summary>
        /// Main method to show a dialog.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="args"></param>
        public abstract void EditParametersEx(object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args);

        /// <summary>
        /// Flag is dialog window enable. When modal non ekgatom windows are active.
        /// </summary>
        protected bool WindowIsEnabled
        {
            get
            {
                // Reports false when no dialog window has been captured yet, so callers cannot
                // tell "no window" apart from "disabled window".
                return m_DialogWindow != null && m_DialogWindow.IsEnabled;
            }
            set
            {
                // Setting the value before EditParameters has captured a window does nothing.
                if (m_DialogWindow != null)
                {
                    m_DialogWindow.IsEnabled = value;
                }
            }
        } 
                
        /// <summary>
        /// EditParameters Method
        /// </summary>
        /// <param name="val">The val.</param>
        /// <param name="args">The event args.</param>
        public override void EditParameters(object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args)
        {
            // A null sender ends the call early, so EditParametersEx runs only when a hosting
            // window can be looked up.
            if (val != null)
            {
                // Walks up the visual tree from the sender to its enclosing Window. Both handlers
                // below read this shared field.
                m_DialogWindow = ModelBase.FindParent<Window>(val as DependencyObject);
                m_DialogWindow.Closing += m_DialogWindow_Closing;
                m_DialogWindow.Activated += m_DialogWindow_Activated; 
            }
            else
            {
                return;
            }

            // Derived classes show their own dialog here. The window field and its event hooks are
            // already in place by this point.
            EditParametersEx(val, args);
        }

        #region Service methods

        /// <summary>
        /// Activete main Statistica window after goal dialog closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivateWindow(object sender, EventArgs e)
        {
            // Acts only while the captured dialog is disabled. When the window is enabled,
            // activating or closing it proceeds normally.
            if (m_DialogWindow != null && !WindowIsEnabled)
            {
                // Only the Closing event supplies CancelEventArgs, so a disabled dialog cannot be
                // closed. The Activated event passes plain EventArgs, so it only triggers the
                // activation below.
                if (e is System.ComponentModel.CancelEventArgs)
                {
                    ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
                }

                // Focus is handed to the application's active analysis, when there is one, rather
                // than being left on the disabled dialog.
                if (ThisNodePtr != null)
                {
                    var app = (global::STATISTICA.Application)ThisNodePtr.Application;
                    if (app != null && app.ActiveAnalysis != null)
                    {
                        app.ActiveAnalysis.Activate();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Activated and Closing both go through ActivateWindow, which decides from the event-args
        /// type whether cancelling applies.
        /// </summary>
        private void m_DialogWindow_Activated(object sender, EventArgs e)
        {
            ActivateWindow(sender, e);
        }

        private void m_DialogWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ActivateWindow(sender, e);
        }
    }

    #region Dll References
   
    /// <summary>
    /// References to Dlls. + some util functions
    /// </summary>
    [ComVisible(false)]
    public static class SupportFunctions
    {        
        /// <summary>
        /// With default P/Invoke marshalling, object parameters travel as VARIANTs and ref object
        /// as VARIANT pointers, so the native side can replace their contents. bool is sent as a
        /// 4-byte Win32 BOOL, and int results are returned as-is.
        /// </summary>
        [DllImport("stl_scpt.dll")]
        public static extern void SetScriptArgument(Object pvInputSpreadsheet);

        [DllImport("stl_tvcs.dll")]
        public static extern int SelectSingleCode(ref object pvInputSpreadsheet, int hwndParent, int var, ref object pvOutCodeValue);

        [DllImport("stl_tab.dll")]
        public static extern int TransformationFunction(ref Object v, ref Object transformstring, int flag);

        [DllImport("stl_tab.dll")]
        public static extern int RecodeForDataMinerNode(int flag, ref Object inputTable, ref Object variableIndex, ref Object inoutrecodeConditionINIformat, ref Object outerrorMessage);

        [DllImport("stl_tab.dll")]
        public static extern int MultSubsetDataMinerNode(ref Object inputTable, ref Object conditions, ref Object conditionsParsed);

        [DllImport("stl_tab.dll")]
        public static extern int SortDataMinerNode(int flag, ref Object inputTable, ref Object inoutvariableIndexes, ref Object inoutDirection, ref Object inoutSortBy, ref bool bCreateNewSpreadsheet, ref bool bCopyformatting, ref Object outerrorMessage);

        [DllImport("stl_tab.dll")]
        public static extern int RankVariablesForDataMinerNode(int flag, ref Object inputTable, ref Object inoutvariableIndexes, ref int inoutonelargest, ref int inoutties, ref int inouttype, ref bool bSelectionCondition, ref bool bAll, ref Object strincludeexp, ref Object strexcludeexp, ref Object strincludelist, ref Object strexcludelist, ref bool bweight, ref int inputweightvar, ref Object outerrorMessage);
        
        [DllImport("stl_tab.dll")]
        public static extern int FilterSparseDataForDataMinerNode(int flag, int displayflag, ref Object inputTable, ref Object lpinputInputVariablesDuplicateCase, ref double pdMDInVar, ref double pdMDInCases, ref bool pbSelectionConditions, ref bool bAll, ref Object pvBSTRIncludeExpression, ref Object pvBSTRExcludeExpression, ref Object pvBSTRIncludeList, ref Object pvBSTRExcludeList, ref Object lpinoutOutputVariables, ref bool pbCreateNewSpreadsheet, ref bool pbCopyFormatting, ref Object lpouterrorMessage);

        [DllImport("stl_tab.dll")]
        public static extern int FilterCasesForDataMinerNode(int flag, int displayflag, ref Object inputTable, ref Object lpinputInputVariablesDuplicateCase, ref bool pbUseCasenames, ref bool pbIsDataSorted, ref bool  pbSelectionConditions, ref bool bAll, ref Object pvBSTRIncludeExpression, ref Object pvBSTRExcludeExpression, ref Object pvBSTRIncludeList, ref Object pvBSTRExcludeList, ref Object lpinoutOutputVariables, ref bool pbCreateNewSpreadsheet, ref bool pbCreateDuplicateCaseSpreadsheet, ref bool pbPreserverOrder, ref bool pbCopyFormatting, ref Object lpouterrorMessage);

        [DllImport("stl_tab.dll")]
        public static extern int ProcessMissingDataDataMinerNodes(int flag, int displayflag, ref Object inputTable, ref Object lpinputInputVariables, ref bool pbNonNumericAsMD, ref bool pbWhiteSpaceAsMD, ref bool pbUseCaseWeights, ref Object lpRecodeAction, ref Object lpMDValues, ref Object lpRecodeValues, ref Object lpFrequency, ref Object lpMDCount, ref bool pbSelectionConditions, ref bool bAll, ref Object pvBSTRIncludeExpression, ref Object pvBSTRExcludeExpression, ref Object pvBSTRIncludeList, ref Object pvBSTRExcludeList, ref Object lpinoutOutputVariables, ref bool pbCreateNewSpreadsheet, ref bool pbRemoveFlaggedVariables, ref bool pbCopyFormatting, ref bool bmdcount, ref Object lpouterrorMessage);

        [DllImport("stl_tab.dll")]
        public static extern int ProcessInvariantVariablesDataMinerNodes(int flag, int displayflag, ref Object inputTable, ref Object lpinputInputVariablesDuplicateCase, ref double pdRelativeStdDev, ref bool pbUseCaseWeights, ref bool pbSelectionConditions, ref bool bAll, ref Object pvBSTRIncludeExpression, ref Object pvBSTRExcludeExpression, ref Object pvBSTRIncludeList, ref Object pvBSTRExcludeList, ref Object lpinoutOutputVariables, ref bool pbCreateNewSpreadsheet, ref bool pbCopyFormatting, ref Object lpouterrorMessage);

        [DllImport("stl_tab.dll")]
        public static extern int RecodeOutliersDataMinerNodes(int flag, int displayflag, ref Object inputTable, ref Object lpinputInputVariablesDuplicateCase, ref int piKIterations, ref bool pbRepeatUntillAllRecoded, ref bool pbUseCaseWeights, ref Object lpMeasurementType, ref Object lpOutlierTestType, ref Object lpdParamter, ref Object lpOutlierRecodeType, ref Object lpValue, ref Object lpOutlierMarkType, ref bool pbSelectionConditions, ref bool bAll, ref Object pvBSTRIncludeExpression, ref Object pvBSTRExcludeExpression, ref Object pvBSTRIncludeList, ref Object pvBSTRExcludeList, ref Object lpinoutOutputVariables, ref bool pbCreateNewSpreadsheet, ref bool pbCopyFormatting, ref Object lpouterrorMessage);


        [DllImport("stl_tab.dll")]
        public static extern int KNNMDImputationDataMinerNodes(int flag, int displayflag, ref Object inputTable, ref Object lpCatTarget, ref Object lpContTarget, ref Object lpCatInput, ref Object lpContInput, ref int piK, ref int piNumberOfExeplars, ref bool pbUseCaseWeights, ref bool pbSelectionConditions, ref bool bAll, ref Object pvBSTRIncludeExpression, ref Object pvBSTRExcludeExpression, ref Object pvBSTRIncludeList, ref Object pvBSTRExcludeList, ref Object lpouterrorMessage);


        /// <summary>
        /// The bool return is also marshalled as a 4-byte BOOL. The converted arrays come back
        /// through the second ref parameter.
        /// </summary>
        [DllImport("stl_tvcs.dll")]
        public static extern bool MacroVariableListToArrays(ref object bstrMacroVariableNumberString, ref object outpVL);

        /// <summary>
        /// bAllowEdit has a default value, so callers may omit it. The selection state comes back
        /// through the ref parameters.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern int CaseSelectionConditions(ref object v, ref bool enabled, ref bool selectall, ref object includeexpression, ref object includecased, ref object excludeexpression, ref object excludecases, int flag, bool bAllowEdit = true);
        
        [DllImport("sta_sann.dll")]
        public static extern int UpdateReportType(ref Object reportObject, int reportType);  

        [DllImport("stl_util.dll")]
        public static extern void GetApplicationForDotNet(ref object oApp);

        /// <summary>
        /// The five ref results are written by the native call. They are the same quantities that
        /// f_vJohnson takes as inputs after the probability p.
        /// </summary>
        [DllImport("stl_func.dll")]
        public static extern void f_FitJohnsonFromMoments(double Mean, double StandardDeviation, double Skewness, double Kurtosis, ref int JohnsonType, ref double Gamma, ref double Delta, ref double Lambda, ref double Xi);

        [DllImport("stl_func.dll")]
        public static extern double f_vJohnson(double p, int JohnsonType, double Gamma, double Delta, double Lambda, double Xi);

        [DllImport("sta_rpd.dll")]
        public static extern int ModelQuality(ref object ssPredictions, ref object ssModelQuality, ref object ModelNames, ref object Header,
                                               ref object TargetName, ref object DataName, ref object DataUsage, ref int nDCats, ref bool IncludePredProbs);
        [DllImport("sta_rpd.dll")]
        public static extern int ModelQualityFromXML(ref object csModelXML, ref object ssModelQuality, ref object ModelName, ref object Header,
                                                   ref int iModelType, ref object ArrOutColNames, ref object ErrorDescription);
        [DllImport("sta_rpd.dll")]
        public static extern int ModelQualityFromPredictions(ref object ssPredictions, ref object ssModelQuality, ref object ModelNames, ref object Header,
                                                               ref object TargetName, ref object ArrPredictionColNames, ref object DataName,  ref object DataUsage,
                                                               ref int iModelType, ref object ArrOutColNames, ref object ErrorDescription);
        [DllImport("sta_rpd.dll")]
        public static extern int ModelQualityColumnNames(ref int iModelType, ref object ArrLocalizedColNames, ref object ArrColNames);

        [DllImport("sta_rpd.dll")]
        public static extern int ModelStatsFromXML(ref object csModelXML, ref object ssModelStats, ref object Header, ref object ArrOutColNames, ref object ErrorDescription);
        [DllImport("sta_rpd.dll")]
        public static extern int ModelStatsFromInputData(ref object ssInput, ref object ssModelStats, ref object ArrContVars, ref object ArrCatVars, ref object Header, ref object ArrOutColNames, ref object ErrorDescription);

        [DllImport("stl_util.dll")]
        public static extern int QuoteVarNameIfNeededSVB(ref object name);

        #endregion

        #region Data array new functions

        /// <summary>
        /// STATISTICA.Application Type.
        /// </summary>
        /// <returns>STATISTICA.Application Type object.</returns>
        public static global::STATISTICA._Application GetApplication()
        {
            // The native call fills the VARIANT. If what comes back is not an _Application, the
            // "as" cast yields null.
            object t = null;
            GetApplicationForDotNet(ref t);

            return t as global::STATISTICA._Application;
        }

        /// <summary>
        /// Need to create DataMinerNode class to have access to NodePTR
        /// </summary>
        /// <param name="dmNode">data miner node</param>
        /// <returns>NodePTR</returns>
        public static DataMinerNode GetDataMinerNode(IDMNode dmNode)
        {
            // Searches each open DataMiner document in turn and returns the first node found. Each
            // document is cast to IDMNodeHelper, so a document without that interface would make
            // the lookup call fail on null.
            foreach (var doc in GetApplication().DataMinerDocs)
            {
                var node = (doc as IDMNodeHelper).FindDataMinerNode(dmNode);
                if (node != null)
                {
                    return node;
                }
            }
            // No document knows the node.
            return null;
        }

        /// <summary>
        /// Extension method that overwrites every element with the same value. An empty array is
        /// left as it is.
        /// </summary>
        public static void Populate<T>(this T[] arr, T value)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = value;
            }
        }

        public static void Copy(System.Array arr1, int[] arr2)
        {
            // arr1 is read through GetValue(i), so it must be one-dimensional and hold boxed ints.
            // arr2 must be at least as long as arr1.
            for (int i = 0; i < arr1.Length; i++)
            {
                arr2[i] = (int)arr1.GetValue(i);
            }
        }

        /// <summary>
        /// Convert input object to specific type.
        /// </summary>
        /// <typeparam name="T">input type</typeparam>
        /// <param name="array">input object</param>
        /// <returns>converted output array</returns>
        public static T[] ConvertToArray<T>(object array)
        {
            T[] result = null;

            // Returns null for null input and for a single value that is neither an Array nor a T.
            if (array != null)
            {
                if (array is Array)
                {
                    var arr = (Array)array;
                    result = new T[arr.Length];
                    var counter = 0;
                    // foreach visits every element, including those of multidimensional arrays,
                    // and Length counts all of them. A {1,2;3,4} array therefore becomes
                    // [1,2,3,4].
                    foreach (var arrElement in arr)
                    {
                        // Unboxing must match exactly: a boxed int read as double throws
                        // InvalidCastException.
                        result[counter++] = (T)arrElement;
                    }
                }
                else if (array is T)
                {
                    // A lone scalar VARIANT is wrapped as a one-element array.
                    result = new T[1] { (T)array };
                }
            }

            return result;
        }

        /// <summary>
        /// Convert typed array to object array.
        /// </summary>
        /// <typeparam name="T">input type.</typeparam>
        /// <param name="array">input array.</param>
        /// <returns></returns>
        public static object ArrayToObjectArray<T>(T[] array)
        {
            if (array == null)
            {
                return null;
            }

            // Each element is boxed into an object[]. The result is typed object, which matches
            // the ref Object parameters of the imported functions.
            object[] result = new object[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                result[i] = array[i];
            }

            return result;
        }

        /// <summary>
        /// ReSize Array.
        /// </summary>
        /// <param name="oldArray">Old array.</param>
        /// <param name="newSize">New size array.</param>
        /// <returns>Array of new size.</returns>
        public static Array ResizeArray(Array oldArray, int newSize)
        {
            Array newArray = null;
            // Null input gives null. Otherwise a new array of the same element type is created,
            // and the leading elements are copied into it.
            if (oldArray != null)
            {
                int oldSize = oldArray.Length;
                newArray = Array.CreateInstance(oldArray.GetType().GetElementType(), newSize);
                // With 5 items and newSize 3, the first 3 are kept. Going from 3 to 5 keeps all 3
                // and leaves the last 2 at their default value.
                int preserveLength = Math.Min(oldSize, newSize);
                if (preserveLength > 0)
                {
                    Array.Copy(oldArray, newArray, preserveLength);
                }
            }
            return newArray;
        }

        /// <summary>
        /// Truncate list to specific size.
        /// </summary>
        /// <typeparam name="T">Item type.</typeparam>
        /// <param name="source">original array.</param>
        /// <param name="N">new size.</param>
        /// <returns>Truncated array.</returns>
        public static T[] TruncateList<T>(T[] source, int N)
        {
            var result = new T[N];
            // Only when N is from 1 to source.Length-1 is a shortened copy returned. For 5 items
            // and N=3 it holds the first 3, while N=5, N=9 or N=0 return source itself.
            if (source != null && N > 0 && N < source.Length)
            {
                Array.Copy(source, result, N);
                return result;
            }
            return source;
        }

        /// <summary>
        /// Arrays concatenation.
        /// </summary>
        /// <typeparam name="T">Item type</typeparam>
        /// <param name="source1">First input array.</param>
        /// <param name="source2">Second input array.</param>
        /// <returns>Concatenated array.</returns>
        public static T[] ConcatLists<T>(T[] source1, T[] source2)
        {
            // A null on either side is treated as empty, so the result is never null. Two nulls
            // give an empty array.
            List<T> list = new List<T>();
            if (source1 != null)
            {
                list.AddRange(source1);
            }

            if (source2 != null)
            {
                list.AddRange(source2);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Merge two arrays to one: the first item of the first array, then all items of the second array,
        /// then the remaining items of the first array.
        /// Example Convert ["first1", "first2", "first3"] and ["sec1", "sec2", "sec3"] 
        /// to ["first1", "sec1", "sec2", "sec3", "first2", "first3"]
        /// </summary>
        /// <typeparam name="T">Item type.</typeparam>
        /// <param name="source1">First input array.</param>
        /// <param name="source2">Second input array.</param>
        /// <returns>Merged array.</returns>
        public static T[] ConcatListsTwoWay<T>(T[] source1, T[] source2)
        {
            List<T> list = new List<T>();
            // Both arrays non-empty: the second is inserted right after element 0 of the first. If
            // only one array has items, that array is copied alone.
            if (source1 != null && source1.Length > 0 && source2 != null && source2.Length > 0)
            {
                for (int i = 0; i < source1.Length; i++)
                {
                    list.Add(source1[i]);
                    if (i == 0)
                    {
                        for (int j = 0; j < source2.Length; j++)
                            list.Add(source2[j]);
                    }
                }
            }
            else if ((source1 != null && source1.Length > 0) && (source2 == null || source2.Length <= 0))
            {
                list.AddRange(source1);
            }
            else if ((source1 == null || source1.Length <= 0) && (source2 != null && source2.Length > 0))
            {
                list.AddRange(source2);
            }

            // Two null or empty inputs give an empty array, not null.
            return list.ToArray();
        }

        /// <summary>
        /// Convert object to array of strings.
        /// </summary>
        /// <param name="array">Input object.</param>
        /// <returns></returns>
        public static string[] ConvertToStringArray(object array)
        {
            // Null input, and any non-array value other than a string, give null.
            string[] result = null;
            try
            {
                if (array != null)
                {
                    if (array is Array)
                    {
                        var arr = (Array)array;
                        result = new string[arr.Length];
                        var counter = 0;
                        foreach (var arrElement in arr)
                        {
                            // Each element goes through its own ToString, so numbers come out in
                            // the current culture's format. A null element throws here.
                            result[counter++] = arrElement.ToString();
                        }
                    }
                    else if (array is string)
                    {
                        result = new string[1] { (string)array };
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message.
                throw new Exception(e.Message);
            }
            return result;
        }

        /// <summary>
        /// Is enterprise version of Statistica.
        /// </summary>
        /// <returns></returns>
        public static bool IsEnterprise()
        {
            // Reads a string from the application's indexer with the given key. A non-empty result
            // counts as enterprise.
            return GetApplication()[2038, ""].Length > 0;
        }

        /// <summary>
        /// Create Object manager.
        /// </summary>
        /// <returns>ObjectManager.</returns>
        public static TalreRix.ObjectManager CreateObjectManager()
        {
            // Outside the enterprise check, null is returned, so callers must handle a missing
            // manager.
            if (IsEnterprise())
            {
                // The new manager is reconnected to the running application before it is returned.
                var objManager = new TalreRix.ObjectManagerClass();
                objManager.Reconnect(GetApplication());
                return objManager;
            }
            return null;
        }

        /// <summary>
        /// Correct name of file.
        /// </summary>
        /// <param name="s">File name.</param>
        /// <returns>Corrected file name.</returns>
        public static string FixupFileName(string s)
        {
            // Each character that Windows does not allow in file names, plus CR, LF and tab,
            // becomes an underscore. "a/b:c?.txt" becomes "a_b_c_.txt", and null input throws.
            s = s.Replace('/', '_');
            s = s.Replace('\\', '_');
            s = s.Replace(':', '_');
            s = s.Replace('*', '_');
            s = s.Replace('?', '_');
            s = s.Replace('<', '_');
            s = s.Replace('>', '_');
            s = s.Replace('|', '_');
            s = s.Replace('\r', '_');
            s = s.Replace('\n', '_');
            s = s.Replace('\t', '_');
            return s;
        }

        #endregion
    }

    public class CodeGenerationSupport
    {
        /// <summary>
        /// Backslashes are escaped before quotes. Otherwise the backslashes added for the quotes
        /// would be doubled again. a"b\c becomes a\"b\\c.
        /// </summary>
        public static string EscapeChars(string s)
        {
            // Escape backslashes
            s = s.Replace("\\", @"\\");
            // Escape Quotes
            s = s.Replace("\"", @"\""");
            return s;
        }

        /// <summary>
        /// Removing \r first makes a \r\n pair end up as one space, not two.
        /// </summary>
        public static string StripNewlines(string s)
        {
            // Strip out any carriage returns
            s = s.Replace("\r", "");
            // Replace new line chars with spaces.
            s = s.Replace("\n", @" ");
            return s;
        }

        /// <summary>
        /// Builds a brace list of quoted, escaped strings from the first dimension only. ["a",
        /// "b\"c"] gives {"a", "b\"c"}, and an empty array gives {}.
        /// </summary>
        public static string BuildArrayInitializerList(Array array)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("{");

            int az = array.GetLength(0);
            // Indexes are offset by the lower bound, so arrays that do not start at 0, such as
            // those returned over COM, are read correctly.
            int lb = array.GetLowerBound(0);

            for (int i = 0; i < az - 1; i++)
            {
                // All elements except the last are followed by ", ". With az=2 the loop runs only
                // for i=0, and the last element is appended without a separator below.
                builder.AppendFormat("\"{0}\", ", EscapeChars(array.GetValue(i + lb).ToString()));
            }
            if (az > 0)
            {
                builder.AppendFormat("\"{0}\"", EscapeChars(array.GetValue(az - 1 + lb).ToString()));
            }
            builder.Append("}");

            return builder.ToString();
        }


        /// <summary>
        /// Do a simple indentation of all the lines in a string.  Be careful, also indents empty
        /// lines, so it's a kind of "poor man's" indenter.
        /// </summary>
        /// <param name="s">String to be indented.</param>
        /// <param name="iLevel">Level of indentation.</param>
        /// <returns>Indented string.</returns>
        public static string Indent(string s, int iLevel)
        {
            // ReadLine splits on \r, \n or \r\n, so any line-ending style is accepted, and the
            // output always uses \r\n.
            StringReader reader = new StringReader(s);
            StringBuilder builder = new StringBuilder();

            while (true)
            {
                string line = reader.ReadLine();
                if (line == null)
                    break;
                // Each line gets iLevel tab characters. A negative iLevel makes StringBuilder
                // throw ArgumentOutOfRangeException.
                builder.Append('\t', iLevel);
                builder.Append(line);
                // The last line also ends with \r\n, so "x" at level 1 becomes a tab, then x, then
                // \r\n. An empty string gives an empty result.
                builder.Append("\r\n");
            }
            return builder.ToString();
        }
    }
}
