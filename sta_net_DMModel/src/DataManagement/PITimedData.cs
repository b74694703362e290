/*
 * Defines a COM-visible data miner node that reads timed data for a set of tags, driven by one
 * input spreadsheet. EditParameters passes the spreadsheet of input 1 and the stored
 * specifications to the application's timed-data dialog, converts the returned arrays into string
 * arrays, and commits them only on a confirmed result. Execute insists on exactly one input source
 * and a nonempty tag list. It then takes either the full input spreadsheet or only its structure,
 * depending on IsComplete, and hands it to a single application call whose spreadsheet becomes the
 * output. GetOutputDatasetStructure drives Execute in structure-only mode until a data source
 * exists.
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
    [Guid("c9e2a2de-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PITimedData : DataManagementSTATISTICADialogBased, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the shared _Parameters store; the as cast yields null if _Parameters holds
        /// a different parameters type.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PITimedData Parameters
        {
            get
            {
                return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PITimedData;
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
                // Each read builds a fresh parameters object rather than returning the current
                // one.
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PITimedData();
            }
        }


        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            // Uses the same resource value as the summary node's icon.
            pvIcon = 8231;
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
                return "{c9e2a2de-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }


        // ------------------------------ User defined part -------------------------------

        //Main init
        public override void EditParameters(object val, ViewModelEventArgs args)
        {
            // args.Parameters is expected to be this node's parameters type; otherwise parms is
            // null and the reads below fail.
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PITimedData parms = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PITimedData;

            object servers = parms.Specifications.servers;
            object users = parms.Specifications.users;
            object pwds = parms.Specifications.pwds;
            object tags = parms.Specifications.tags;
            int dateVariable = parms.Specifications.DateVariable;
            bool filterExprFlag = parms.Specifications.filterExprFlag;
            string filterExpr = parms.Specifications.filterExpr;
            int show_ = parms.Specifications.Show;
            bool discreteOnly = parms.Specifications.DiscreteOnly;
            bool goodOnly = parms.Specifications.goodOnly;

            // Counts the users stored before the dialog; isOrigPwd marks which of those slots had
            // a null or empty user, and it stays null when there were none.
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

            System.Nullable<bool> ok = null;
            // The dialog receives the spreadsheet of input 1 together with the stored
            // specifications passed by ref.
            InputSpreadsheet ss = GetInputSpreadsheet(1);

            try
            {
                ok = ThisNodePtr.Application.get_PITimedDataDialog(ss,
                    ref servers, ref users, ref pwds, ref tags,
                    ref dateVariable, ref filterExprFlag, ref filterExpr, ref show_, ref discreteOnly, ref goodOnly);
            }
            catch (Exception ex)
            {
                // A message exactly matching the no-SDK text gets the dedicated no-SDK message,
                // and any other is shown after a generic prefix; nothing is stored.
                ModelBase.ShowErrorMessage(ex.Message.CompareTo(ErrorMessages.ID_PIXX_ERRORMSG_NOSDK) == 0
                    ? ErrorMessages.ID_PIXX_ERRORMSG_NOSDK_OUT
                    : ErrorMessages.ID_PIXX_ERRORMSG_1 + " : " + ex.Message);
                return;
            }

            //cancel?
            if (ok.HasValue && (bool)ok)
            {
                //checks
                if (tags == null)
                {
                    // A null tag or server selection aborts before anything is written, leaving
                    // the earlier settings intact.
                    ModelBase.ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDTAGSELECTION);
                    return;
                }
                if (servers == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDSERVERSELECTION);
                    return;
                }

                //we cannot return object[] - we must make our arrays!
                object[] serverArray = (object[])(servers as object[]);
                // Array.Copy converts each object element into the string array, so every element
                // must be a string or null.
                string[] finalServer = new string[serverArray.Length];
                Array.Copy(serverArray, finalServer, serverArray.Length);

                serverArray = (object[])(users as object[]);

                string[] finalUsers = new string[serverArray.Length];
                // Every returned entry is copied as a string; a slot whose user was empty before
                // the dialog keeps an empty user and password.
                for (int i = 0; i < serverArray.Length; i++)
                {
                    // Example: lastCount 1 with an empty stored user and two returned entries
                    // gives {"", returned[1]}. The short-circuit keeps isOrigPwd from being read
                    // when it is null or shorter than the returned array.
                    if (i < lastCount && isOrigPwd[i])
                        finalUsers[i] = "";
                    else
                        finalUsers[i] = serverArray[i] as string;
                }

                serverArray = (object[])(pwds as object[]);
                string[] finalPwds = new string[serverArray.Length];
                for (int i = 0; i < serverArray.Length; i++)
                {
                    // Passwords use the same per-slot rule as users, so a slot without a prior
                    // user gets an empty password.
                    if (i < lastCount && isOrigPwd[i])
                        finalPwds[i] = "";
                    else
                        finalPwds[i] = serverArray[i] as string;
                }

                serverArray = (object[])(tags as object[]);

                // Every tag from the dialog is kept, like users and passwords.
                string[] finalTags = new string[serverArray.Length];
                Array.Copy(serverArray, finalTags, serverArray.Length);

                // All edited values are written back together only after both checks pass.
                parms.Specifications.servers = finalServer;
                parms.Specifications.users = finalUsers;
                parms.Specifications.pwds = finalPwds;
                parms.Specifications.tags = finalTags;
                parms.Specifications.DateVariable = dateVariable;
                parms.Specifications.filterExprFlag = filterExprFlag;
                parms.Specifications.filterExpr = filterExpr;
                parms.Specifications.Show = show_;
                parms.Specifications.DiscreteOnly = discreteOnly;
                parms.Specifications.goodOnly = goodOnly;
            }
        }


        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // At most one input; Execute goes further and requires exactly one.
            return 1;
        }

        /// <summary>
        /// Unlike the summary node, this node cannot run without input: a source count other than
        /// one, or a null or empty tag list, throws a COMException with E_FAIL before any data is
        /// read.
        /// </summary>
        public void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Get number of inputs that we have
            if (DataMiner.GetInputDataSourceCount(pThisNode) != 1)
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS, ComExceptionCodes.E_FAIL);

            //ERR_NOTAGSSELECTED = Please select at least one tag
            if ((Parameters.Specifications.tags == null) || (Parameters.Specifications.tags.Length == 0))
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ID_PIXX_ERRORMSG_NOTAGSSELECTED, ComExceptionCodes.E_FAIL);

            InputDescriptor inputDescriptor = null;
            _Spreadsheet ss;
            // In structure-only mode, isComplete is overwritten by the value
            // GetInputDatasetStructure reports for input 1, and that value, not the stored flag,
            // is what the data call receives.
            bool isComplete = Parameters.Specifications.IsComplete;
            if (isComplete)
            {
                ss = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out inputDescriptor, false, true);
            }
            else
            {///just get structure
                inputDescriptor = DataMiner.GetInputDatasetStructure(pThisNode, 1, out isComplete);
                ss = ((_InputDescriptor)inputDescriptor).DataSource as _Spreadsheet;
            }

            _Spreadsheet spreadsheet = null;

            // The single call always receives the input spreadsheet, with Show, DiscreteOnly and
            // goodOnly passed from Specifications as stored.
            spreadsheet = pThisNode.Application.get_PITimedDataSS(Parameters.Specifications.servers, 
                Parameters.Specifications.users, Parameters.Specifications.pwds, Parameters.Specifications.tags,
                ss, Parameters.Specifications.DateVariable, Parameters.Specifications.filterExpr, Parameters.Specifications.Show,
                Parameters.Specifications.DiscreteOnly, Parameters.Specifications.goodOnly, isComplete);

            // The output is a clone of the input descriptor carrying the new spreadsheet, with
            // results documents left uncloned.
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

            // With no data source yet, Execute runs in structure-only mode; IsComplete is cleared
            // first and set back to true afterwards, even if Execute throws.
            if ((pThisNode.InputDescriptor == null) || (((_InputDescriptor)pThisNode.InputDescriptor).DataSource == null))
            {
                // pbIsComplete is reported false here. Because Execute still demands one connected
                // input, this path throws when there is none, after the finally block has restored
                // IsComplete.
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

    }   // endof class PITimedData



}
