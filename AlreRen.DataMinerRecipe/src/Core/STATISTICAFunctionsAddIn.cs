/*
 * Static helpers that link the recipe engine to STATISTICA, partly through COM automation objects
 * and partly through native functions imported from STATISTICA DLLs. The SelectVariable methods
 * wrap native variable-selection dialogs in retry loops and turn the dialog result and the filled
 * count arrays into int codes. DefineDataMinerWorkspace builds and saves a .sdm workspace from a
 * spreadsheet and variable roles, and ExecuteDataminerWorkspace opens such a file, runs it, hands
 * back one node's document and deletes the file. The remaining helpers build, merge, resize and
 * close spreadsheets, workbooks, graphs and reports, and release COM objects through
 * CommonFunctions.ReleaseComObject once done.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Engine.DataMiner;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.View;

using DebugLog;
using DICTIONARYLib;
using STABasicStatistics;
using STATISTICA;
using STATISTICADataMiner;
using SolteNor;

#endregion

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// Hidden from COM. Every member is static, so the static fields below are the only state
    /// shared between calls.
    /// </summary>
    [ComVisible(false)]
    public class STATISTICAFunctionsAddIn
    {
        #region DLL calls

        #region stl_tab
        /// <summary>
        /// An object parameter marked UnmanagedType.Struct is marshalled as a COM VARIANT, and
        /// passing it by ref lets the native side replace the value the caller sees afterwards.
        /// </summary>
        [DllImport("stl_tab.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int TransformationFunction([MarshalAs(UnmanagedType.Struct)] ref object v, [MarshalAs(UnmanagedType.Struct)] ref object transformstring, int flag);

        #region tbas
        /// <summary>
        /// The int[] arguments are pinned and passed as pointers to their first element, so values
        /// the dialog writes into the VarList and nvars arrays are visible to the caller
        /// afterwards. The callers below read the selected count of each list from element 0 of its
        /// nvars array.
        /// </summary>
        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InternalSelectVariables1([MarshalAs(UnmanagedType.Struct)] ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1);

        [DllImport("stl_tab.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int CaseSelectionFunction(ref object v, ref object includeExpression, ref object includeCase, ref object excludeExpression, ref object excludeCase, ref bool Selextall, int flag);

        /// <summary>
        /// The three-, four- and five-list variants also take a pMeasureflag array, which the
        /// callers build with one entry per list, in list order.
        /// </summary>
        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int InternalSelectVariables3PROCEED(ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1, int MinSel2, int MaxSel2, int[] VarList2, int[] nvars2, string Text2, int MinSel3, int MaxSel3, int[] VarList3, int[] nvars3, string Text3, int[] pMeasureflag, int flag, bool listOverlap);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int InternalSelectVariables4DMR(ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1, int MinSel2, int MaxSel2, int[] VarList2, int[] nvars2, string Text2, int MinSel3, int MaxSel3, int[] VarList3, int[] nvars3, string Text3, int MinSel4, int MaxSel4, int[] VarList4, int[] nvars4, string Text4, int[] pMeasureflag, int flag, bool listOverlap);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int InternalSelectVariables5DMR([MarshalAs(UnmanagedType.Struct)] ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1, int MinSel2, int MaxSel2, int[] VarList2, int[] nvars2, string Text2, int MinSel3, int MaxSel3, int[] VarList3, int[] nvars3, string Text3, int MinSel4, int MaxSel4, int[] VarList4, int[] nvars4, string Text4, int MinSel5, int MaxSel5, int[] VarList5, int[] nvars5, string Text5, int[] pMeasureflag, int flag, bool listOverlap);

        [DllImport("stl_tab.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int StratifiedSampling(ref object v);

        [DllImport("stl_tbas.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int InternalSelectVariables1PROCEED(ref object v, string Title, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string Text1, int[] vbMask);
        #endregion

        #region stl_tvcs
        [DllImport("stl_tvcs.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int ChooseOutputFieldDialog(int flag, ref object v, ref object saResultsNames, byte[] bFlags, int[] iProhibitedVars, int nbProhibited, int[] iSelections, char[] sDlgCaption, char[] sValCaption, char[] sVarCaption, char[] sAssignedValCaption, char[] sAssignedVarCaption);
        #endregion

        #region stl_asup

        /// <summary>
        /// These two stl_asup exports are declared Cdecl, while ReportSaveTypeGlobal from the same
        /// DLL is declared StdCall; each declaration must match the native export's convention or
        /// the stack is left unbalanced.
        /// </summary>
        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]//BYVAL
        public static extern int EnterpriseMonitorDeploymentForDMR(ref object pmml, int id, int hwnd);
        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.Cdecl)]//BYVAL
        public static extern bool IsSEWSSLicenced();
        #endregion

        #region stl_util
        /// <summary>
        /// If native code keeps the function pointer made from this delegate beyond the call, the
        /// caller must keep the CSSEXTERNALCANCELPROC instance referenced itself, since the garbage
        /// collector does not see native references.
        /// </summary>
        [DllImport("stl_util.dll", CallingConvention = CallingConvention.Cdecl)]//BYVAL
        public static extern void SetExternalCancelProc(CSSEXTERNALCANCELPROC funcptrCancel);
        [ComVisible(false)]
        public delegate int CSSEXTERNALCANCELPROC();
        #endregion

        #region sta_dmr
        // The object arguments are VARIANTs.
        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern bool TableVariantToArray([MarshalAs(UnmanagedType.Struct)] ref object spreadsheet, [MarshalAs(UnmanagedType.Struct)] Object vars, int[] pVars, int[] pNVars);

        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool SelectDataSourceDlg([MarshalAs(UnmanagedType.Struct)] ref object oSpreadsheet, bool bBringToFront);

        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool IsDocumentHostExcelSpreadsheet(ref object oSpreadsheet, ref object oPathName);

        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool GetInitKeywordVariant([MarshalAs(UnmanagedType.Struct)] ref object iFlag, [MarshalAs(UnmanagedType.Struct)] ref object nodename, [MarshalAs(UnmanagedType.Struct)] ref object Key, [MarshalAs(UnmanagedType.Struct)] ref object lpDefault, [MarshalAs(UnmanagedType.Struct)] ref object lpValue);

        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool PutInitKeywordVariant([MarshalAs(UnmanagedType.Struct)] ref object iFlag, [MarshalAs(UnmanagedType.Struct)] ref object nodename, [MarshalAs(UnmanagedType.Struct)] ref object Key, [MarshalAs(UnmanagedType.Struct)] ref object lpDefault, [MarshalAs(UnmanagedType.Struct)] ref object lpValue);

        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool PARSE_TEXT_TO_SPECFORMAT([MarshalAs(UnmanagedType.Struct)] ref object strText, int iFlag);
        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool GetResourceStringFromDll([MarshalAs(UnmanagedType.Struct)] ref Object strDLL, int iID, [MarshalAs(UnmanagedType.Struct)] ref object strOutResource);

        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool GetProfileEntryIntDMR(int ID, ref object value, bool bGetDefault);

        [DllImport("sta_dmr.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        internal static extern bool SetProfileEntryIntDMR(int ID, int value);

        [DllImport("stl_asup.dll", CallingConvention = CallingConvention.StdCall)]//BYVAL
        public static extern int ReportSaveTypeGlobal(int flag, [MarshalAs(UnmanagedType.Struct)] ref object pRerport);
        #endregion

        #endregion

        #endregion

        #region Global and Static Members

        internal static int ID_ENTRY_NEWSPREADSHEETS_LOGGING = 56121;
        internal static int ID_ENTRY_NEWSPREADSHEETS_LOGGING_PROMPT_COMMENTS = 56122;

        /// <summary>
        /// Int result codes used by the SelectVariable methods, which also return -1 and -2.
        /// Because False is 0 it equals the dialogs' success result, so setting result to False in
        /// a catch block sends control into the result == 0 branch.
        /// </summary>
        public static int True = 1;
        public static int False = 0;
		
		public static int MinimumSizeOfColumnWidth = 1;

        /// <summary>
        /// Caps applied by ResizeSpreadsheetColumns: MaximumSizeOfColumn limits each variable's
        /// auto-fitted width and MaximumSizeOfCaseName the width of the case-name column.
        /// </summary>
        internal static int MaximumSizeOfCaseName = 3;
        internal static int MaximumSizeOfColumn = 3;

        #region Functions

        /// <summary>
        /// Object-typed entry point that deletes the variables and then saves the document. An
        /// exception from the deletion or the save returns false, and true means both steps
        /// completed. The cast runs before the try, so an argument that is not a Spreadsheet throws
        /// to the caller.
        /// </summary>
        public static bool DeleteVariablesFromSpreadsheet(ref object s, System.Collections.ArrayList selectedvar, System.Collections.ArrayList deletedvars)
        {
            Spreadsheet spr = (Spreadsheet)s;

            try
            {
                STATISTICAFunctionsAddIn.DeleteVariablesFromSpreadsheet(ref spr, selectedvar, deletedvars);
                spr.Save();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps every variable named in selectedvar and deletes the others, limited to names in
        /// deletedvars when that list is given. A null selectedvar keeps nothing and a null
        /// deletedvars deletes every unselected variable, so both null empties the spreadsheet.
        /// Names are compared after StripFormatting, and ArrayList.Contains matches the strings
        /// exactly, so case must agree.
        /// </summary>
        public static void DeleteVariablesFromSpreadsheet(ref Spreadsheet spr, System.Collections.ArrayList selectedvar, System.Collections.ArrayList deletedvars)
        {
            if (spr == null)
                return;

            for (int i = 1; i <= spr.NumberOfVariables; i++)
            {
                string varname = spr.StripFormatting(spr[i]);

                if (selectedvar == null || !selectedvar.Contains(varname))
                {
                    if (deletedvars == null || deletedvars.Contains(varname))
                    {
                        spr.DeleteVariables(i, i);
                        // Deleting variable i shifts the next one into slot i, so i steps back to
                        // check it too. Example: A, B, C with selectedvar {B} and deletedvars
                        // null: A is deleted at i=1, B moves to slot 1 and is kept, C moves to
                        // slot 2 and is deleted, leaving only B.
                        i--;
                    }
                }

            }
        }

        /// <summary>
        /// This function shows the select 1 variable dialog
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="titleID"></param>
        /// <param name="MinSel1"></param>
        /// <param name="MaxSel1"></param>
        /// <param name="VarList1"></param>
        /// <param name="nvars1"></param>
        /// <param name="textID"></param>
        /// <returns></returns>
        public static int SelectVariable1(ref object obj, string titleID, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string textID, AlreRen.DataMinerRecipe.Engine.ProjectProperties pp)
        {
            // Shows the one-list dialog until it ends with enough variables or returns 0. Return
            // codes: -1 when the dialog returns 0 with at least MinSel1 variables chosen, False
            // when it returns 0 with fewer or when the call throws, and True when it returns
            // nonzero while nvars1[0] already meets MinSel1. A nonzero result with too few
            // variables reopens the dialog.
            bool bVariablesSelected = false;
            int retvalue = STATISTICAFunctionsAddIn.True;
            string[] vTranslateIDs = new string[] { titleID, textID };

            do {

                int result = -1;
                try
                {
                    result = STATISTICAFunctionsAddIn.InternalSelectVariables1(ref obj, vTranslateIDs[0],
                        MinSel1, MaxSel1, VarList1, nvars1, vTranslateIDs[1]);    
                    
                    if (result == 0) {

                        // Example: MinSel1 = 1 and the user confirms with nothing chosen, so
                        // nvars1[0] = 0 and the method returns False; with one or more variables
                        // it returns -1.
                        if (nvars1[0] < MinSel1) retvalue = STATISTICAFunctionsAddIn.False;
                        else retvalue = -1;

                        bVariablesSelected = true;

                    }
                }
                catch {

                    // A failed dialog call ends the loop with False instead of retrying.
                    retvalue = STATISTICAFunctionsAddIn.False;
                    // pp is used only on this failure path, where pp and its Application must be
                    // non-null.
                    bVariablesSelected = true;
                    //Re-enabling the window after variable selection dialog failed
                    Win32.EnableWindow(new IntPtr(pp.Application.Handle), true);

                }

            } while (nvars1[0] < MinSel1 && !bVariablesSelected);
            
            
            return retvalue;
        }

        /// <summary>
        /// This function shows the select 3 variable dialog
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="titleID"></param>
        /// <param name="MinSel1"></param>
        /// <param name="MaxSel1"></param>
        /// <param name="VarList1"></param>
        /// <param name="nvars1"></param>
        /// <param name="text1"></param>
        /// <param name="MinSel2"></param>
        /// <param name="MaxSel2"></param>
        /// <param name="VarList2"></param>
        /// <param name="nvars2"></param>
        /// <param name="text2"></param>
        /// <param name="MinSel3"></param>
        /// <param name="MaxSel3"></param>
        /// <param name="VarList3"></param>
        /// <param name="nvars3"></param>
        /// <param name="text3"></param>
        /// <returns></returns>
        public static int SelectVariable3(ref object obj, string titleID, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string text1, int MinSel2, int MaxSel2, int[] VarList2, int[] nvars2, string text2, int MinSel3, int MaxSel3, int[] VarList3, int[] nvars3, string text3, AlreRen.DataMinerRecipe.Engine.ProjectProperties pp)
        {
            // One flag per list for the native pMeasureflag argument, in list order.
            int[] mf = new int[] { 7, 2, 1 };
            bool bVariablesSelected = false;
            string[] vTranslateIDs = new string[] { titleID, text1, text2, text3 };
            int retvalue = STATISTICAFunctionsAddIn.True;

            do
            {
                int result = -1;
                try
                {
                    result = STATISTICAFunctionsAddIn.InternalSelectVariables3PROCEED(ref obj, vTranslateIDs[0], MinSel1,
                        MaxSel1, VarList1, nvars1, vTranslateIDs[1], MinSel2, MaxSel2, VarList2, nvars2, vTranslateIDs[2],
                        MinSel3, MaxSel3, VarList3, nvars3, vTranslateIDs[3], mf, 0, false);
                }
                catch {
                    //Re-enabling the window after variable selection dialog failed
                    Win32.EnableWindow(new IntPtr(pp.Application.Handle), true);
                    // A failed call is treated as a finished selection so the loop ends.
                    result = STATISTICAFunctionsAddIn.False;
                }

                // Only lists 2 and 3 decide the outcome; the count of list 1 is not checked. A
                // thrown call also lands here because the catch set result to False (0), so it
                // ends the loop with -1 or -2 as well.
                if (result == 0) {

                    // -1 when at least one variable is in list 2 or 3, -2 when both are empty.
                    // Example: nvars2[0] = 0 and nvars3[0] = 2 give -1.
                    if (nvars2[0] + nvars3[0] > 0)
                        retvalue = -1;
                    else
                        retvalue = -2;

                    bVariablesSelected = true;
                
                }
                else
                {

                    // A nonzero result with lists 2 and 3 both empty sets False and reopens the
                    // dialog. Once either list holds a variable the loop ends and the method
                    // returns True, or a False left from an earlier pass.
                    if (nvars2[0] + nvars3[0] <= 0)
                        retvalue = STATISTICAFunctionsAddIn.False;

                }

            } while (nvars2[0] + nvars3[0] < 1 && !bVariablesSelected);

            return retvalue;
        }

        /// <summary>
        /// This function shows the select 4 variable dialog
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="titleID"></param>
        /// <param name="MinSel1"></param>
        /// <param name="MaxSel1"></param>
        /// <param name="VarList1"></param>
        /// <param name="nvars1"></param>
        /// <param name="text1"></param>
        /// <param name="MinSel2"></param>
        /// <param name="MaxSel2"></param>
        /// <param name="VarList2"></param>
        /// <param name="nvars2"></param>
        /// <param name="text2"></param>
        /// <param name="MinSel3"></param>
        /// <param name="MaxSel3"></param>
        /// <param name="VarList3"></param>
        /// <param name="nvars3"></param>
        /// <param name="text3"></param>
        /// <param name="MinSel4"></param>
        /// <param name="MaxSel4"></param>
        /// <param name="VarList4"></param>
        /// <param name="nvars4"></param>
        /// <param name="text4"></param>
        /// <returns></returns>
        public static int SelectVariable4(ref object obj, string titleID, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string text1, int MinSel2, int MaxSel2, int[] VarList2, int[] nvars2, string text2, int MinSel3, int MaxSel3, int[] VarList3, int[] nvars3, string text3, int MinSel4, int MaxSel4, int[] VarList4, int[] nvars4, string text4, AlreRen.DataMinerRecipe.Engine.ProjectProperties pp)
        {
            // One flag per list for pMeasureflag, in list order. The four lists are checked as two
            // pairs, lists 1+2 and lists 3+4, and each pair needs at least one variable.
            int[] mf = new int[] { 2, 1, 2, 1 };
            bool bVariablesSelected = false;
            string[] vTranslateIDs = new string[] { titleID, text1, text2, text3, text4 };
            int retvalue = STATISTICAFunctionsAddIn.True;

            do
            {
                int result = -1;
                try
                {
                    result = STATISTICAFunctionsAddIn.InternalSelectVariables4DMR(ref obj, vTranslateIDs[0], MinSel1,
                        MaxSel1, VarList1, nvars1, vTranslateIDs[1], MinSel2, MaxSel2, VarList2, nvars2, vTranslateIDs[2],
                        MinSel3, MaxSel3, VarList3, nvars3, vTranslateIDs[3], MinSel4, MaxSel4, VarList4, nvars4, vTranslateIDs[4], mf, 0, false);

                }
                catch
                {
                    //Re-enabling the window after variable selection dialog failed
                    Win32.EnableWindow(new IntPtr(pp.Application.Handle), true);
                    // The failure message is shown before falling through; result then becomes
                    // False (0), so the result == 0 branch below ends the loop.
                    Resource.MessageBoxOK(AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelectionDialogFailed, MessageBoxButtons.OK, null);
                    result = STATISTICAFunctionsAddIn.False;
                }

                if (result == 0) {
                    // -2 when either pair is empty, -1 when both pairs hold a variable. Example:
                    // nvars1 = 1, nvars2 = 0, nvars3 = 0, nvars4 = 3 give -1; nvars3 = nvars4 = 0
                    // give -2.
                    if (nvars3[0] + nvars4[0] <= 0 || nvars1[0] + nvars2[0] <= 0)
                        retvalue = -2;
                    else
                        retvalue = -1;

                    bVariablesSelected = true;

                }
                else
                {

                    // A nonzero result with an empty pair sets False and reopens the dialog; once
                    // both pairs are filled the loop stops and True, or an earlier False, is
                    // returned.
                    if (nvars3[0] + nvars4[0] <= 0 || nvars1[0] + nvars2[0] <= 0)
                        retvalue = STATISTICAFunctionsAddIn.False;
                    
                }

            } while ((nvars3[0] + nvars4[0] < 1 || nvars1[0] + nvars2[0] <= 0) && !bVariablesSelected);



            return retvalue;
        }

        /// <summary>
        /// This function shows the select 5 variable dialog
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="titleID"></param>
        /// <param name="MinSel1"></param>
        /// <param name="MaxSel1"></param>
        /// <param name="VarList1"></param>
        /// <param name="nvars1"></param>
        /// <param name="text1"></param>
        /// <param name="MinSel2"></param>
        /// <param name="MaxSel2"></param>
        /// <param name="VarList2"></param>
        /// <param name="nvars2"></param>
        /// <param name="text2"></param>
        /// <param name="MinSel3"></param>
        /// <param name="MaxSel3"></param>
        /// <param name="VarList3"></param>
        /// <param name="nvars3"></param>
        /// <param name="text3"></param>
        /// <param name="MinSel4"></param>
        /// <param name="MaxSel4"></param>
        /// <param name="VarList4"></param>
        /// <param name="nvars4"></param>
        /// <param name="text4"></param>
        /// <param name="MinSel5"></param>
        /// <param name="MaxSel5"></param>
        /// <param name="VarList5"></param>
        /// <param name="nvars5"></param>
        /// <param name="text5"></param>
        /// <returns></returns>
        public static int SelectVariable5(ref object obj, string titleID, int MinSel1, int MaxSel1, int[] VarList1, int[] nvars1, string text1, int MinSel2, int MaxSel2, int[] VarList2, int[] nvars2, string text2, int MinSel3, int MaxSel3, int[] VarList3, int[] nvars3, string text3, int MinSel4, int MaxSel4, int[] VarList4, int[] nvars4, string text4, int MinSel5, int MaxSel5, int[] VarList5, int[] nvars5, string text5, AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, string sErrorMessage)
        {
            // Five flags, one per list. List 5 takes part in neither pair check, so its count
            // never affects the return code or the loop.
            int[] mf = new int[] { 2, 1, 2, 1, 7 };
            bool bVariablesSelected = false;
            string[] vTranslateIDs = new string[] { titleID, text1, text2, text3, text4, text5 };
            int retvalue = STATISTICAFunctionsAddIn.True;

            do
            {
                int result = -1;
                try
                {
                    result = STATISTICAFunctionsAddIn.InternalSelectVariables5DMR(ref obj, vTranslateIDs[0], MinSel1,
                        MaxSel1, VarList1, nvars1, vTranslateIDs[1], MinSel2, MaxSel2, VarList2, nvars2, vTranslateIDs[2],
                        MinSel3, MaxSel3, VarList3, nvars3, vTranslateIDs[3], MinSel4, MaxSel4, VarList4, nvars4, vTranslateIDs[4], MinSel5, MaxSel5, VarList5, nvars5, vTranslateIDs[5], mf, 0, false);

                }
                catch
                {
                    //Re-enabling the window after variable selection dialog failed
                    Win32.EnableWindow(new IntPtr(pp.Application.Handle), true);
                    Resource.MessageBoxOK(AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_DataDefinition_VariableSelectionDialogFailed, MessageBoxButtons.OK, null);
                    result = STATISTICAFunctionsAddIn.False;
                }

                // As in SelectVariable4: a dialog result of 0, or a thrown call whose result was
                // set to False, ends the loop with -2 for an empty pair and -1 otherwise.
                if (result == 0) {
                    if (nvars3[0] + nvars4[0] <= 0 || nvars1[0] + nvars2[0] <= 0)
                        retvalue = -2;
                    else
                        retvalue = -1;

                    bVariablesSelected = true;

                }
                else
                {
                    // On a nonzero result with an empty pair the caller's sErrorMessage is shown,
                    // and retvalue is then reset to True, so this branch never leaves False
                    // behind. The dialog reopens while a pair is empty; once both pairs are filled
                    // the method returns True.
                    if (nvars3[0] + nvars4[0] <= 0 || nvars1[0] + nvars2[0] <= 0)
                        retvalue = STATISTICAFunctionsAddIn.False;

                    if (retvalue == STATISTICAFunctionsAddIn.False)
                        Resource.MessageBoxOK(sErrorMessage, MessageBoxButtons.OK, null);

                    retvalue = STATISTICAFunctionsAddIn.True;
                }

            } while ((nvars3[0] + nvars4[0] < 1 || nvars1[0] + nvars2[0] <= 0) && !bVariablesSelected);



            return retvalue;
        }

        #region Basic Statistics Functions
        #region CalculateBasicStatistics
        /// <summary>
        /// Runs STATISTICA's Basic Statistics descriptives on the named variables of spreadsheet
        /// and returns the first summary document through outputObject. The startup dialog must be
        /// set to descriptives and run before analysis.Dialog turns into the descriptive-statistics
        /// dialog, so the two casts depend on that order. The vars string goes to set_Variables as
        /// given.
        /// </summary>
        public static void CalculateBasicStatistics(STATISTICA.Application app, ref Spreadsheet spreadsheet, string vars, ref object outputObject)
        {
            BasStartup basStartup = null;
            Analysis analysis = null;
            BasDescriptiveStatistics descriptiveAnalysis = null;
            bool bAnalysisOpened = false;

            analysis = app.Analysis(AnalysisIdentifier.BasicStatisticsTablesAnalysis, spreadsheet);
            bAnalysisOpened = true;

            if ((bAnalysisOpened)) {
                basStartup = (BasStartup)analysis.Dialog;
                basStartup.Statistics = STABasicStatistics.BasicStatisticsConstants.scBasDescriptives;
                // Run here moves the analysis from the startup dialog on to the
                // descriptive-statistics dialog read on the next line.
                analysis.Run();

                descriptiveAnalysis = (BasDescriptiveStatistics)analysis.Dialog;
                // Each statistic is switched on by assigning 1.
                descriptiveAnalysis.set_Variables(vars);
                descriptiveAnalysis.Skewness = 1;
                descriptiveAnalysis.Kurtosis = 1;
                descriptiveAnalysis.Median = 1;
                descriptiveAnalysis.ShapiroWilkWTest = 1;
                descriptiveAnalysis.Mode = 1;
                descriptiveAnalysis.MinimumMaximum = 1;
                descriptiveAnalysis.LowerUpperQuartiles = 1;
                descriptiveAnalysis.Range = 1;
                descriptiveAnalysis.QuartileRange = 1;
                descriptiveAnalysis.KSAndLillieforsTestForNormality = 1;
                descriptiveAnalysis.LowerUpperQuartiles = 1;

                // Summary returns the output documents in a 1-based collection; only the first is
                // handed back, and the collection and both dialogs are released while the returned
                // document stays referenced through outputObject.
                StaDocuments documents = (STATISTICA.StaDocuments)descriptiveAnalysis.Summary;
                outputObject = documents[1];
                CommonFunctions.ReleaseComObject(ref documents);
                CommonFunctions.ReleaseComObject(ref basStartup);
                CommonFunctions.ReleaseComObject(ref descriptiveAnalysis);
            }
            CommonFunctions.ReleaseComObject(ref analysis);
        }
        #endregion
        #endregion
        #endregion

        #region Helper Functions
        /// <summary>
        /// Checks if the passed STATISTICA.Spreadsheet holds variables other than the given ones
        /// </summary>
        /// <param name="spreadsheet">STATISTICA.Spreadsheet to be checked</param>
        /// <param name="variables">ArrayList of variables to be compared with the variables of the spreadsheet</param>
        /// <returns>
        /// True if the spreadsheet has more variables than the list or a variable not in the list else False
        /// </returns>
        public static bool DoesVariablesExistsInSpreadsheet(ref STATISTICA.Spreadsheet spreadsheet, ArrayList variables)
        {
            bool b = false;
            // Example: a list {A, B, C} and a spreadsheet holding A and B give false; A and D give
            // true because D is not in the list; four variables give true without comparing names.
            // A spreadsheet with fewer variables than the list, all of them listed, gives false.
            if (!(spreadsheet.NumberOfVariables > variables.Count))
            {
                for (int i = 1; i <= spreadsheet.NumberOfVariables; i++)
                {
                    string variable = spreadsheet.StripFormatting(spreadsheet[i]);

                    if (!variables.Contains(variable))
                    {
                        b = true;
                        break;
                    }
                }
            }
            else b = true;
            return b;
        }

        /// <summary>
        /// This function checks if there is any missing data in given spreadsheet.
        /// </summary>
        /// <param name="spreadsheet"></param>
        /// <returns></returns>
        public static bool CheckIfMissingDataInSpreadsheet(ref STATISTICA.Spreadsheet spreadsheet)
        {
            // Scans column by column with 1-based indexes and stops at the first missing cell; an
            // empty spreadsheet returns false. With nothing missing it makes one COM call per
            // cell.
            for (int i = 1; i <= spreadsheet.NumberOfVariables; i++)
            {
                for (int j = 1; j <= spreadsheet.NumberOfCases; j++)
                {
                    if (spreadsheet.get_MissingData(j, i))
                        return true;

                }
            }
            return false;
        }

        /// <summary>
        /// Prepare int array from given string array of variables and pass the same back through out params.
        /// </summary>
        /// <param name="varlist">string values for variables</param>
        /// <param name="VarList1">out parameter to be filled with variable numbers</param>
        /// <param name="spreadsheet">This spreadsheet will be used to fetch variable numbers.</param>
        /// <param name="nvars1">sets number of variables passed out in VarList1</param>
        public static void VariableListForMappingVariableSelection(ref string[] varlist, ref int[] VarList1, ref STATISTICA.Spreadsheet spreadsheet, ref int[] nvars1)
        {
            // Null inputs, and an empty varlist below, return without touching nvars1, so it keeps
            // whatever count it held.
            if (varlist == null || VarList1 == null)
                return;

            if (varlist.Length != 0)
            {
                // VarList1 must be at least as long as varlist; each name becomes its spreadsheet
                // variable number. Example: {"B", "A"} with B = 3 and A = 1 writes 3, 1, sets
                // nvars1[0] = 2, and the sort leaves 1, 3.
                for (int i = 0; i < varlist.Length; i++)
                    VarList1[i] = spreadsheet.VariableNumber(varlist[i]);

                nvars1[0] = varlist.Length;
                Array.Sort(VarList1, 0, nvars1[0]); //sort the filled part of the array
            }
        }

        /// <summary>
        /// Maps names to 1-based variable numbers in list order. A null list, or any name
        /// VariableNumber does not find (a result of 0 or less), gives null rather than a partial
        /// array; an empty list gives an empty array. Example: {"X", "Y"} where Y is absent returns
        /// null.
        /// </summary>
        public static int [] VariablesIndexArray(ref string[] list, ref Spreadsheet spr)
        {
            if (list == null)
                return null;

            int[] index = new int[list.Length];
            int i = 0;
            foreach (string varname in list)
            {
                int res = spr.VariableNumber(varname);

                if (res > 0)
                {
                    index[i] = res;
                    i++;
                }
                else
                    return null;
            }

            return index;

        }

        /// <summary>
        /// Builds a DataMiner document with one input node on inputspreadsheet and one predictor
        /// node loaded from the node file at dmifilepath, saves it under pp.PathToWorkingDirectory
        /// and returns that path. When dmifilepath is null and analysisid has no entry in
        /// DataMinerFilePath, nothing is saved and null is returned. The saved file is what
        /// ExecuteDataminerWorkspace takes, and that method deletes it after running.
        /// </summary>
        public static string DefineDataMinerWorkspace(object inputspreadsheet, string documentname, string[] ContinuousDependentVariables, string[] CategoricalDependentVariables, string[] ContinuousPredictors, string[] CategoricalPredictors, bool MarkDataForDeployment, AnalysisIdentifier analysisid, ProjectProperties pp, string dmifilepath, KeyValueCustomCollection dict)
        {

            bool bIsError = false;

            // A null name falls back to a default document name; any other string is passed
            // through.
            if (documentname == null)
                documentname = "DataMinerDocument";

            STATISTICADataMiner.DataMiner dataminerdoc = (STATISTICADataMiner.DataMiner)pp.Application.DataMinerDocs.New(documentname);
            Spreadsheet inputspr = (STATISTICA.Spreadsheet)inputspreadsheet;

            STATISTICADataMiner.DataMinerNode inputnode = dataminerdoc.CreateNode(STATISTICADataMiner.DMNodeType.dmInputNode, inputspreadsheet);
            STATISTICA.InputDescriptor indesc = inputnode.InputDescriptor;
            // IsDeployment is only ever set to true here; false leaves the descriptor's own value.
            if (MarkDataForDeployment)
                indesc.IsDeployment = MarkDataForDeployment;

            // Each role array is turned into variable numbers; a null array, or one containing a
            // name the spreadsheet lacks, sends null for that role.
            DefineInputDescriptorNode(ref indesc, ref inputspr, ref ContinuousDependentVariables, ref CategoricalDependentVariables, ref ContinuousPredictors, ref CategoricalPredictors);

            string PathToDataminerWorkspace = null;


            // An explicit dmifilepath is used as given; otherwise the mapped file name is joined
            // to the application's DataMiner folder, as Path + \DataMiner\ + name.
            if (dmifilepath == null)
            {
                dmifilepath = DataMinerFilePath(analysisid);
                if (dmifilepath == null)
                    bIsError = true;
                else
                    dmifilepath = pp.Application.Path + "\\DataMiner\\" + dmifilepath;

            }

            if (!bIsError) {

                STATISTICADataMiner.DataMinerNode pmmlnode = dataminerdoc.CreateNode(STATISTICADataMiner.DMNodeType.dmPredictorNode, dmifilepath);

                DICTIONARYLib.Dictionary nodedict = (DICTIONARYLib.Dictionary)pmmlnode.Parameters;
                // dict must be non-null on this path, and every entry's Value must be an
                // ObjectWithKey; its key and Value are copied into the predictor node's parameter
                // dictionary.
                foreach (DictionaryEntry entry in dict)
                {
                    ObjectWithKey value = (ObjectWithKey)(entry.Value);
                    nodedict.Set(ref value.key, ref value.Value);
                }


                // Connects the predictor node under the input node in the workspace that is saved
                // next.
                inputnode.AddChild(pmmlnode);

                //Path to the data miner workspace
                PathToDataminerWorkspace = pp.PathToWorkingDirectory + "\\" + ApplicationResource.ID_STATISTICA_DataMinerWorkspaceName + CommonFunctions.RandomNumberString() + ".sdm";

                // The random suffix keeps apart workspaces saved into the same working directory.
                dataminerdoc.SaveAs(PathToDataminerWorkspace, true);
                dataminerdoc.Close(false, "");

                CommonFunctions.ReleaseComObject(ref nodedict);
                CommonFunctions.ReleaseComObject(ref pmmlnode);
            }

            // The input descriptor, input node and document are released on both paths; the
            // parameter dictionary and predictor node exist, and are released, only when a node
            // file path was found.
            CommonFunctions.ReleaseComObject(ref indesc);
            CommonFunctions.ReleaseComObject(ref inputnode);
            CommonFunctions.ReleaseComObject(ref dataminerdoc);


            return PathToDataminerWorkspace;

        }


        /// <summary>
        /// This functions updates the input descriptor node with the variable names
        /// </summary>
        /// <param name="id"></param>
        /// <param name="spr"></param>
        /// <param name="ContinuousDependentVariables"></param>
        /// <param name="CategoricalDependentVariables"></param>
        /// <param name="ContinuousPredictors"></param>
        /// <param name="CategoricalPredictors"></param>
        public static void DefineInputDescriptorNode(ref STATISTICA.InputDescriptor id, ref Spreadsheet spr, ref string[] ContinuousDependentVariables, ref string[] CategoricalDependentVariables, ref string[] ContinuousPredictors, ref string[] CategoricalPredictors)
        {
            int[] ContVarsIndex = VariablesIndexArray(ref ContinuousDependentVariables, ref spr);
            id.set_ContinuousDependentVariables(ContVarsIndex);
            int[] CatVarsIndex = VariablesIndexArray(ref CategoricalDependentVariables, ref spr);
            id.set_CategoricalDependentVariables(CatVarsIndex);

            int[] ContPredVarsIndex = VariablesIndexArray(ref ContinuousPredictors, ref spr);
            id.set_ContinuousPredictors(ContPredVarsIndex);
            int[] CatPredVarsIndex = VariablesIndexArray(ref CategoricalPredictors, ref spr);
            id.set_CategoricalPredictors(CatPredVarsIndex);
        }

        /// <summary>
        /// Maps an analysis to the DataMiner node file name held in ConstantResource;
        /// DefineDataMinerWorkspace joins that name to the application's DataMiner folder. Any
        /// other analysis gives null, which DefineDataMinerWorkspace treats as an error and answers
        /// with a null path.
        /// </summary>
        public static string DataMinerFilePath(AnalysisIdentifier id)
        {
            string path = null;

            switch (id)
            {
                case AnalysisIdentifier.FeatureSelectionAnalysis:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_FeatureSelectionAnalysis; break;
                case AnalysisIdentifier.ClassificationTreeAnalysis:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_ClassificationTreesWithDeployment; break;
                case AnalysisIdentifier.RapidDeployment:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_RapidDeployment; break;
                case AnalysisIdentifier.ScatterPlots2DAnalysis:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_2DScatterplots; break;
                case AnalysisIdentifier.Histograms2DAnalysis:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_2dHistograms; break;
                case AnalysisIdentifier.BoxPlots2DAnalysis:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_2dBoxPlots; break;
                case AnalysisIdentifier.ProbPlots2DAnalysis:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_2dProbabilityPlots; break;
                case AnalysisIdentifier.BasicStatisticsTablesAnalysis:
                    path = ConstantResource.ID_STATISTICA_DataMinerFile_DescriptiveStatistics; break;

                default:
                    path = null; break;
            }
            return path;
        }



        /// <summary>
        /// This function runs the STATISTICA DataMiner Workspace for different operations
        /// </summary>
        /// <param name="dmfilepath"></param>
        /// <param name="document"></param>
        /// <param name="pp"></param>
        /// <returns></returns>
        public static bool ExecuteDataminerWorkspace(string dmfilepath, ref object document, AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, AlreRen.DataMinerRecipe.Engine.StepBase step, STATISTICADataMiner.DMNodeType type)
        {
            //Opening the data miner workspace
            STATISTICADataMiner.DataMiner foundpredictioninanotherworkspace = (STATISTICADataMiner.DataMiner)(pp.Application).DataMinerDocs.Open(dmfilepath, false);

            // step receives the workspace's global dictionary through SetGlobalDictionary before
            // Execute and again through GetGlobalDictionary after it; a null step skips both
            // calls.
            if (step != null)
                step.SetGlobalDictionary((DICTIONARYLib.Dictionary)foundpredictioninanotherworkspace.GlobalDictionary);

            foundpredictioninanotherworkspace.Execute();

            // Nodes of the requested type are read after Execute; index 1 is the first such node,
            // and its Document is what the caller gets back through document.
            STATISTICADataMiner.DataMinerNodes spredictornodes = foundpredictioninanotherworkspace.get_Nodes(type);
            STATISTICADataMiner.DataMinerNode spredictornode = spredictornodes[1];
            document = spredictornode.Document;

            if (step != null)
                step.GetGlobalDictionary((DICTIONARYLib.Dictionary)foundpredictioninanotherworkspace.GlobalDictionary);

            CommonFunctions.ReleaseComObject(ref spredictornode);
            CommonFunctions.ReleaseComObject(ref spredictornodes);

            foundpredictioninanotherworkspace.Close(false, foundpredictioninanotherworkspace.Name);
            CommonFunctions.ReleaseComObject(ref foundpredictioninanotherworkspace);
            // The workspace file is deleted after closing, so each path returned by
            // DefineDataMinerWorkspace can be executed once.
            File.Delete(dmfilepath);


            // The method returns true whenever it finishes; failures reach the caller only as
            // exceptions.
            return true;
        }

        /// <summary>
        /// Maps a .NET type to a STATISTICA variable type: Double to Real, Int32 and Int16 to
        /// Integer, and every other type, including Single, Int64 and Decimal, to StringData.
        /// </summary>
        internal static STATISTICA.VariableType VarType(Type typ)
        {
            if (typ.Equals(Type.GetType("System.Double")))
                return VariableType.Real;
            else if (typ.Equals(Type.GetType("System.Int32")) || typ.Equals(Type.GetType("System.Int16")))
                return VariableType.Integer;
            else
                return VariableType.StringData;
        }

        /// <summary>
        /// Checks a file name's extension against the patterns of a file-dialog filter string of
        /// the form description|*.ext|description|*.ext. A null name gives false, and a null filter
        /// uses the application's data-file filter resource.
        /// </summary>
        internal static bool IsInputDataFileHasValidExtension(string name, string sFilterID)
        {
            if (name == null)
                return false;

            // GetExtension keeps the leading dot, which matches the text cut from each pattern
            // below.
            string extension = System.IO.Path.GetExtension(name);

            if (sFilterID == null)
                sFilterID = ApplicationResource.ID_STATISTICA_DataDefinition_OpenFile_FileTypes;

            string filetypes = sFilterID;

            string validext = "";

            bool b = true;

            int pos = 0;
            int nextpos = 0;
            while (b && pos >= 0)
            {
                // Each pattern follows a |*. sequence; its extension starts at pos + 2, the dot,
                // and ends before the next | or at the end of the string. Example: Text
                // (*.txt)|*.txt|All|*.* finds pos 12 and the next | at 18, and cuts .txt; the next
                // pass finds pos 22, cuts .* to the end and sets pos to -1, which ends the loop.
                pos = filetypes.IndexOf("|*.", pos);
                if (pos > 0)
                {
                    nextpos = filetypes.IndexOf("|", pos + 3);

                    if (nextpos <= 0)
                        validext = filetypes.Substring(pos + 2);
                    else
                        validext = filetypes.Substring(pos + 2, nextpos - pos - 2);

                    pos = nextpos;

                    // The comparison ignores case, so File.STA matches .sta; a pattern such as *.*
                    // is compared as the literal text .* rather than as a wildcard.
                    if (validext.ToLower().CompareTo(extension.ToLower()) == 0)
                        return true;
                }
            }

            return false;
        }

        internal static int PARSE_TO_INTERNATIONAL { get { return 0x1; } }
        internal static int PARSE_TO_US { get { return 0; } }

        /// <summary>
        /// Replaces any report held in rep with a new empty STATISTICA report and puts reporttext
        /// in as its selection text; the old report is released first so the caller's previous COM
        /// reference is freed.
        /// </summary>
        internal static void PrepareReport(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, ref object rep, ref string reporttext)
        {
            if (rep != null)
                CommonFunctions.ReleaseComObject(ref rep);

            rep = (object)pp.Application.Reports.New("");
            ((STATISTICA.Report)rep).SelectionText = reporttext;
        }

        /// <summary>
        /// Builds a scatter-plot workspace for the given axis variables, runs it and extracts the
        /// first graph of its result workbook into graph, releasing any graph already held there.
        /// Failures while running are written to Trace instead of being thrown. multiplot only
        /// changes the graph type set on the ScatterPlot.
        /// </summary>
        internal static void CreateScatterPlot(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, object inputspreadsheet, ref SolteNor.Graph graph, string[] xaxisvar, string[] yaxisvars, bool multiplot)
        {
            if (graph != null)
                CommonFunctions.ReleaseComObject(ref graph);

            // ScatterPlot supplies its own DefineDataMinerWorkspace and ExecuteDataminerWorkspace;
            // the static methods of the same names in this class are not used here.
            AlreRen.DataMinerRecipe.Engine.DataMiner.ScatterPlot scatterplot = new ScatterPlot(ref pp);
            if (multiplot)
                scatterplot.GraphType = 1; //multiple plot

            string sPathToWorkspace = scatterplot.DefineDataMinerWorkspace(ref inputspreadsheet, "", yaxisvars, null, xaxisvar, null, false, null, false);


            Workbook foundworkbookresults = null;
            try
            {
                scatterplot.ExecuteDataminerWorkspace(sPathToWorkspace, ref foundworkbookresults, true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                CommonFunctions.ReleaseComObject(ref foundworkbookresults);
            }
            // Only the first graph item of the workbook is taken (index 1).
            if (foundworkbookresults != null)
                STASTISTICAWorkbookFunctions.ExtractGraph(ref foundworkbookresults, ref graph, WorkbookExtractOptions.WorkbookExtractItems, 1);

            CommonFunctions.ReleaseComObject(ref foundworkbookresults);
        }

        /// <summary>
        /// Same sequence as CreateScatterPlot with a CorrelationMatrix workspace: the first
        /// spreadsheet of the results becomes spr, and any spreadsheet already in spr is released
        /// first.
        /// </summary>
        internal static void CreateCorrelationMatrix(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, object inputspreadsheet, ref STATISTICA.Spreadsheet spr, string[] xaxisvar, string[] yaxisvars)
        {
            if (spr != null)
                CommonFunctions.ReleaseComObject(ref spr);

            AlreRen.DataMinerRecipe.Engine.DataMiner.CorrelationMatrix cm = new CorrelationMatrix(ref pp);
            string sPathToWorkspace = cm.DefineDataMinerWorkspace(ref inputspreadsheet, "", yaxisvars, null, xaxisvar, null, false, null, false);

            Workbook foundworkbookresults = null;
            try
            {
                cm.ExecuteDataminerWorkspace(sPathToWorkspace, ref foundworkbookresults, true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                CommonFunctions.ReleaseComObject(ref foundworkbookresults);
            }
            if (foundworkbookresults != null)
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref foundworkbookresults, ref spr, WorkbookExtractOptions.WorkbookExtractItems, 1);

            CommonFunctions.ReleaseComObject(ref foundworkbookresults);
        }

        /// <summary>
        /// Copies a ListView into a new STATISTICA spreadsheet: column headers become variable
        /// names and each item's sub-item texts fill one case, all as text. Sub-item 0 is the
        /// item's own text, so the first column is included. Example: 2 columns and 3 items give a
        /// 3 by 2 spreadsheet, with item 2's second sub-item at case 2, variable 2.
        /// </summary>
        internal static void PrepareSpreadsheetFromListView(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, System.Windows.Forms.ListView lv, ref object spr)
        {
            if (spr != null)
                CommonFunctions.ReleaseComObject(ref spr);

            // SetSize takes the number of cases first and the number of variables second, matching
            // set_Value(case, variable) below.
            spr = ((object)pp.Application.Spreadsheets.New(""));
            ((STATISTICA.Spreadsheet)spr).SetSize(lv.Items.Count, lv.Columns.Count);


            int i = 1;
            foreach (ColumnHeader ch in lv.Columns)
            {
                ((STATISTICA.Spreadsheet)spr)[i] = ch.Text;
                i++;
            }

            int j = 1;
            foreach (ListViewItem lvi in lv.Items)
            {
                i = 1;
                foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
                {
                    ((STATISTICA.Spreadsheet)spr).set_Value(j, i, (lvsi.Text));
                    i++;
                }
                j++;
            }

            // Widths are fitted after filling so they follow the copied text.
            ResizeSpreadsheetColumns(ref spr);

        }


        /// <summary>
        /// Runs a CrossTabulation workspace for the observed and predicted variables and extracts
        /// the first nofitems result spreadsheets into spr, releasing items already in spr first.
        /// Returns the exception message when running fails and an empty string otherwise.
        /// </summary>
        internal static string CreateCrossTabulation(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, object inputspreadsheet, ref object[] spr, string[] observed, string[] predicted, int nofitems)
        {
            string erroroccured = "";
            if (spr != null)
            {
                for (int i = 0; i < spr.Length; i++)
                    CommonFunctions.ReleaseComObject(ref spr[i]);
            }

            AlreRen.DataMinerRecipe.Engine.DataMiner.CrossTabulation ct = new CrossTabulation(ref pp);
            string sPathToWorkspace = ct.DefineDataMinerWorkspace(ref inputspreadsheet, "", null, observed, null, predicted, false, null, false);

            Workbook foundworkbookresults = null;
            // STATISTICA's analysis warnings are switched off only while the workspace runs; the
            // finally block restores the earlier setting even when running throws.
            bool oldsetting = pp.Application.Option.Analysis.ShowWarnings;
            try
            {
                pp.Application.Option.Analysis.ShowWarnings = false;
                ct.ExecuteDataminerWorkspace(sPathToWorkspace, ref foundworkbookresults, true);
            }
            catch (Exception ex)
            {
                erroroccured = ex.Message;
                CommonFunctions.ReleaseComObject(ref foundworkbookresults);
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                pp.Application.Option.Analysis.ShowWarnings = oldsetting;
            }

            if (foundworkbookresults != null)
            {
                // spr is filled with the first nofitems spreadsheet items of the result workbook.
                STASTISTICAWorkbookFunctions.ExtractFirstNItems(ref foundworkbookresults, ref spr, WorkbookExtractOptions.WorkbookExtractItems, nofitems, WorkbookItemType.SpreadsheetItem);

                CommonFunctions.ReleaseComObject(ref foundworkbookresults);
            }

            return erroroccured;
        }

        /// <summary>
        /// Single-pair form: wraps each name in a one-element array, asks for one result
        /// spreadsheet and hands back element 0. If nothing was extracted, spr keeps its previous
        /// value.
        /// </summary>
        internal static string CreateCrossTabulation(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, object inputspreadsheet, ref object spr, string observed, string predicted)
        {
            object[] objs = null;


            string[] xaxisvar = new string[] { observed };
            string[] yaxisvars = new string[] { predicted };

            string erroroccured = CreateCrossTabulation(pp, inputspreadsheet, ref objs, xaxisvar, yaxisvars, 1);

            if (objs != null)
                spr = objs[0];

            return erroroccured;
            
        }

        /// <summary>
        /// Turns a ListView into SpreadsheetRow entries appended to list: one header row tagged
        /// with headerid, then one table row per item. The first column goes in as the row label
        /// and the remaining columns as the row's values. Example: columns Name, A, B and an item
        /// x, 1, 2 give the header (Name, {A, B}) and the row (x, {1, 2}).
        /// </summary>
        internal static void PrepareReportArrayFromListView(System.Windows.Forms.ListView lv, ref System.Collections.ArrayList list, string headerid)
        {
            // list is created when null even if the ListView has no columns, in which case nothing
            // is added to it.
            if (list == null)
                list = new System.Collections.ArrayList();

            if (lv.Columns.Count <= 0)
                return;

            int j = 0;
            // One slot for each column except the first, which becomes the label.
            object[] objs = new object[lv.Columns.Count - 1];
            string var = null;
            
            foreach (ColumnHeader ch in lv.Columns)
            {
                if (j == 0)
                    var = ch.Text;
                else
                    objs[j - 1] = ch.Text;

                j++;
            }

            list.Add(new SpreadsheetRow(var, objs, typeof(HeaderRow), headerid));

            foreach (ListViewItem lvi in lv.Items) {

                j = 0;
                // A fresh array for each item, so every SpreadsheetRow gets its own values array.
                objs = new object[lv.Columns.Count - 1];
                foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
                {
                    if (j == 0)
                        var = lvsi.Text;
                    else
                        objs[j - 1] = (lvsi.Text);

                    j++;
                }

                list.Add(new SpreadsheetRow(var, objs, typeof(TableRow)));
            }

        }

        /// <summary>
        /// Closes every open spreadsheet whose full name contains directorypath, compared as a
        /// substring ignoring case. A null or missing directory does nothing, and every error is
        /// swallowed so this method never throws.
        /// </summary>
        internal static void CloseAllSTATISTICASpreadsheetsInDirectory(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, string directorypath)
        {
            StaDocuments docs = null;
            Spreadsheet doc = null;
            try
            {
                if (directorypath != null && Directory.Exists(directorypath))
                {
                    docs = pp.Application.Spreadsheets;

                    int i = 1;

                    // A match is closed and i is held back when closing removes the document from
                    // the collection, so the next one that shifts into slot i is checked as well.
                    while (i <= docs.Count) {
                        try {
                            doc = (Spreadsheet)(docs[i]);

                            // Substring match, so a directory path also matches documents under
                            // longer paths that begin with it.
                            if (doc.FullName.IndexOf(directorypath, StringComparison.CurrentCultureIgnoreCase) >= 0) {
                                int count = docs.Count;
                                try
                                {
                                    // A failing Close is ignored; the document reference is still
                                    // released.
                                    doc.Close(false, doc.FullName);
                                }
                                catch
                                {
                                    //Do nothing
                                }
                                CommonFunctions.ReleaseComObject(ref doc);
                                doc = null;
                                if (docs.Count < count)
                                    i--;
                            }
                        }
                        catch {
                        
                        }
                        i++;
                    }

                }
                
            }
            catch
            {
                //catching any exceptions so that the recipe wont fail in this function.
            }
            finally
            {
                // The collection reference is released even when the loop fails.
                CommonFunctions.ReleaseComObject(ref docs);
                docs = null;
            }
        }

        /// <summary>
        /// Workbook counterpart of the spreadsheet routine above, with the same path matching and
        /// the same error handling.
        /// </summary>
        internal static void CloseAllSTATISTICAWorkbooksInDirectory(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, string directorypath)
        {
            StaDocuments docs = null;
            Workbook doc = null;

            try
            {
                if (directorypath != null && Directory.Exists(directorypath))
                {
                    docs = pp.Application.Workbooks;

                    int i = 1;

                    while (i <= docs.Count)
                    {
                        try
                        {
                            doc = (Workbook)(docs[i]);

                            if (doc.FullName.IndexOf(directorypath, StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                int count = docs.Count;
                                try
                                {
                                    doc.Close(false, doc.FullName);
                                }
                                catch
                                {
                                }
                                CommonFunctions.ReleaseComObject(ref doc);
                                doc = null;
                                // Example: three workbooks with slot 1 matching: closing drops
                                // Count from 3 to 2, i goes to 0 and then 1, so the workbook that
                                // moved into slot 1 is checked next. If Close fails and Count
                                // stays 3, i simply moves on.
                                if (docs.Count < count)
                                    i--;
                            }
                        }
                        catch
                        {

                        }
                        i++;
                    }

                }
            }
            catch
            {
                //catching any exceptions so that the recipe wont fail in this function.
            }
            finally
            {
                CommonFunctions.ReleaseComObject(ref docs);
                docs = null;
            }
        }

        /// <summary>
        /// Closes all STATISTICA documents found in the passed directory
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="directorypath"></param>
        internal static void CloseAllObjectsInDirectory(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, string directorypath)
        {
            // Spreadsheets are closed before workbooks.
            CloseAllSTATISTICASpreadsheetsInDirectory(pp, directorypath);
            CloseAllSTATISTICAWorkbooksInDirectory(pp, directorypath);
        }


        /// <summary>
        /// This function is used to log the debug log for STATISTICA
        /// </summary>
        /// <param name="app"></param>
        /// <param name="loglevel"></param>
        /// <param name="entry"></param>
        internal static void DebugLogEntry(STATISTICA.Application app, DebugLog.LogLevel loglevel, string entry)
        {
            
            // Logging must not break a recipe, so every exception is swallowed, and a null
            // application or missing log writes nothing.
            try
            {
                if (app != null)
                {
                    DebugLog.DbgLog log = (DebugLog.DbgLog)app.DebugLog;
                    if (log != null)
                    {
                        // StackTrace(1) skips this method's own frame, so frame 0 is the caller.
                        // Example: called from Foo with the text Done, the entry reads DMR - Done
                        // In function - followed by Foo's signature.
                        StackTrace stackTrace = new System.Diagnostics.StackTrace(1);
                        entry = "DMR - " + entry + " In function - " + stackTrace.GetFrame(0).GetMethod();
                        // The entry is logged with the process id and the current thread's hash
                        // code as identifiers.
                        log.LogEntry(System.Diagnostics.Process.GetCurrentProcess().Id, System.Threading.Thread.CurrentThread.GetHashCode(), loglevel, entry);
                        CommonFunctions.ReleaseComObject(ref log);
                    }
                }
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Puts the lift charts (graphs) of the workbook of one more model after those in the
        /// first model's workbook, each named for the model.
        /// </summary>
        internal static void MergeLiftCharts(ref STATISTICA.Workbook original, ref STATISTICA.Workbook newone, string nameforlegend)
        {
            // Nothing changes if either workbook is null or the new one yields no graphs.
            if (original == null || newone == null)
                return;
            ArrayList graphs = null;
            // All graph items of newone are collected into the graphs list.
            STASTISTICAWorkbookFunctions.ExtractItems(ref newone, ref graphs, false, WorkbookExtractOptions.WorkbookExtractItems, WorkbookItemType.wbitGraphItem);
            if (graphs == null)
                return;
            foreach (object graph in graphs)
            {
                // Each graph goes inside original's root; the new item is renamed only when
                // nameforlegend is given, and every graph of one call gets that same name.
                WorkbookItem item = original.InsertObject(graph, original.Root, WorkbookPlacement.wbInsertInside);
                if (item != null && nameforlegend != null)
                    item.Name = nameforlegend;
                CommonFunctions.ReleaseComObject(ref item);
            }
        }

        /// <summary>
        /// Joins the results of another rapid-deployment run into original: the first two
        /// spreadsheets of each workbook are paired, merged variable-wise and inserted back into
        /// original as the prediction and summary sheets. Both workbooks must be non-null,
        /// otherwise nothing changes.
        /// </summary>
        internal static void MergeWorkbookResultsFromRapidDeployment(ref STATISTICA.Workbook original, ref STATISTICA.Workbook newone, bool bLastItem)
        {
            if (original != null && newone != null)
            {
                Spreadsheet sp1 = null;
                Spreadsheet sp2 = null;
                // The first spreadsheet of each workbook is taken out twice: the prediction sheet,
                // then the summary that follows it.
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref original, ref sp1, WorkbookExtractOptions.WorkbookExtractItems, 1);
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref original, ref sp2, WorkbookExtractOptions.WorkbookExtractItems, 1);

                Spreadsheet sp3 = null;
                Spreadsheet sp4 = null;
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref newone, ref sp3, WorkbookExtractOptions.WorkbookExtractItems, 1);
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref newone, ref sp4, WorkbookExtractOptions.WorkbookExtractItems, 1);

                SuspendLogging susp1 = new SuspendLogging(sp1, null);
                SuspendLogging susp2 = new SuspendLogging(sp2, null);
                SuspendLogging susp3 = new SuspendLogging(sp3, null);
                SuspendLogging susp4 = new SuspendLogging(sp4, null);

                // The prediction sheets are merged with bDeleteVars true, so the new sheet loses
                // its first variable before its variables are appended to sp1; the summaries below
                // are merged whole.
                MergeSpreadsheet(ref sp1, ref sp3,true,bLastItem);
                CommonFunctions.ReleaseComObject(ref  sp3);

                if (original != null && sp1 != null)
                {
                    // Each merged sheet goes next to the root's first item: the prediction sheet,
                    // then the summary after it, so the prediction sheet is read first again.
                    WorkbookItem item = original.InsertObject(sp1, original.Root.Child, WorkbookPlacement.Before);

                    // The inserted sheet is renamed with the prediction-sheet name from the
                    // message resources.
                    item.Name = AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA_WorkbookItemName_PredictionSpreadsheet;

                    CommonFunctions.ReleaseComObject(ref item);
                }

                CommonFunctions.ReleaseComObject(ref sp1);

                MergeSpreadsheet(ref sp2, ref sp4, false, false);
                CommonFunctions.ReleaseComObject(ref sp4);

                if (original != null && sp2 != null)
                {
                    WorkbookItem item = original.InsertObject(sp2, original.Root.Child, WorkbookPlacement.Before);

                    item.Name = AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA_WorkbookItemName_Summary;

                    CommonFunctions.ReleaseComObject(ref item);
                }

                CommonFunctions.ReleaseComObject(ref sp2);


            }
        }

        /// <summary>
        /// Appends s2's variables to s1 through MergeVariables; with bDeleteVars, s2's first
        /// variable is deleted first, so s2 itself is changed. A null sheet on either side does
        /// nothing.
        /// </summary>
        internal static void MergeSpreadsheet(ref Spreadsheet s1, ref Spreadsheet s2, bool bDeleteVars, bool bLastItem)
        {
            if (s1 == null || s2 == null)
                return;

            if (bDeleteVars)
            {
                s2.DeleteVariables(1, 1);
            }

            s1.MergeVariables(s2);
        }



        /// <summary>
        /// Fits column widths, case-name width and row heights to their content, within the caps
        /// MaximumSizeOfColumn and MaximumSizeOfCaseName.
        /// </summary>
        internal static void ResizeSpreadsheetColumns(ref STATISTICA.Spreadsheet spreadsheet)
        {
            // The width cap is in force only while each variable is auto-fitted, so no fitted
            // column comes out wider than MaximumSizeOfColumn.
            spreadsheet.MaximumColumnWidth = MaximumSizeOfColumn;

            for (int i = 1; i <= spreadsheet.NumberOfVariables; i++)
            {
                Range var = spreadsheet.get_Variable(i);
                var.AutoFit();
            }

            // Raised again afterwards so the cap does not bind later width changes.
            spreadsheet.MaximumColumnWidth = 99999;

            // Case names are auto-fitted first and then cut back to MaximumSizeOfCaseName when
            // wider.
            spreadsheet.AutoFitCase();

            if(spreadsheet.CaseNameWidth>MaximumSizeOfCaseName)
                spreadsheet.CaseNameWidth = MaximumSizeOfCaseName;

            // Row heights are fitted case by case, one COM call per case.
            for (int i = 1; i <= spreadsheet.NumberOfCases; i++)
                spreadsheet.get_Case(i).RowsAutoFit();

            spreadsheet.set_DisplayAttribute(SpreadsheetDisplayType.Autofit, false);
        }

        /// <summary>
        /// Object-typed overload; the argument must be a STATISTICA Spreadsheet or the cast throws.
        /// </summary>
        internal static void ResizeSpreadsheetColumns(ref object spreadsheet)
        {
            Spreadsheet spr = (Spreadsheet)spreadsheet;
            ResizeSpreadsheetColumns(ref spr);
        }

        internal static string Seperator { get { return "$%$"; } }
        #endregion

        #endregion
    }
}
