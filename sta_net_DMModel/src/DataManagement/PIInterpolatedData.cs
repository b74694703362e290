/*
 * A COM-visible data acquisition node. It gathers PI connection settings, tags, a time range and
 * either a sampling interval or an observation count through an application dialog, and stores
 * them in its specification. When executed, it asks the host application for an interpolated-data
 * spreadsheet. EditParameters sends copies of the spec values to the dialog by reference and
 * writes the edited values back only when the dialog returns true. Execute picks one of four
 * application calls, based on SampItvlFlag and on whether an input is connected, and wraps the
 * result in a clone of the input descriptor. GetOutputDatasetStructure either returns the existing
 * input descriptor or runs Execute with IsComplete cleared to build a structure.
 */
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using System;
using System.Runtime.InteropServices;

using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using ErrorMessages = AlreRen.DataMinerNodes.Model.Support.ErrorMessages;
using PIInterpolatedData_ViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIInterpolatedData;
using PIInterpolatedData_Spec = AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIInterpolatedDataSpec;
using DMIconType = STATISTICADataMiner.DMIconType;
using DMNodePlacement = STATISTICADataMiner.DMNodePlacement;
using ViewModelEventArgs = AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// This GUID must stay identical to the string returned by CLSID, which is the same value
    /// wrapped in braces.
    /// </summary>
    [Guid("c9e2a2d4-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PIInterpolatedData : DataManagementSTATISTICADialogBased, IModelUnitTesting, IDMNode
    {
        #region Parameters

        /// <summary>
        /// Casts the base _Parameters, so it expects a PIInterpolatedData view model to be stored
        /// there; any other type makes the getter throw InvalidCastException.
        /// </summary>
        private PIInterpolatedData_ViewModel Parameters
        {
            get { return (PIInterpolatedData_ViewModel)_Parameters; }
            set { _Parameters = value; }
        }

        private PIInterpolatedData_Spec Spec
        {
            get { return (PIInterpolatedData_Spec)Parameters.Specifications; }
        }

        /// <summary>
        /// Each read builds a new, separate view model instance rather than returning the current
        /// Parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new PIInterpolatedData_ViewModel();
            }
        }

        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 8231;
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAcquisition; }
        }

        /// <summary>
        /// The GUID text must match the Guid attribute on the class; if one changes without the
        /// other, the two identities disagree.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a2d4-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        #endregion

        #region Dialog

        /// <summary>
        /// Expects args.Parameters to be this node's view model. It edits that object's
        /// Specifications, not the node's own Spec property.
        /// </summary>
        public override void EditParameters(object val, ViewModelEventArgs args)
        {
            var Params = args.Parameters as PIInterpolatedData_ViewModel;
            var Specs = (PIInterpolatedData_Spec)Params.Specifications;

            object serverCell = Specs.servers;
            object userCell = Specs.users;
            object pwdCell = Specs.pwds;
            object tagsCell = Specs.tags;
            object startDtTmCell = Specs.startDate;
            object endDtTmCell = Specs.stopDate;
            bool SampItvlFlag = Specs.SampItvlFlag;
            string SampItvl = Specs.SampItvl;
            int Obs = Specs.Obs;
            bool filterExprFlag = Specs.filterExprFlag;
            string filterExpr = Specs.filterExpr;
            int Show = Specs.Show;
            bool goodOnly = Specs.goodOnly;
            // A null users array counts as zero users, so no disable flags are built and
            // disablePassword stays null.
            int numUsers = Specs.users == null ? 0 : Specs.users.Length;
            bool[] disablePassword = null;

            // Marks each user slot whose name is null or empty. For example, users {"a", ""} give
            // flags {false, true}, and slot 1 later gets an empty user and an empty password.
            if (numUsers > 0)
            {
                disablePassword = new bool[numUsers];
                for (int ii = 0; ii < numUsers; ++ii)
                {
                    disablePassword[ii] = Specs.users[ii] == null || Specs.users[ii].Length == 0;
                }
            }

            // Stays null if the dialog call throws; only an explicit true result leads to the
            // write-back below, so a cancelled dialog leaves the spec untouched.
            bool? retResult = null;
            try
            {
                retResult = ThisNodePtr.Application.get_PIInterpolatedDataDialog(
                                    ref serverCell,
                                    ref userCell,
                                    ref pwdCell,
                                    ref tagsCell,
                                    ref startDtTmCell,
                                    ref endDtTmCell,
                                    ref SampItvlFlag,
                                    ref SampItvl,
                                    ref Obs,
                                    ref filterExprFlag,
                                    ref filterExpr,
                                    ref Show,
                                    ref goodOnly);
            }
            catch (Exception Ex)
            {
                // An exception whose message exactly equals the no-SDK text gets its own dedicated
                // message; any other failure shows the generic message followed by the exception
                // text. The early return keeps every spec value as it was.
                ShowErrorMessage(String.Compare(Ex.Message, ErrorMessages.ID_PIXX_ERRORMSG_NOSDK) == 0 ? ErrorMessages.ID_PIXX_ERRORMSG_NOSDK_OUT : ErrorMessages.ID_PIXX_ERRORMSG_1 + " : " + Ex.Message);
                return;
            }

            if (retResult == true)
            {
                // Tags are checked before servers, and either check returning leaves the spec
                // unchanged, because all assignments happen at the end.
                if (tagsCell == null)
                {
                    ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDTAGSELECTION);
                    return;
                }

                if (serverCell == null)
                {
                    ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDSERVERSELECTION);
                    return;
                }
                // A string[] from the dialog also passes this cast through array covariance.
                // Array.Copy then converts each element to string, and any non-string element
                // makes the copy throw before anything is saved.
                object[] cellObjects = serverCell as object[];

                string[] servers = new string[cellObjects.Length];
                Array.Copy(cellObjects, servers, cellObjects.Length);

                cellObjects = userCell as object[];
                string[] users = new string[cellObjects.Length];
                // Every returned entry is copied; only the first numUsers entries are checked
                // against disablePassword, so with numUsers 0 the null array is never touched.
                int n = cellObjects.Length;
                for (int i = 0; i < n; ++i)
                {
                    // Each returned element is read as a string, so a string[] or an object[]
                    // from the dialog both work.
                    if (i < numUsers && disablePassword[i]) users[i] = string.Empty;
                    else users[i] = cellObjects[i] as string;
                }

                // Passwords use the disable flags derived from user names, so a blank user name
                // also blanks the password in the same slot; slots past numUsers keep whatever the
                // dialog returned.
                cellObjects = pwdCell as object[];
                string[] pwds = new string[cellObjects.Length];
                n = cellObjects.Length;
                for (int i = 0; i < n; ++i)
                {
                    if (i < numUsers && disablePassword[i]) pwds[i] = string.Empty;
                    else pwds[i] = cellObjects[i] as string;
                }

                cellObjects = tagsCell as object[];
                string[] tags = new string[cellObjects.Length];
                Array.Copy(cellObjects, tags, cellObjects.Length);

                // Writing back happens only after every array has been converted, so a conversion
                // failure above cannot leave the spec half updated.
                Specs.servers = servers;
                Specs.users = users;
                Specs.pwds = pwds;
                Specs.tags = tags;
                // A date cell that is not a string is stored as null.
                Specs.startDate = startDtTmCell as string;
                Specs.stopDate = endDtTmCell as string;
                Specs.SampItvlFlag = SampItvlFlag;
                Specs.SampItvl = SampItvl;
                Specs.Obs = Obs;
                Specs.filterExprFlag = filterExprFlag;
                Specs.filterExpr = filterExpr;
                Specs.Show = Show;
                Specs.goodOnly = goodOnly;
            }
        }

        #endregion

        #region IDMNode Members

        /// <summary>
        /// The node accepts at most one upstream connection.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        /// <summary>
        /// Input is optional: with no connected sources it reports false and runs standalone, using
        /// the application calls without a spreadsheet.
        /// </summary>
        public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            if (DataMiner.GetInputDataSourceCount(pThisNode) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Delegates to the base Edit2, which drives the dialog path that ends in EditParameters.
        /// </summary>
        public override void Edit(int hwndParent, IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            Edit2(hwndParent, DataMiner, pThisNode, out bChangesMade, out bOutputDatasetChanged);
        }

        /// <summary>
        /// Resolves an input descriptor and spreadsheet first, then fetches data, and always
        /// returns a clone of that descriptor built around the fetched spreadsheet.
        /// </summary>
        public void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            int numConnections = DataMiner.GetInputDataSourceCount(pThisNode);

            InputDescriptor inptDescriptor = null;
            _Spreadsheet inputSpreadsheet = null;

            // With no connection, inputSpreadsheet stays null and the non-spreadsheet application
            // calls below are used.
            if (numConnections == 0)
            {
                // No input data is connected - execute with empty input Spreadsheet
                inptDescriptor = new InputDescriptor();
            }
            else
            {
                // Is Node complete (Specifications IsComplete)
                bool nodeFullyDefined = Spec.IsComplete;

                // Upstream input is available
                if (nodeFullyDefined)
                {
                    // Execute with input spreadsheet
                    inputSpreadsheet = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inptDescriptor, false, true);
                }
                else
                {
                    // Only use input to determine input structure
                    inptDescriptor = DataMiner.GetInputDatasetStructure(pThisNode, 1, out nodeFullyDefined);
                    // On this structure-only path the data source may not be a spreadsheet, in
                    // which case inputSpreadsheet is null.
                    inputSpreadsheet = inptDescriptor.DataSource as _Spreadsheet;
                }
            }

            // Runs after input resolution, so a node without tags fails with E_FAIL even on the
            // structure-only path.
            if (Spec.tags == null || Spec.tags.Length == 0)
            {
                throw new COMException(ErrorMessages.ID_PIXX_ERRORMSG_NOTAGSSELECTED, ComExceptionCodes.E_FAIL);
            }

            _Spreadsheet pOutput = null;
            // Four-way choice: the interval flag selects SampItvl versus Obs, and a connected
            // input selects the SS variant, which also receives the input spreadsheet. All four
            // pass Spec.IsComplete last, which is false while GetOutputDatasetStructure is
            // probing.
            if (Spec.SampItvlFlag)
            {
                if (numConnections == 0)
                {
                    pOutput = pThisNode.Application.get_PIInterpolatedDataItvl(Spec.servers,
                                                                       Spec.users,
                                                                       Spec.pwds,
                                                                       Spec.tags,
                                                                       Spec.startDate,
                                                                       Spec.stopDate,
                                                                       Spec.SampItvl,
                                                                       Spec.filterExpr,
                                                                       Spec.Show,
                                                                       Spec.goodOnly,
                                                                       Spec.IsComplete);
                }
                else
                {
                    // Connected input with the interval flag set: same arguments as the call
                    // above, plus the input spreadsheet inserted after the tags.
                    pOutput = pThisNode.Application.get_PIInterpolatedDataItvlSS(Spec.servers,
                                                                       Spec.users,
                                                                       Spec.pwds,
                                                                       Spec.tags,
                                                                       inputSpreadsheet,
                                                                       Spec.startDate,
                                                                       Spec.stopDate,
                                                                       Spec.SampItvl,
                                                                       Spec.filterExpr,
                                                                       Spec.Show,
                                                                       Spec.goodOnly,
                                                                       Spec.IsComplete);
                }
            }
            else
            {
                if (numConnections == 0)
                {
                    // No input and no interval flag: the observation count Obs replaces the
                    // sampling interval text.
                    pOutput = pThisNode.Application.get_PIInterpolatedDataObs(Spec.servers,
                                                                       Spec.users,
                                                                       Spec.pwds,
                                                                       Spec.tags,
                                                                       Spec.startDate,
                                                                       Spec.stopDate,
                                                                       Spec.Obs,
                                                                       Spec.filterExpr,
                                                                       Spec.Show,
                                                                       Spec.goodOnly,
                                                                       Spec.IsComplete);
                }
                else
                {
                    // Connected input without the interval flag: Obs is passed, and the input
                    // spreadsheet is inserted after the tags.
                    pOutput = pThisNode.Application.get_PIInterpolatedDataObsSS(Spec.servers,
                                                                       Spec.users,
                                                                       Spec.pwds,
                                                                       Spec.tags,
                                                                       inputSpreadsheet,
                                                                       Spec.startDate,
                                                                       Spec.stopDate,
                                                                       Spec.Obs,
                                                                       Spec.filterExpr,
                                                                       Spec.Show,
                                                                       Spec.goodOnly,
                                                                       Spec.IsComplete);
                }
            }

            //Clone output
            ppOutputData = inptDescriptor.Clone(pOutput, 0);
        }

        /// <summary>
        /// Reports whether the returned structure is complete through pbIsComplete.
        /// </summary>
        public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // When the node already holds an input descriptor with a data source, that descriptor
            // is returned as is and marked complete, and no application call is made.
            if (pThisNode.InputDescriptor != null && pThisNode.InputDescriptor.DataSource != null)
            {
                pbIsComplete = true;
                return pThisNode.InputDescriptor;
            }
            else
            {
                pbIsComplete = false;
                // IsComplete is cleared before calling Execute so Execute only reads the input's
                // structure and passes false to the Application calls. It is set back to true
                // afterwards, even if Execute throws.
                Spec.IsComplete = false;
                InputDescriptor ipdDummy = null;
                try
                {
                    // Null is passed for the descriptor array and result documents. With
                    // IsComplete false and an input connected, Execute takes the
                    // GetInputDatasetStructure branch, which does not read them; with no input, it
                    // builds an empty descriptor and still calls the application.
                    Execute(DataMiner, pThisNode, null, null, out ipdDummy);
                }
                finally
                {
                    Spec.IsComplete = true;
                }
                // This is the clone produced by Execute, wrapping whatever spreadsheet the
                // application returned.
                return ipdDummy;
            }
        }

        #endregion //IDMNode Members
    }

}
