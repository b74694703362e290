using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.Model.Support;

using STATISTICADataMiner;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// This class is the base class for all data management nodes (transform data, cluster analysis,...) and provides functionality that is shared
    /// by all those nodes.
    /// </summary>
    public abstract class DataManagementModelBase : ModelBase
    {
		#region PROPERTIES
		public virtual bool HasOutputDataset { get { return true; } }
        public virtual DMNodeType NodeType { get { return DMNodeType.scDMAnalysisNode; } }
		#endregion

		#region METHODS
		/// <summary>
		/// This method returns the first input of the current node as a spreadsheet.
		/// </summary>
		protected global::STATISTICA._Spreadsheet SpreadsheetForExecuteFunction(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor pInputData)
        {
            // Input index 1 is the first input; the last two flags are passed unchanged to the
            // overload.
            return SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, 1, out pInputData, false, true);
        }
		/// <summary>
		/// This function selects the second input as a spreadsheet.
		/// </summary>
		protected global::STATISTICA._Spreadsheet Spreadsheet2ForExecuteFunction(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor pInputData)
        {
            return SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, 2, out pInputData, false, true);
        }
		/// <summary>
		/// This function converts the array of variablenames into a array of variableindexes.
		/// </summary>
		protected int[] VariableNamesToVariableIndexes(string[] Var, global::STATISTICA.InputSpreadsheet pTable)
        {
			return VariableNamesToVariableIndexes(Var, pTable, true);
        }
        /// <summary>
        /// This function should be used to provide caption of the window allowing to select variables. It returns the title
        /// based on parameters from the spreadsheet.
        /// </summary>
        /// <param name="pTable">Pointer to input spreadsheet</param>
        /// <returns>returns caption string</returns>
        protected String SelectVariablesCaption(global::STATISTICA.InputSpreadsheet pTable)
        {
            // Reduces a path to its file name without extension, e.g. "C:\\data\\credit.sta"
            // becomes "credit".
            String CaptionStr = pTable.Name;
			int v = CaptionStr.LastIndexOf('\\');
            // v is the start of the file name, just after the last backslash, or 0 when there is
            // none.
            if (v == -1) v = 0; else v++;
			int u = CaptionStr.IndexOf('.', v);
            // u is the last character before the first dot after v, or the end of the string when
            // there is no dot.
            if (u == -1) u = CaptionStr.Length - 1; else u--;
            // For a name such as "\\.sta", u falls before v, and the full name is kept.
            if (u>=v) CaptionStr = CaptionStr.Substring(v, u - v + 1);
            return String.Format(Resource.ID_SELECTVARIABLESFMT, CaptionStr);
        }
		/// <summary>
		/// This method is the same as SpreadsheetForExecuteFunction but it's for the add variables button in the edit window.
		/// </summary>
		protected global::STATISTICA._Spreadsheet SpreadsheetForEditFunction()
        {
			bool bOutputChanged = false;
            global::STATISTICA.InputDescriptor LInputData = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bOutputChanged);
            if (LInputData == null)
            {
                throw new COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
            }
            // A database source is first turned into a spreadsheet subset; other sources are cast
            // and give null if they are not spreadsheets.
            if (LInputData.DataSource.IsDatabase)
            {
                return LInputData.DataSource.SubsetEx2("*", false, true, "", "", "", "", true);
            }

            return LInputData.DataSource as global::STATISTICA._Spreadsheet;
        }

        /// <summary>
        /// Gives the first variables of <paramref name="output"/> the names and types of the
        /// <paramref name="variables"/> of <paramref name="source"/>.
        /// </summary>
        protected static void CopyVariables(global::STATISTICA.InputSpreadsheet source, System.Collections.Generic.IList<int> variables, global::STATISTICA.Spreadsheet output)
        {
            for (int k = 0; k < variables.Count; k++)
            {
                output[k + 1] = source[variables[k]];
                output.set_VariableType(k + 1, source.get_VariableType(variables[k]));
            }
        }

        /// <summary>
        /// Copies case <paramref name="caseNo"/> of the <paramref name="variables"/> of
        /// <paramref name="source"/> into row <paramref name="row"/> of the first variables of
        /// <paramref name="output"/>: text as text, other values as numbers.
        /// </summary>
        protected static void CopyCase(global::STATISTICA.InputSpreadsheet source, int caseNo, System.Collections.Generic.IList<int> variables, global::STATISTICA.Spreadsheet output, int row)
        {
            for (int k = 0; k < variables.Count; k++)
            {
                if (source.get_VariableType(variables[k]) == global::STATISTICA.VariableType.scText)
                    output.set_Value(row, k + 1, source.get_Text(caseNo, variables[k]));
                else
                    output.set_Value(row, k + 1, source.get_Value(caseNo, variables[k]));
            }
        }
        #endregion
    }
}
