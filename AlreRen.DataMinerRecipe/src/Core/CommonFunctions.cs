using System;
using System.IO;

using System.Windows.Forms;
using STATISTICA;
using Microsoft.Win32;


namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CommonFunctions
    {
        /// <summary>
        /// This method deletes the contents of the directory
        /// pathTpDirectory repeatedly until all the files are
        /// deleted. However, this method is not intended for
        /// deleting the directories.
        /// </summary>
        /// <param name="pathToDirectory"></param>
        public static void DeleteDirectoryContents(string pathToDirectory)
        {
            // delete the contents of the directory using the
            // pathToDirectory value.
            if (!Directory.Exists(pathToDirectory))
            {
                return;
            }

            // Only files directly in this folder are deleted here. Subfolders are emptied by the
            // recursive call further down.
            string[] filenames = Directory.GetFiles(pathToDirectory);

            if (null != filenames && filenames.Length > 0)
            {
                foreach (string filename in filenames)
                {
                    try
                    {
                        // delete the file from the directory
                        File.Delete(filename);
                    }
                    catch (Exception excep)
                    {
                        // Any delete failure stops the whole pass and leaves the remaining files
                        // in place.
                        throw excep;
                    }
                }
            }

            // The top folder itself is kept. Only its contents are removed.
            string[] directories = Directory.GetDirectories(pathToDirectory);

            if (null != directories && directories.Length > 0)
            {
                foreach (string dir in directories)
                {
                    try
                    {
                        // delete all the sub directories in the
                        // given directory.
                        CommonFunctions.DeleteDirectoryContents(dir);


                        // delete the directory once its all deleted.
                        Directory.Delete(dir);
                    }
                    catch (Exception excep)
                    {
                        throw excep;
                    }
                }
            }
        }// end of method

        /// <summary>
        /// Deletes all files if existing. The files are passed as a collection
        /// of string in an ArrayList and converted to individual strings when
        /// deleting. This method that no error maeesages are shown
        /// </summary>
        /// <param name="list">An ArrayList of strings of filenames with complet path</param>
        public static void DeleteFiles(ref System.Collections.ArrayList list)
        {
            // Every file is tried even when an earlier one fails. Only the first error's message
            // is thrown at the end.
            if (list != null && list.Count > 0)
            {
                System.Collections.ArrayList errlist = null;
                foreach (object o in list)
                {
                    try
                    {
                        // Missing files are skipped without error.
                        if (File.Exists(o.ToString()))
                        {
                            File.Delete(o.ToString());
                        }
                    }
                    catch (System.Exception ex)
                    {
                        if (errlist == null)
                        {
                            errlist = new System.Collections.ArrayList();
                        }

                        errlist.Add(ex);
                    }
                }

                if (errlist != null)
                {
                    throw new System.Exception(
                        ((System.Exception)(errlist[0])).Message);
                }
            }// end of if 
        }// end of Method

        public static void ReleaseCOMReference(ref STATISTICA.Spreadsheet obj)
        {
            if (obj != null)
            {
                // The spreadsheet is closed without saving before the reference is dropped.
                var oSpreadsheet = obj as STATISTICA._Spreadsheet;
                try
                {
                    oSpreadsheet.Close(false, oSpreadsheet.Name);
                }
                catch
                {

                }
                try
                {
                    CommonFunctions.ReleaseComObject(ref obj);
                }
                catch
                {
                    // If the release throws, the caller's reference is left unchanged.
                    return;
                }
                obj = null;
            }

        }// end of method

        /// <summary>
        /// This function checks if the filename 
        /// passed to this function is a valid
        /// STATISTICA Spreadsheet or not.
        /// </summary>
        public static bool IsFileSTATISTICASpreadsheet(STATISTICA.Application Application,
            string filename)
        {
            bool retval = false;
            // Check if the file for the workbook exists
            if (File.Exists(filename))
            {
                Spreadsheet spreadsheet = null;
                try
                {
                    // The file counts as a spreadsheet only if it opens without an exception. It
                    // is opened with false as the second argument and closed again straight away.
                    spreadsheet = (STATISTICA.Spreadsheet)Application.Spreadsheets.Open(filename, false);
                    retval = true;
                }
                catch
                {

                }

                if (spreadsheet != null)
                    CommonFunctions.ReleaseCOMReference(ref spreadsheet);

                return retval;
            }
            else
                return retval;
        }// end 0f function
        #region COM_BlateObject

        /// <summary>
        /// Returns the path for the file without the file's extension
        /// with no initial dot. Here for the customer file and the
        /// workbook file
        /// </summary>
        /// <param name="path">The path to the file</param>
        /// <returns>A string value for the path with the extension of the
        /// file excluded. If the path is not a proper path, null will
        /// be returned. </returns>
        public static string get_PathWithoutExtension(string path)
        {
            string pathWithOutExt = null;
            // LastIndexOf looks at the whole path, so a dot in a folder name with no extension in
            // the file name cuts inside the folder part.
            int indexPos = path.LastIndexOf(".");

            // An index of 0 means a leading dot, such as ".sta". That path is returned whole, as
            // is one with no dot at all.
            if (indexPos > 0)
            {
                pathWithOutExt = path.Substring(0, indexPos);
            }
            else
            {
                pathWithOutExt = path;
            }
            return pathWithOutExt;
        }// end of method

        /// <summary>
        /// Release the reference to the COM object so that
        /// the object can be used by other programs or
        /// if the reference has to be removed
        /// </summary>
        /// <param name="o">A STATISTICA COM Object</param>
        public static void ReleaseComObject(ref STATISTICA.Workbook o)
        {
            // Each overload only nulls the caller's reference and forces a full collection with
            // finalizers. It never calls Marshal.ReleaseComObject.
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Report o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Macro o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Spreadsheet o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref SolteNor.Graph o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref object o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Window o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref DICTIONARYLib.Dictionary o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.WorkbookItem o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICADataMiner.DataMiner o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICADataMiner.DataMinerNodes o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICADataMiner.DataMinerNode o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.InputDescriptor o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.ProcessMD o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA._Spreadsheet o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.InputSpreadsheet o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.StaDocuments o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.StaDocCollection o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

        }

        public static void ReleaseComObject(ref STATISTICA.VarBundles o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Border o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref WSClientLib.WSClient o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Analysis o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STABasicStatistics.BasStartup o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STABasicStatistics.BasDescriptiveStatistics o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Range o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref STATISTICA.Application o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref DebugLog.DbgLog o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref SolteNor.Plot o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref SolteNor.Plot2D o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref SolteNor.Plots2D o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public static void ReleaseComObject(ref SolteNor.Layout2D o)
        {
            o = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }        
        #endregion

        /// <summary>
        /// This function checks if the given file is being used by another application or not
        /// </summary>
        /// <param name="filenamewithpath"></param>
        public static bool IsFileBeingUsedByAnotherProcess(string filenamewithpath, string pathtoworkingdirectory)
        {
            // The file is moved to this fixed name in the working directory and then back. Any
            // failure is taken to mean the file is in use.
            string filename = "xxxyyyyzzzz.sta";
            try
            {
                FileInfo fileinfo = new FileInfo(filenamewithpath);
                fileinfo.MoveTo(pathtoworkingdirectory + "\\" + filename);
                // If the second move fails, it is tried once more before the method reports the
                // file as in use.
                try
                {
                    fileinfo.MoveTo(filenamewithpath);
                }
                catch
                {
                    fileinfo.MoveTo(filenamewithpath);
                    throw;
                }
            }
            catch
            {
                return true;
            }
            return false;
        }// end of Method

        /// <summary>
        /// This function makes a copy of the source file in all the destination files
        /// </summary>
        /// <param name="sourcefile"></param>
        /// <param name="destinationfiles"></param>
        public static bool MakeCopiesOfFile(string sourcefile, string[] destinationfiles, string pathtoworkingdirectory)
        {
            //Check if the source file exists
            if (File.Exists(sourcefile))
            {
                // check all the destination files
                for (int i = 0; i < destinationfiles.Length; i++)
                {
                    if (File.Exists(destinationfiles.GetValue(i).ToString()))
                    {
                        if (IsFileBeingUsedByAnotherProcess(destinationfiles.GetValue(i).ToString(), pathtoworkingdirectory))
                            return false;
                    }// end of destination file 
                }// end of for loop

                // copy the source file to each of the destination files
                for (int i = 0; i < destinationfiles.Length; i++)
                {
                    // Targets are overwritten. A copy that fails here throws instead of returning
                    // false.
                    File.Copy(sourcefile, destinationfiles.GetValue(i).ToString(), true);
                }// end of for loop
                return true;
            }
            else
            {
                return false;
            }// end of else
        }// end of method

        /// <summary>
        /// Checks if the names are valid according to STATISTICA syntax
        /// </summary>
        /// <param name="collectionofnames">The names to be tested</param>
        /// <param name="arrayofchar">The characters not allowed in a name</param>
        /// <returns>True - if the names are valid STATISTICA variable names</returns>
        public static bool IsValidCharactersInVarName(System.Collections.ArrayList collectionofnames, char[] arrayofchar)
        {
            // The method returns false as soon as one name contains any character from the
            // disallowed set. An empty list counts as valid.
            for (int i = 0; i < collectionofnames.Count; i++)
                if (StringContainsCharacter(collectionofnames[i].ToString(), ref arrayofchar))
                    return false;
            return true;
        }

        /// <summary>
        /// Checks if the first string contains any character of the second string
        /// </summary>
        /// <param name="name">The name to be checked for</param>
        /// <param name="c">And array of character</param>
        /// <returns>False if the character is not part of the array of character</returns>
        private static bool StringContainsCharacter(string name, ref char[] c)
        {
            for (int i = 0; i < c.Length; i++)
                if (name.IndexOf(c[i]) >= 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns the list in a string list. This is used for setting the display values.
        /// </summary>
        /// <param name="list">List of items to be displayed</param>
        /// <returns>a string for the list</returns>
        public static string stringValueForArray(System.Collections.ArrayList list)
        {
            string val = "";
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                    val = val + list[i].ToString() + " ";
            }
            return val;
        }

        public static string displayValueForArray(System.Collections.ArrayList list)
        {
            string var = stringValueForArray(list);
            // Only a null or empty list falls back to the None resource.
            if (var.Length > 0)
                return var;
            else
                return AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_None;
        }

        public static void VariableNumberList(ref STATISTICA.Spreadsheet spreadsheet,
            System.Collections.ArrayList VariableNames, ref int[] VarList1, ref int nvars1)
        {
            if (VariableNames != null)
            {
                // VarList1 must already hold at least VariableNames.Count entries. Only the first
                // nvars1 entries are sorted ascending.
                for (int i = 0; i < VariableNames.Count; i++)
                    VarList1[i] = ((_Spreadsheet)spreadsheet).VariableNumber(VariableNames[i].ToString());
                nvars1 = VariableNames.Count;
                System.Array.Sort(VarList1, 0, nvars1);
            }// end of is not null
        }// end of method

        /// <summary>
        /// apply transformation 
        /// </summary>
        /// <param name="transformfunction"></param>
        public static bool ApplyTransformations(ref object spreadsheet,string transformfunction)
        {
            // Null or empty text is a no-op and counts as success.
            if (transformfunction != null && transformfunction.Length > 0)
            {
                object TrimmedText = null;
                TrimmedText = (object)transformfunction;
                try
                {
                    // Non-blank text is converted to the international format before it runs. The
                    // spreadsheet is saved only when the call returns 1.
                    if (transformfunction != null && transformfunction.Trim().Length > 0)
                        STATISTICAFunctionsAddIn.PARSE_TEXT_TO_SPECFORMAT(ref TrimmedText, STATISTICAFunctionsAddIn.PARSE_TO_INTERNATIONAL);
                    if (STATISTICAFunctionsAddIn.TransformationFunction(ref spreadsheet, ref TrimmedText, 1) == 1)
                        ((_Spreadsheet)((Spreadsheet)spreadsheet)).Save();
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This method returns the seconds part of the current
        /// DateTime, if more random integers are required,
        /// function can be changed
        /// </summary>
        /// <returns>returns second part from the current DateTime</returns>
        public static string RandomNumberString()
        {
            // This gives only the seconds of the clock, 0 to 59, so calls within the same second
            // give the same value.
            return DateTime.Now.Second.ToString();
        }// end of Method


        //Delete file is deleting datafile if It is existing
        /// <summary>
        /// 
        /// </summary>
        /// <param name="filename"></param>
        public static void DeleteFile(string filename)
        {
            if (filename != null)
            {
                // Check if the file for the DataFile exists
                if (File.Exists(filename))
                    File.Delete(filename);
            }// end of file exists
        }

        //Generic dialog open method   
        /// <summary>
        /// This method opens a standard open file dialog
        /// and returns the file name chosen by the user
        /// </summary>
        internal static string OpenFileDialog(System.Windows.Forms.IWin32Window owner)
        {
            string filename = null;
            System.Windows.Forms.OpenFileDialog oOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            if (DialogResult.OK == oOpenFileDialog.ShowDialog(owner))
            {
                filename = oOpenFileDialog.FileName;
            }
            // Dispose runs only when ShowDialog does not throw. Cancel returns null.
            oOpenFileDialog.Dispose();
            return filename;
        }

        /// <summary>
        /// This function compares two array
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        internal static bool IsArrayOfStringEqual(string[] x, string[] y)
        {
            // if they are not there at all
            if (x == null && y == null)
            {
                return true;
            }
            else if (x == null)
            {
                // if x is null and y is not null but is empty then return true
                return y.Length == 0;
            }
            else if (y == null)
            {
                // if y is null and x is not null but is empty then return true
                if (x.Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (x.Length == y.Length)
            {
                for (int i = 0; i < x.Length; i++)
                {
                    // Items are compared in order with Equals, so a null item in x throws.
                    if (!x[i].Equals(y[i]))
                        return false;
                }
                return true;
            }
            else
                return false;            
        }

        internal static void Copy(ref System.Collections.ArrayList l, ref string[] str)
        {
            if (str != null)
            {
                if (str.Length > 0)
                {
                    foreach (string s in str)
                    {
                        // skip if null
                        if (s != null)
                        {
                            // The list is created only when at least one non-null string is added.
                            // Otherwise a null list stays null.
                            if (l == null)
                                l = new System.Collections.ArrayList();

                            l.Add(s);
                        }
                    }
                }
            }
        }

        internal static object SetObjectToNaN(object o)
        {
            // Null, blank or non-double values become NaN. Doubles are returned unchanged.
            if (o != null && !o.ToString().Trim().Equals(""))
            {
                if (!IsObjectDouble(o))
                    return double.NaN;
            }
            else
                return double.NaN;
            return o;
        }

        internal static bool IsObjectDouble(object o)
        {
            try
            {
                // This is an unboxing cast, so only a boxed double passes. A boxed int or a
                // numeric string returns false.
                double d = (double)(o);
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts the array into an ArrayList
        /// </summary>
        internal static System.Collections.ArrayList ConvertArryToArrayList(Array a)
        {
            if (a == null)
                return null;
            else
            {
                System.Collections.ArrayList al = new System.Collections.ArrayList();
                foreach (object o in a)
                    al.Add(o);
                return al;
            }
        }

        internal static System.Collections.ArrayList Copy(System.Collections.ArrayList al)
        {
            if (al == null)
                return null;
            else
            {
                System.Collections.ArrayList alret = new System.Collections.ArrayList();
                foreach (object o in al)
                    alret.Add(o);

                return alret;
            }
        }

        internal static void CallHelp(string helpID)
        {
            int iHelpID = 25568;
                // The default 25568 is always overwritten. A non-numeric helpID throws from
                // int.Parse.
                iHelpID = int.Parse(helpID);
            System.Diagnostics.Trace.WriteLine("Help ID " + helpID.ToString());
            AlreRen.DataMinerRecipe.View.ApplicationView.WinHelpSTATISTICA(iHelpID, 1);
        }

        internal static bool PointInControl(System.Windows.Forms.Control c, System.Drawing.Point point)
        {
            // All edges are exclusive, so a point on the border counts as outside. The check uses
            // Location, which is in the parent's coordinates.
            if (c.Location.X + c.Size.Width > point.X && c.Location.X < point.X)
            {
                if (c.Location.Y < point.Y && c.Location.Y + c.Size.Height > point.Y)
                    return true;
            }
            return false;
        }

        internal static bool IsArrayListEqual(System.Collections.ArrayList alOne, System.Collections.ArrayList alTwo)
        {
            if (alOne == null && alTwo == null)
                return true;
            else if (alOne == null && alTwo != null)
                return false;
            else if (alOne != null && alTwo == null)
                return false;
            else if (alOne.Count != alTwo.Count)
                return false;

            for (int i = 0; i < alOne.Count; i++)
            {
                // The check is by membership only, so ["a","a"] and ["a","b"] compare equal. Order
                // is ignored.
                if (!alTwo.Contains(alOne[i]))
                    return false;
            }
            return true;
        }

        #region File stream area
        internal static void WriteStringToFile(string filename, string pmml, System.Text.Encoding encoding)
        { 
            // The file is overwritten. The writer is not closed if Write throws.
            StreamWriter stream = new StreamWriter(filename, false, encoding);
            stream.Write(pmml);
            stream.Close();
        }

        internal static string ReadTextFromFile(string filename, System.Text.Encoding encoding)
        {
            StreamReader stream = new StreamReader(filename, encoding);
            string retval = stream.ReadToEnd();
            stream.Close();
            return retval;
        }

        #endregion
       
    }//end of class 
}
