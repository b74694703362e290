/*
 * Defines a COM-visible data miner node that fetches summary data for a set of tags into a
 * spreadsheet. EditParameters opens the application's summaries dialog with the stored
 * specifications, converts the arrays it returns into string arrays, and writes every value back
 * to Specifications only when the dialog confirms. Execute reads those Specifications and picks
 * one of four application calls, based on the sampling-interval flag and on whether an input
 * source is connected, then wraps the returned spreadsheet in a clone of the input descriptor.
 * GetOutputDatasetStructure reuses Execute with IsComplete cleared while the node has no data
 * source.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.Model.DataManagement;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// COM identity of the node; CLSID below returns the same value in braces, so the two must be
    /// changed together.
    /// </summary>
    [Guid("c9e2a2d9-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PISummaryData : DataManagementSTATISTICADialogBased, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the shared _Parameters store, read by Execute and
        /// GetOutputDatasetStructure; the as cast yields null if _Parameters holds a different
        /// parameters type.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PISummaryData Parameters
        {
            get
            {
                return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PISummaryData;
            }
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Reference to the parameters object.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // Each read builds a fresh parameters object, so callers get new defaults rather
                // than the current settings.
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PISummaryData();
            }
        }


        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            // The icon is supplied as a resource, and this number is passed back as the resource
            // value together with that type.
            pvIcon = 8231;
        }



        /// <summary>
        /// At most one input source; Execute only distinguishes between zero inputs and one.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        /// <summary>
        /// Default placement is at the left
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAcquisition;
            }
        }


        /// <summary>
        /// The CLSID of the Node must be identical to the Node element tag within the IDL file.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a2d9-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }


        // ------------------------------ User defined part -------------------------------

        //Main init
        public override void EditParameters(object val, ViewModelEventArgs args)
        {
            // args.Parameters is expected to be this node's parameters type; otherwise the as cast
            // leaves parms null and the reads below fail.
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PISummaryData parms = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PISummaryData;

            // Values are copied into locals because the dialog takes them by ref and may overwrite
            // them; Specifications itself is only touched after a confirmed result.
            object servers = parms.Specifications.servers;
            object users = parms.Specifications.users;
            object pwds = parms.Specifications.pwds;
            object tags = parms.Specifications.tags;
            object startDate = parms.Specifications.startDate;
            object stopDate = parms.Specifications.stopDate;
            bool sampItLvFlag = parms.Specifications.SampItvlFlag;
            string sampItLv = parms.Specifications.SampItvl;
            int obs = parms.Specifications.Obs;
            int summaryType = parms.Specifications.SummaryType;
            int calcBasis = parms.Specifications.CalculationBasis;
            bool goodOnly = parms.Specifications.goodOnly;

            // Earlier user count; it sizes isOrigPwd, which is read only for indices below it.
            int lastCount = parms.Specifications.users != null ? parms.Specifications.users.Length : 0;
            bool[] isOrigPwd = null;
            if (lastCount > 0)
            {
                isOrigPwd = new bool[lastCount];
                for (int p = 0; p < lastCount; p++)
                {
                    isOrigPwd[p] = parms.Specifications.users[p] == null || parms.Specifications.users[p].Length == 0;
                }
            }

            // Only a true result counts as confirmation; false or null leaves Specifications as it
            // was, like a cancel.
            System.Nullable<bool> ok = null;
            try
            {
                ok = ThisNodePtr.Application.get_PISummariesDataDialog(
                    ref servers, ref users, ref pwds, ref tags,
                    ref startDate, ref stopDate, ref sampItLvFlag, ref sampItLv, ref obs, ref summaryType, ref calcBasis, ref goodOnly);
            }
            catch (Exception ex)
            {
                // An exception whose message exactly matches the no-SDK text gets the dedicated
                // no-SDK message; any other is shown after a generic prefix and " : ". In both
                // cases nothing is stored.
                ModelBase.ShowErrorMessage(ex.Message.CompareTo(ErrorMessages.ID_PIXX_ERRORMSG_NOSDK) == 0
                   ? ErrorMessages.ID_PIXX_ERRORMSG_NOSDK_OUT
                   : ErrorMessages.ID_PIXX_ERRORMSG_1 + " : " + ex.Message);

                return;
            }

            //cancel?
            if (ok.HasValue && (bool)ok)
            {
                //lets check
                if (tags == null)
                {
                    // A null tag or server selection aborts the whole commit, so the earlier
                    // Specifications stay intact.
                    ModelBase.ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDTAGSELECTION);
                    return;
                }
                if (servers == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDSERVERSELECTION);
                    return;
                }

                //we cannot return object!
                object[] finalArray = (object[])(servers as object[]);
                // The dialog returns object arrays; Array.Copy converts them element by element
                // into string arrays, which needs every element to be a string or null.
                string[] finalServer = new string[finalArray.Length];
                Array.Copy(finalArray, finalServer, finalArray.Length);

                finalArray = (object[])(users as object[]);

                string[] finalUsers = new string[finalArray.Length];
                // Slots at or past the earlier count take the dialog value; when lastCount is 0 the
                // null isOrigPwd is never read.
                for (int i = 0; i < finalArray.Length; i++)
                {
                    // Example: with stored users {"a", ""} (lastCount 2) and three returned
                    // entries, slot 0 takes the returned user, slot 1 is forced to an empty
                    // string, and slot 2 takes the returned value.
                    if (i >= lastCount || !isOrigPwd[i])
                        finalUsers[i] = finalArray[i] as string;
                    else
                        finalUsers[i] = "";
                }

                finalArray = (object[])(pwds as object[]);

                string[] finalPwds = new string[finalArray.Length];
                for (int i = 0; i < finalArray.Length; i++)
                {
                    // Passwords follow the same per-slot rule, keyed on the earlier user being
                    // empty, so such a slot gets an empty password whatever the dialog returned
                    // for it.
                    if (i >= lastCount || !isOrigPwd[i])
                        finalPwds[i] = finalArray[i] as string;
                    else
                        finalPwds[i] = "";
                }

                finalArray = (object[])(tags as object[]);

                string[] finalTags = new string[finalArray.Length];
                // Tags are copied without filtering; the null check above guarantees the array
                // exists.
                Array.Copy(finalArray, finalTags, finalArray.Length);

                parms.Specifications.servers = finalServer;
                parms.Specifications.users = finalUsers;
                parms.Specifications.pwds = finalPwds;
                parms.Specifications.tags = finalTags;
                // The dates come back as object; as string stores null if the dialog returned any
                // other type.
                parms.Specifications.startDate = startDate as string;
                parms.Specifications.stopDate = stopDate as string;
                parms.Specifications.SampItvlFlag = sampItLvFlag;
                parms.Specifications.SampItvl = sampItLv;
                parms.Specifications.Obs = obs;
                parms.Specifications.SummaryType = summaryType;
                parms.Specifications.CalculationBasis = calcBasis;
                parms.Specifications.goodOnly = goodOnly;
            }
        }


        /// <summary>
        /// Determines if a node requires an input to be complete.
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <returns></returns>
        public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // Reports true only while a source is already connected, so a standalone node with
            // zero inputs counts as not needing one.
            if (DataMiner.GetInputDataSourceCount(pThisNode) == 0)
                return false;
            else
                return true;
        }


        /// <summary>
        /// Delegates to the base class Edit2 and passes both change flags through unchanged.
        /// </summary>
        public override void Edit(int hwndParent, IDMNodeHelper DataMiner, DataMinerNode pThisNode,
                                       out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            Edit2(hwndParent, DataMiner, pThisNode, out bChangesMade, out bOutputDatasetChanged);
        }


        public void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Get number of inputs that we have
            int inputsCount = DataMiner.GetInputDataSourceCount(pThisNode);
            InputDescriptor inputDescriptor = null;
            _Spreadsheet ss = null;

            // With no input, the node starts from an empty InputDescriptor and fetches the
            // summaries without a spreadsheet.
            if (inputsCount == 0)
            {//we can use some defaults
                ss = null;
                inputDescriptor = new InputDescriptor();
            }
            else
            {
                // IsComplete chooses between fetching the full input spreadsheet and, in a
                // structure-only pass, just the structure of input 1; the out flag from that call
                // is not used afterwards.
                bool isInputComplete = Parameters.Specifications.IsComplete;
                if (isInputComplete)
                {
                    ss = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor, false, true);
                }
                else
                {///just get structure
                    inputDescriptor = DataMiner.GetInputDatasetStructure(pThisNode, 1, out isInputComplete);
                    ss = ((_InputDescriptor)inputDescriptor).DataSource as _Spreadsheet;
                }
            }

            //ERR_NOTAGSSELECTED = Please select at least one tag
            if ((Parameters.Specifications.tags == null) || (Parameters.Specifications.tags.Length == 0))
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ID_PIXX_ERRORMSG_NOTAGSSELECTED, ComExceptionCodes.E_FAIL);

            // The tag check runs only after the input is obtained and throws a COMException with
            // E_FAIL on a null or empty list. SampItvlFlag then selects the interval calls, which
            // take SampItvl, over the observation-count calls, which take Obs.
            _Spreadsheet spreadsheet = null;
            if (Parameters.Specifications.SampItvlFlag)
            {
                if (inputsCount == 0)
                {
                    // The no-input variants take no spreadsheet; all four calls receive IsComplete
                    // unchanged as their last argument.
                    spreadsheet = pThisNode.Application.get_PISummariesDataItvl(
                        Parameters.Specifications.servers, Parameters.Specifications.users, Parameters.Specifications.pwds, Parameters.Specifications.tags,
                        Parameters.Specifications.startDate, Parameters.Specifications.stopDate, Parameters.Specifications.SampItvl, Parameters.Specifications.SummaryType, Parameters.Specifications.CalculationBasis, Parameters.Specifications.goodOnly,
                         Parameters.Specifications.IsComplete);
                }
                else
                {
                    // The SS variants additionally receive the input spreadsheet obtained above.
                    spreadsheet = pThisNode.Application.get_PISummariesDataItvlSS(
                        Parameters.Specifications.servers, Parameters.Specifications.users, Parameters.Specifications.pwds, Parameters.Specifications.tags,
                        ss, Parameters.Specifications.startDate, Parameters.Specifications.stopDate, Parameters.Specifications.SampItvl, Parameters.Specifications.SummaryType, Parameters.Specifications.CalculationBasis, Parameters.Specifications.goodOnly,
                        Parameters.Specifications.IsComplete);
                }
            }
            else
            {
                if (inputsCount == 0)
                {
                    spreadsheet = pThisNode.Application.get_PISummariesDataObs(Parameters.Specifications.servers, Parameters.Specifications.users, Parameters.Specifications.pwds, Parameters.Specifications.tags,
                        Parameters.Specifications.startDate, Parameters.Specifications.stopDate, Parameters.Specifications.Obs, Parameters.Specifications.SummaryType, Parameters.Specifications.CalculationBasis, Parameters.Specifications.goodOnly,
                        Parameters.Specifications.IsComplete);

                }
                else
                {
                    spreadsheet = pThisNode.Application.get_PISummariesDataObsSS(Parameters.Specifications.servers,
                        Parameters.Specifications.users, Parameters.Specifications.pwds, Parameters.Specifications.tags,
                        ss, Parameters.Specifications.startDate, Parameters.Specifications.stopDate, Parameters.Specifications.Obs, Parameters.Specifications.SummaryType, Parameters.Specifications.CalculationBasis, Parameters.Specifications.goodOnly,
                        Parameters.Specifications.IsComplete);
                }
            }

            // The output is a clone of the input descriptor carrying the new spreadsheet, with
            // results documents left uncloned; with no input, the empty descriptor made earlier is
            // the one cloned.
            ppOutputData = ((_InputDescriptor)inputDescriptor).Clone(spreadsheet, InputDescriptorCloneType.stDoNotCloneResultsDoc);

        }


        /// <summary>
        /// This method MUST be implemented if the node will EVER be placed on the Interactive canvas!
        /// For output nodes, this is usually placed along the lines of: "hit the execute method and tell me the structure."
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="pbIsComplete"></param>
        /// <returns></returns>
        public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // With no data source, Execute runs structure-only; IsComplete is reset to true after,
            // even if Execute throws.
            if ((pThisNode.InputDescriptor == null) || (((_InputDescriptor)pThisNode.InputDescriptor).DataSource == null))
            {
                // pbIsComplete is reported false for this structure-only result. Execute gets null
                // for the input array and the results documents, which its structure-only branch
                // never reads.
                pbIsComplete = false;
                Parameters.Specifications.IsComplete = false;
                InputDescriptor pd = null;
                try
                {
                    Execute(DataMiner, pThisNode, null, null, out pd);
                }
                finally
                {
                    Parameters.Specifications.IsComplete = true;
                }

                return pd;
            }

            // Once a data source exists, the current input descriptor is returned as the output
            // structure and reported complete.
            pbIsComplete = true;
            return pThisNode.InputDescriptor;
        }


    }  // endof class PISummaryData



}
