/*
 * Writes the node's single input spreadsheet to an HDFS file as delimited text. Edit works on a
 * copy of Parameters, sets the case-name options from the input spreadsheet, shows a modal dialog,
 * and commits the copy only on OK. Execute validates the parameters, picks the field and case
 * delimiters, and exports the whole sheet to a local temp file. It then uploads that file under a
 * temporary HDFS name next to the target, deletes the target, and renames the temp file onto it.
 * Each HDFS step runs under its own impersonation context, which is disposed right after the step.
 * The browse handlers write the chosen server and path back into the dialog's view model.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Window = System.Windows.Window;
using STATISTICA;
using STATISTICADataMiner;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Data Miner Node to Export Data to File
    /// </summary>
    [Guid("c9e2a505-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class HdfsExportData : DataManagementModelBase, STATISTICADataMiner.IDMNode, IHdfsExportCommmands, IModelUnitTesting
    {
        /// <summary>
        /// The returned value is treated as a raw token handle, and GetImpersonationContext treats
        /// zero as "do not impersonate".
        /// </summary>
        [DllImport("stl_util.dll", EntryPoint = "GetUserImpersonationToken")]
        private static extern int GetUserImpersonationToken();
        /// <summary>
        /// Default Constructor
        /// </summary>
        public HdfsExportData()
            : base()
        {
        }


        /// <summary>
        /// Data Miner Node Edit method
        /// </summary>
        /// <param name="bChangesMade"></param>
        /// <param name="bOutputDatasetChanged"></param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both flags stay false if the dialog is cancelled or closed, so the node is not
            // marked as changed.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Cast the model's parameter object as the ViewModel for HdfsExportData
            ViewModel.Nodes.DataManagement.HdfsExportData oViewModel = Parameters.CreateCopy() as ViewModel.Nodes.DataManagement.HdfsExportData;

            // Wire up the browse button click of ViewModel
            oViewModel.WireCommands(this);

            // This may be null when there is no usable input, and then the case-name options are
            // left as stored.
            _Spreadsheet data = SpreadsheetForEditFunction() as _Spreadsheet;

            if (data != null)
            {
                // A zero CaseNameLength means the spreadsheet has no case names, so exporting them
                // cannot be offered.
                bool hasCaseNames = data.CaseNameLength != 0;

                // With no valid export path yet, such as a newly added node, the checkbox is both
                // checked and enabled exactly when case names exist.
                if (!oViewModel.Specifications.IsHdfsExportPathValid)
                {
                    oViewModel.Specifications.ExportDataCaseNamesToFirstColumn = hasCaseNames;
                    oViewModel.Specifications.EnableExportDataCaseNames = hasCaseNames;
                }
                else
                {
                    // With a valid path already set, the user's earlier checkbox choice is kept
                    // when case names exist and only its enabled state is refreshed. Without case
                    // names, the option is forced off and disabled.
                    if (!hasCaseNames)
                    {
                        oViewModel.Specifications.ExportDataCaseNamesToFirstColumn = hasCaseNames;
                        oViewModel.Specifications.EnableExportDataCaseNames = hasCaseNames;
                    }
                    else if (hasCaseNames)
                    {
                        oViewModel.Specifications.EnableExportDataCaseNames = hasCaseNames;
                    }
                }
            }

            // The dialog edits only the copy, so Cancel leaves Parameters untouched.
            View.HdfsExportData window = new View.HdfsExportData()
            {
                // Set the Window's DataContext to be the ViewModel
                DataContext = oViewModel
            };

            // Launch the window as a modal dialog box
            bool? dialogResult = window.ShowDialog(HWNDParent, this);

            // If OK was clicked (or ModalDialogOverrideOKResult is true)...
            if ((dialogResult.HasValue) && (dialogResult.Value))
            {
                // The DataContext is the same copy created above, now holding the user's edits.
                ViewModel.Nodes.DataManagement.HdfsExportData resultParameters = (ViewModel.Nodes.DataManagement.HdfsExportData)window.DataContext;

                // Set the node's Parameters to be the window's (updated) DataContext
                Parameters = resultParameters;
                // Both flags are set on OK even if no value actually changed.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        /// <summary>
        /// Builds a temp HDFS path in the same folder as the target, so the final Rename stays
        /// within that folder. For example, "/data/out.txt" gives folder "/data/", name "out.txt",
        /// and result "/data/out.txt " followed by a new GUID. A path without '/' is placed under
        /// "/".
        /// </summary>
        string CreateHdfTempFileName()
        {
            string nameSufix = " ";

            string hdfsPath = Parameters.Specifications.HdfsExportPath;
            var lastIndex = hdfsPath.LastIndexOf('/');
            var sName = lastIndex != -1 ? hdfsPath.Substring(lastIndex + 1) : hdfsPath;
            // Substring up to lastIndex + 1 keeps the trailing slash, so folder and name can be
            // joined directly.
            var sFolder = lastIndex != -1 ? hdfsPath.Substring(0, lastIndex + 1) : "/";
            var sSufix = sName + nameSufix + Guid.NewGuid().ToString();
            // Only the name part is limited to 255 characters. When it is too long, the GUID is
            // moved to the front before truncating, so the cut removes the tail of the original
            // name and the unique GUID survives.
            if (sSufix.Length > 255)
            {
                sSufix = Guid.NewGuid().ToString() + nameSufix + sName;
                sSufix = sSufix.Substring(0, 255);
            }

            return sFolder + sSufix;
        }

        /// <summary>
        /// Safe(non - throwing) delete of the remote temp file
        /// </summary>
        /// <param name="sHdfsTempFileName"></param>
        void SafeDeleteHdfsTempFile(string sHdfsTempFileName)
        {
            // Used only on failure paths, so a cleanup error cannot replace the exception that is
            // being rethrown.
            try
            {
                HDFSSupport.Delete(Parameters.Specifications.ServerID, sHdfsTempFileName);
            }
            catch
            {
                // failures are ignored
            }
        }

        /// <summary>
        /// Data Miner Node Execute method
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // The input must be an array or a single InputDescriptor. Null or any other type fails
            // with E_FAIL.
            if ((inputDescriptorArray == null) ||
                 ((inputDescriptorArray.GetType().BaseType != typeof(Array)) && !(inputDescriptorArray is global::STATISTICA.InputDescriptor)))
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY,
                                                                      ComExceptionCodes.E_FAIL);
            }


            try
            {
                // Validation errors are turned into a COMException with the same message, which is
                // the error form this COM node raises.
                Parameters.Validate();
            }
            catch (ValidateOnOKException exc)
            {
                throw new System.Runtime.InteropServices.COMException(exc.Message, ComExceptionCodes.E_FAIL);
            }

            // GetTempFileName creates the local file now, and the outer finally deletes it on
            // every path.
            string tmpFileName = Path.GetTempFileName();
            try
            {
                _Spreadsheet spreadsheet = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData) as _Spreadsheet;

                int nCases = spreadsheet.NumberOfCases;

                // Tab is the fallback when no delimiter option is set. The options are checked in
                // order, and the first true one wins.
                string sDelimeter = "\t";

                if (Parameters.Specifications.ExportDataTab)
                    sDelimeter = "\t";
                else if (Parameters.Specifications.ExportDataSpace)
                    sDelimeter = " ";
                else if (Parameters.Specifications.ExportDataComma)
                {
                    // | STATISTICA-118 Exporting Data to Text/CSV fails with non-US system locale.
                    if (Parameters.Specifications.ExportDataUseEnglishFormatting)
                        sDelimeter = ",";
                    else
                        sDelimeter = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                    // \STATISTICA-118
                }
                else if (Parameters.Specifications.ExportDataSemicolon)
                    sDelimeter = ";";
                else if (Parameters.Specifications.ExportDataOther)
                {
                    // An empty "Other" delimiter is an error. A non-empty one may be several
                    // characters long.
                    if (Parameters.Specifications.ExportDataOtherText.Length > 0)
                    {
                        // A delimiter equal to the current culture's decimal separator, or "."
                        // when English formatting is on, is rejected because it would collide with
                        // the decimal point in exported numbers.
                        sDelimeter = Parameters.Specifications.ExportDataOtherText;
                        // | STATISTICA-185128 "Export to textfile" does not allow the decimal separator as delimiter ("." if "UseEnglish").
                        if (sDelimeter == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                            (Parameters.Specifications.ExportDataUseEnglishFormatting && sDelimeter == "."))
                        {
                            throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_ERROREXPORTINGDATAINVALIDOTHER,
                                                              ComExceptionCodes.E_FAIL);
                        }
                        // \STATISTICA-185128
                    }
                    else
                        throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_ERROREXPORTINGDATA, ComExceptionCodes.E_FAIL);
                }


                // Windows line endings are the fallback when no case-delimiter option is set.
                String sCaseDelimiter = "\r\n";

                if (Parameters.Specifications.ExportCaseDelimiterUnix)
                    sCaseDelimiter = "\n";
                else if (Parameters.Specifications.ExportCaseDelimiterWindows)
                    sCaseDelimiter = "\r\n";
                else if (Parameters.Specifications.ExportCaseDelimiterMac)
                    sCaseDelimiter = "\r";
                else if (Parameters.Specifications.ExportCaseDelimiterOther)
                {
                    if (Parameters.Specifications.ExportCaseDelimiterOtherText.Length > 0)
                        sCaseDelimiter = Parameters.Specifications.ExportCaseDelimiterOtherText;
                    else
                        throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_ERROREXPORTINGDATA, ComExceptionCodes.E_FAIL);
                }

                // Rows 1..NumberOfCases and columns 1..NumberOfVariables cover the whole
                // spreadsheet. A false return becomes an E_FAIL COMException.
                if (!spreadsheet.ExportTextEnh(tmpFileName, 1, 1, spreadsheet.NumberOfCases, 1, spreadsheet.NumberOfVariables, sCaseDelimiter, sDelimeter,
                        Parameters.Specifications.ExportDataCaseNamesToFirstColumn,
                        Parameters.Specifications.ExportDataVariableNamesToFirstRow,
                        false, Parameters.Specifications.ExportDataIncludeLongVariableName,
                        Parameters.Specifications.ExportDataUseTextLabels,
                        Parameters.Specifications.ExportDataUseDisplayFormatting,
                        Parameters.Specifications.ExportDataUseEnglishFormatting, true))
                {
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_ERROREXPORTINGDATA, ComExceptionCodes.E_FAIL);
                }

                // The upload goes to a temp name first, so the existing destination is not touched
                // until the upload has succeeded.
                string hdfTempFileName = CreateHdfTempFileName();

                string dstHdfPath = Parameters.Specifications.HdfsExportPath;

                // The token is read once and reused for all three HDFS steps: upload, delete and
                // rename.
                Int32 userToken = GetUserImpersonationToken();

                WindowsImpersonationContext ImpersonationContext = null;

                try
                {
                    //upload file into HDFS
                    try
                    {
                        // For a zero token this yields null, and SafeDispose ignores null, so the
                        // upload runs under the current identity.
                        ImpersonationContext = GetImpersonationContext(userToken); //It's Ok if it's null
                        HDFSSupport.UploadFile(tmpFileName, Parameters.Specifications.ServerID, hdfTempFileName);
                    }
                    finally
                    {
                        // This inner finally runs before the outer catch, so the cleanup delete
                        // there runs without impersonation.
                        SafeDispose(ref ImpersonationContext);
                    }
                }
                catch (Exception e)
                {
                    SafeDeleteHdfsTempFile(hdfTempFileName);
                    throw e;
                }

                //remove dest file
                try
                {
                    try
                    {
                        ImpersonationContext = GetImpersonationContext(userToken); //It's Ok if it's null
                        // If deleting the destination fails, the temp file is removed and the
                        // error propagates. The destination is left as it was.
                        HDFSSupport.Delete(Parameters.Specifications.ServerID, dstHdfPath);
                    }
                    finally
                    {
                        SafeDispose(ref ImpersonationContext);
                    }
                }
                catch (Exception e)
                {
                    //if it cannot delete dest file, delete temp file
                    SafeDeleteHdfsTempFile(hdfTempFileName);
                    throw e;
                }


                //rename source file
                try
                {
                    ImpersonationContext = GetImpersonationContext(userToken); //It's Ok if it's null
                    // Rename is the last step, and only after it does dstHdfPath hold the new
                    // data. An exception here propagates after impersonation ends and the local
                    // file is deleted.
                    HDFSSupport.Rename(Parameters.Specifications.ServerID, hdfTempFileName, dstHdfPath);
                }
                finally
                {
                    SafeDispose(ref ImpersonationContext);
                }
            }
            finally
            {
                // Runs on success and on every exception path above, so the local export file is
                // always deleted.
                File.Delete(tmpFileName);
            }
        }

        /// <summary>
        /// A zero token returns null. Any other value is wrapped as an IntPtr and impersonated, and
        /// the caller must dispose the result to revert to the previous identity.
        /// </summary>
        WindowsImpersonationContext GetImpersonationContext(int Token)
        {
            if (Token == 0)
                return null;

            return WindowsIdentity.Impersonate(new System.IntPtr(Token));
        }

        /// <summary>
        /// Taking the context by ref lets this reset the caller's variable to null, so the same
        /// variable can be reused for the next step and a second call does nothing.
        /// </summary>
        void SafeDispose(ref WindowsImpersonationContext ImpersonationContext)
        {
            if (ImpersonationContext != null)
            {
                ImpersonationContext.Dispose();
                ImpersonationContext = null;
            }
        }

        /// <summary>
        /// The getter casts the base _Parameters to this node's view model type.
        /// </summary>
        private ViewModel.Nodes.DataManagement.HdfsExportData Parameters { get { return (ViewModel.Nodes.DataManagement.HdfsExportData)_Parameters; } set { _Parameters = value; } }

        /// <summary>
        /// Data Miner Node NewParameters property
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                // A fresh view model with default specifications for a newly created node.
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.HdfsExportData();
            }
        }


        public STATISTICADataMiner.DMNodePlacement Placement 
        {
            get { return DMNodePlacement.scDMPlacementReport; }
        }

        /// <summary>
        /// The maximum number inputs for this node is 1
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <returns></returns>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        public string CLSID
        {
            // The same GUID as the class's Guid attribute, written without braces.
            get { return "c9e2a505-3d45-11d4-9ff4-00c04fa0d540"; }
        }

        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            // Put the Resource number here...
            pvIcon = 61157;
        }

        /// <summary>
        /// The Browse button handler
        /// </summary>
        /// <param name="sender">The Browse button</param>
        public void ExecuteBrowse(object sender)
        {
            // The sender must be a Button whose DataContext is this node's view model, or the
            // casts throw. The browser opens at the current server and path in save mode and is
            // owned by the dialog window.
            Button sender_as_btn = (Button)sender;
            ViewModel.Nodes.DataManagement.HdfsExportData vWrapper = (ViewModel.Nodes.DataManagement.HdfsExportData)sender_as_btn.DataContext;
            Window parentWin = Window.GetWindow(sender_as_btn);

            var fileBrowser = new View.HDFS.HdfsBrowser(vWrapper.Specifications.ServerID, vWrapper.Specifications.HdfsExportPath);
            fileBrowser.ForSave = true;
            fileBrowser.Owner = parentWin;
            bool? dr = fileBrowser.ShowDialog();

            // On Cancel or close nothing changes. On OK the values go into the dialog's copy, so
            // they reach Parameters only if the Edit dialog is also accepted.
            if (dr.HasValue && dr.Value)
            {
                vWrapper.Specifications.ServerID = fileBrowser.Server.ID;
                vWrapper.Specifications.HdfsExportPath = fileBrowser.SelectedPath;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Same browse logic as ExecuteBrowse, in event-handler form.
        /// </summary>
        protected void _Parameters_SelectHDFSOutput(object sender, EventArgs e)
        {
            Button sender_as_btn = (Button)sender;
            ViewModel.Nodes.DataManagement.HdfsExportData vWrapper = (ViewModel.Nodes.DataManagement.HdfsExportData)sender_as_btn.DataContext;
            Window parentWin = Window.GetWindow(sender_as_btn);

            var fileBrowser = new View.HDFS.HdfsBrowser(vWrapper.Specifications.ServerID, vWrapper.Specifications.HdfsExportPath);
            fileBrowser.ForSave = true;
            fileBrowser.Owner = parentWin;
            bool? dr = fileBrowser.ShowDialog();

            if (dr.HasValue && dr.Value)
            {
                // The user picked a file
                vWrapper.Specifications.ServerID = fileBrowser.Server.ID;
                // Setting the path here lets the Edit dialog show the chosen location at once.
                vWrapper.Specifications.HdfsExportPath = fileBrowser.SelectedPath;
            }
        }

        #endregion
    }
}
