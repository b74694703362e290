/*
 * Wraps a STATISTICA Rules engine object as a COM-visible data-miner node. The node lets users
 * edit rule text and a list of variables to copy through native dialogs, runs the rules against
 * exactly one input dataset, merges the rule outputs with the copied input variables, and can emit
 * C# or rules-language code. Execute, GenerateOutputDatasetStructure, GenerateCode and Preload all
 * share one cached engine, m_rules. LoadRulesObject creates it on first use, pushes the current
 * RulesSpec settings into it and clears Modified, so later runs reuse it until the settings
 * change. EditRules and OnClose drop the cache by setting it to null. HelpExecute does the run
 * work for both real execution and structure generation; only the Execute path appends run
 * statistics to the global dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using Microsoft.Win32;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
	/// <summary>
	/// The RulesNode class is responsible for the creation and one-time initialization
	/// of the Rules node in the SDM.
	/// 
	/// This class provides the interface between the STATISTICA application and the SDM.
	/// </summary>
	//
	// ComVisible(true) is required to make the assembly visible through COM Interop;
	// ComVisible(false) can be used to hide types and members. 
	// By default everything is exposed to COM, so this attribute is unnecessary.
	//
	[ComVisible(true)]
	//
	// The GUID must match the CLSID returned by the node.
	//
	[Guid("c9e2a319-3d45-11d4-9ff4-00c04fa0d540")]
	//
	// See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpguide/html/cpconcomervisibleguidance.asp 
	// "If you need to expose an interface that your managed class implements, avoid class interface auto generation.
	// Instead, use an interface class to explicitly define the COM interface that you want to expose,
	// and use the ClassInterfaceType.None enumeration value on the ClassInterfaceAttribute attribute."
	[ClassInterface(ClassInterfaceType.None)]
	public class RulesNode: DataManagementModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, ViewModel.Nodes.DataManagement.IRulesModel
	{
        #region public properties

        /// <summary>
        /// Cached engine shared by every run path. A null value, or a spec whose Modified flag is
        /// set, makes the next run rebuild or refresh it through LoadRulesObject.
        /// </summary>
        private global::STATISTICA.Rules m_rules = null;
        /// <summary>
        /// Typed view of the base _Parameters, hiding the base member with new. If _Parameters
        /// holds a non-null object of another view-model type, the getter's cast throws.
        /// </summary>
        private new ViewModel.Nodes.DataManagement.RulesNode Parameters
        {
            get
            {
                return (ViewModel.Nodes.DataManagement.RulesNode)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Returns a fresh default view-model on every read, not a cached one.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.DataManagement.RulesNode(); }
        }

        #endregion

        #region IRulesModel methods

        /// <summary>
        /// Launches the rules dialog box with the rules already entered by the user 
        /// and the mode (advisor or expert) already specified.
        /// </summary>
        public void EditRules(object sender, EventArgs e)
        {
            // The event args must be ViewModelEventArgs carrying a RulesSpec. This cast sits
            // outside the try, so a wrong type throws to the caller instead of reaching the error
            // box.
            RulesSpec ourParameters = (RulesSpec)((ViewModel.ViewModelEventArgs)e).Parameters;
            // The native dialog needs an owner, so the handle of the WPF window that contains the
            // sender is passed as an int.
            Window w = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr h = new WindowInteropHelper(w).Handle;
            string rulesStr = ourParameters.Rules;
            // The advisor/expert choice goes in and comes back by ref, together with the rule
            // text.
            bool useAdvisor = (ourParameters.RulesSource == RulesSource.Advisor);
            try
            {
                bool xmlFlag = false;
                // The helper may change rulesStr and useAdvisor. The edited text and mode are
                // written back to the spec only when xmlFlag returns true.
                DataMinerHelper.EditRules(ThisNodePtr, (int)h, ref rulesStr, ref useAdvisor, out xmlFlag);

                if (xmlFlag)
                {
                    ourParameters.Rules = rulesStr;
                    ourParameters.RulesSource = useAdvisor ? RulesSource.Advisor : RulesSource.Expert;
                }
                // The cached engine is dropped after any successful call, even one whose edits
                // were not accepted, so the next run reloads from the spec.
                m_rules = null;
            }
            catch (Exception ex)
            {
                // Failures from the dialog are reported against the owning window rather than
                // propagated.
                ModelBase.ShowErrorMessage(w, ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick variables to copy from input 1. All variables are stored as "*", a
        /// subset as the dialog's selection string, and an empty selection as null.
        /// </summary>
        public void SelectCopyVariables(object sender, EventArgs e)
        {
            RulesSpec ourParameters = (RulesSpec)((ViewModel.ViewModelEventArgs)e).Parameters;

            // With no connected input there is nothing to choose from, so the error branch runs
            // instead.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                global::STATISTICA.InputSpreadsheet input;
                try
                {
                    bool inputIsComplete = false;
                    // Any exception while reading the input structure is treated the same as a
                    // null structure.
                    input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out inputIsComplete);
                }
                catch (Exception)
                {
                    input = null;
                }
                if (input == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                Window w = ModelBase.FindParent<Window>((FrameworkElement)sender);
                IntPtr h = new WindowInteropHelper(w).Handle;
                object vsel = null; // Get the information from the Rules node.
                try
                {
                    string variablesToCopy = ourParameters.VariablesToCopy;
                    // "ALL" in any letter case, or "*", is normalized to "*" for the dialog. Any
                    // other value, including null, is passed through unchanged.
                    if (variablesToCopy != null && (variablesToCopy.Equals("ALL", StringComparison.OrdinalIgnoreCase) || variablesToCopy == "*"))
                    {
                        vsel = "*";
                    }
                    else
                    {
                        vsel = variablesToCopy;
                    }
                }
                catch
                {
                }
                // Returns true only when the user confirms. vsel is then replaced by ref with the
                // new selection.
                if (DataMinerHelper.VarSelDialog1(
                        ThisNodePtr, // thisNodePtr
                        1, // input number
                        (int)h, // HWND
                        FLAGFOR_VARIABLE_DIALOG,
                        null, // no iterator
                        Resource.ID_VARIABLESELECTION_TITLE, // Copy Variables Selection title,
                        Resource.ID_SELECTVARIABLES, // Select Variable(s) to Copy prompt
                        0, 0,
                        input.NumberOfVariables,
                        ref vsel) == true)
                {
                    // Example with 10 input variables: picking all 10 stores "*", picking 3 stores
                    // the selection string, picking none stores null.
                    int n = NumberOfVariablesSpecifiedBy(vsel);
                    if (n > 0)
                    {
                        if (n == input.NumberOfVariables)
                        {
                            ourParameters.VariablesToCopy = "*";
                        }
                        else
                        {
                            // The as-cast yields null if the dialog hands back something other
                            // than a string.
                            ourParameters.VariablesToCopy = vsel as string;
                        }
                    }
                    else
                    {
                        ourParameters.VariablesToCopy = null;
                    }
                    // Cleared after every confirmed selection, even one that leaves the stored
                    // value unchanged.
                    m_cachedOutputDatasetStructure = null;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS);
                return;
            }
        }

        #endregion

        #region overrides from DataMinerNodeCOMBase for supporting menu in DataMiner

        /// <summary>
        /// This method retrieves the icon that the node is to display and place within
        /// the DataMiner. Icons can be native resources within the DataMiner (type = DMIconType.DM_ICONTYPE_RESOURCEID),
        /// bitmaps bound externally (DMIconType.DM_ICONTYPE_HBITMAP), icons bound externally as handles
        /// (DMIconType.DM_ICONTYPE_HICON) or fileview based on extension.
        /// </summary>
        /// <param name="pType">out parameter: The type of icon being returned, native to the DataMiner (DMIconType.DM_ICONTYPE_RESOURCEID), a handle
        /// to an external icon (DMIconType.DM_ICONTYPE_HICON) or a handle to an external bitmap (DMIconType.DM_ICONTYPE_HBITMAP).
        ///  If no icon is being returned return a NULL.
        /// </param>
        /// <param name="pvIcon">Either (native to the DataMiner) = the integer value that the resource id is using when embedded in the
        /// STATISTICADM.dll, an HBITMAP, an HICON or a fileview token.</param>
        public override void GetIcon(out STATISTICADataMiner.DMIconType pType, out object pvIcon)
        {
            // The icon is given as a DataMiner resource identifier rather than as a bitmap or icon
            // handle.
            pType = STATISTICADataMiner.DMIconType.scDMIconTypeResource;
            pvIcon = (object)8104;
        }

        /// <summary>
        /// Release references to our member variables when the node is closed
        /// because otherwise they hog memory and file handles for the spreadsheets which
        /// were in them.
        /// </summary>
        /// <param name="DataMiner">The data mining interface.</param>
        /// <param name="pThisNode">The node object.</param>
        public override void OnClose(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            // The next run, preload or code generation rebuilds the engine through
            // LoadRulesObject.
            m_rules = null;
        }

        #endregion

        #region IDMNode properties

        /// <summary>
        /// Reported to the DataMiner as a transform node.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform;
            }
        }

		public string CLSID
		{
			get
			{
				return "{c9e2a319-3d45-11d4-9ff4-00c04fa0d540}";
			}
		}
		#endregion

		#region methods to run the WPF dialog or help 

		 /// <summary>
		/// Initializes the Node and launches the Rules dialog to
		/// allow changing the settings.
		/// </summary>
        protected override void Edit(out Boolean bChangesMade, out Boolean bOutputDatasetChanged)
        {
            // Declared outside the try so the finally block can close the window if an exception
            // escapes after it was created.
            View.Rules rules = null;
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try
            {
                bChangesMade = false;
                bOutputDatasetChanged = false;

                // The dialog edits a copy, so a cancelled dialog leaves the live Parameters
                // untouched.
                ViewModel.Nodes.DataManagement.RulesNode parameters = (ViewModel.Nodes.DataManagement.RulesNode)Parameters.CreateCopy();
                parameters.WireCommands(this);
                // The copy-variable display is marked invalid when its short macro text does not
                // validate against input 1. This only flags it; the dialog still opens.
                if (!parameters.ModelInterface.ValidateVariableList(1, parameters.Specifications.CopyVariableDisplay.ShortMacroText))
                {
                    parameters.Specifications.CopyVariableDisplay.Valid = false;
                }
                rules = new View.Rules();
                rules.DataContext = parameters;
                bool? submitted = rules.ShowDialog(HWNDParent, this);
                // A null result and a false result are both treated as cancel.
                if (submitted.HasValue && submitted.Value)
                {
                    // The accepted data context becomes the live parameters. LoadRulesObject then
                    // pushes them into the engine, creating it if needed, and clears Modified.
                    Parameters = (ViewModel.Nodes.DataManagement.RulesNode)rules.DataContext;
                    LoadRulesObject(ThisNodePtr);

                    // Save the rules in the output if we need to.
                    DICTIONARYLib.Dictionary dictColl = (DICTIONARYLib.Dictionary)ThisNodePtr.Parameters;
                    // The rule text is stored under "Rules" in the node's parameter dictionary
                    // only when non-null. A null rule text leaves any earlier entry in place.
                    if (Parameters.Specifications.Rules != null)
                    {
                        dictColl.Set("Rules", Parameters.Specifications.Rules);
                    }
                    // Any accepted dialog reports both kinds of change, even if nothing was
                    // edited.
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                // Nulled after a normal return so the finally block closes the window only on the
                // exception path.
                rules = null;
            }
            catch (Exception e) { System.Windows.MessageBox.Show(Resource.AN_ERROR_OCCURED + e.Message); }
            finally
            {
                if (rules != null) rules.Close();
            }
        }

		//HelpExecute can be only called from Execute and GenerateOutputDataset.
		private void HelpExecute(STATISTICADataMiner.DataMinerNode thisNode, global::STATISTICA.InputDescriptor inputData,
			bool addDictVariables, global::STATISTICA.StaDocCollection reportDocs, out global::STATISTICA.InputDescriptor outputData)
		{
			// Stays null unless OutputSpreadsheetForDownstreamAnalysis is set.
			outputData = null;

            RulesSpec ourParameters = Parameters.Specifications;
			// The engine is reloaded when it does not exist yet or when the spec changed since the
			// last load.
			if(m_rules == null || ourParameters.Modified)
			{
				LoadRulesObject(thisNode);
			}
            
			try
			{
				// The engine reads from the input's data source. Its Run result is cast to a
				// Spreadsheet that holds the rule outputs.
				m_rules.DataSource = inputData.DataSource;
				global::STATISTICA.Spreadsheet outSheet = (global::STATISTICA.Spreadsheet)m_rules.Run();
                // Reports are produced only when a collection is supplied.
                // GenerateOutputDatasetStructure passes null, so structure generation never
                // creates them.
                if (ourParameters.GenerateRulesXML && reportDocs != null)
                {
                    global::STATISTICA.Report reportRulesXML = (global::STATISTICA.Report)thisNode.Application.Reports.New("Rules XML");
                    reportRulesXML.SelectionText = m_rules.RulesXML;
                    reportDocs.Add(reportRulesXML);
                } 
				if(ourParameters.GenerateTraceXML && reportDocs != null)
				{
					global::STATISTICA.Report reportTraceXML = (global::STATISTICA.Report)thisNode.Application.Reports.New("Trace XML");
					reportTraceXML.SelectionText = m_rules.TraceXML;
					reportDocs.Add(reportTraceXML);
				}
				global::STATISTICA.InputDescriptor inputDesc = null;

				//subsetting required
				if(ourParameters.VariablesToCopy != null && ourParameters.VariablesToCopy.Length > 0)
				{
					// Cloned as a spreadsheet by default. It switches to a database clone when the
					// source is not a Spreadsheet or is flagged IsDatabase.
					global::STATISTICA.InputDescriptorCloneType cloneType = global::STATISTICA.InputDescriptorCloneType.DMCloneSpreadsheet;
					if(!(inputData.DataSource is global::STATISTICA.Spreadsheet) || ((global::STATISTICA.Spreadsheet)inputData.DataSource).IsDatabase)
						cloneType = global::STATISTICA.InputDescriptorCloneType.DMCloneDatabase;
					inputDesc = inputData.Clone(inputData.DataSource, cloneType);
					inputDesc.ClearSelections();
					// Setting the copy list as continuous dependents makes the descriptor resolve
					// the selection string into variable numbers. These are read back into
					// variableSel, and the selections are then cleared again.
					inputDesc.set_ContinuousDependentVariables(ourParameters.VariablesToCopy); //Selected variables are expected to be Contiuous dependents.
                    bool allContinuousDependentVariables = false;
                    // True only when the copy list covers every variable of the source. Only in
                    // that case are the input's settings copied onto the clone.
                    if (inputDesc.DataSource.NumberOfVariables == inputDesc.NumberOfContinuousDependentVariables) {
                        allContinuousDependentVariables = true;
                    }

					Array variableSel = inputDesc.get_ContinuousDependentVariables(); //We will need this list later as well.
					inputDesc.ClearSelections();

					if (allContinuousDependentVariables)
					{
						inputDesc.CopySettings(inputData); //this will copy variable modifiers.
					}



					//The Rules object creates a new spreadsheet; which is used to populate the inputDesc
					//( a copy which was made using the variables to copy list ) so that there is a merge.
					if(outSheet != null)
					{
						global::STATISTICA.Spreadsheet originalDataSource = (global::STATISTICA.Spreadsheet)inputDesc.DataSource;
						outSheet.LoggingReason = Resource.RULES_EXECUTION;
						// MergeVariables is called with a position argument of -1. The offsets
						// used below rely on the merged sheet placing the original variables after
						// the rule outputs.
						outSheet.MergeVariables(originalDataSource, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, -1, Type.Missing);
                        if (!allContinuousDependentVariables)
                        {
                            // The set starts with every original variable number and ends up
                            // holding those not in the copy list. Those variables are deleted from
                            // the merged sheet.
                            SortedSet<int> variablesToKeep = new SortedSet<int>();
                            for (int i = 1; i <= originalDataSource.NumberOfVariables; i++)
                            {
                                variablesToKeep.Add(i);
                            }
                            variablesToKeep.ExceptWith(variableSel.Cast<int>());
                            // The number of leading columns produced by the rules in the merged
                            // sheet.
                            int ruleOutputCount = outSheet.NumberOfVariables - originalDataSource.NumberOfVariables;
                            // Deleting in descending order keeps the remaining indices valid.
                            // Example: 3 rule outputs, 5 originals, copy list {2,4}. The set
                            // becomes {1,3,5}, so columns 8, 6 and 4 are deleted, leaving the rule
                            // outputs plus originals 2 and 4.
                            foreach (int i in variablesToKeep.Reverse())
                            {
                                outSheet.DeleteVariables(ruleOutputCount + i, ruleOutputCount + i);
                            }
                        }
						// The logging reason is reset once the merge and the deletions are done.
						outSheet.LoggingReason = "";

						outSheet.Name = ErrorMessages.Rules;
						// The descriptor now points at the merged sheet. If Run returned null, the
						// clone keeps its cloned source instead.
						inputDesc.DataSource = (global::STATISTICA.InputSpreadsheet)outSheet;
					}
				}
				else
				{
					// Without a copy list the result is a new descriptor over the rule output
					// alone. Its DataSource is null if Run returned null.
					inputDesc =  new global::STATISTICA.InputDescriptorClass();
					inputDesc.DataSource = (global::STATISTICA.InputSpreadsheet)outSheet;
					if (outSheet != null) outSheet.Name = ErrorMessages.Rules;
				}


				if(ourParameters.OutputSpreadsheetForDownstreamAnalysis)
					outputData = inputDesc;

				// A virtual clone of the result sheet is added to the reports, not the sheet
				// itself.
				if (ourParameters.OutputSpreadsheet && inputDesc.DataSource != null && reportDocs != null)
					reportDocs.Add(((global::STATISTICA.Spreadsheet)(inputDesc.DataSource)).CloneVirtual());

				if(ourParameters.GenerateTraceWorkbook && reportDocs != null)
					reportDocs.Add(m_rules.TraceWorkbook);

				if(ourParameters.OutputRulesSummary && reportDocs != null)
					reportDocs.Add(m_rules.RulesReport);
			}
			finally
			{
				// Runs even when Run or report creation threw. Dictionary statistics are written
				// only on the Execute path.
				if(addDictVariables)
				{
					DICTIONARYLib.Dictionary dictColl = thisNode.Parent.GlobalDictionary as DICTIONARYLib.Dictionary;
					// Each key accumulates one ';'-separated entry per run, so repeated runs or
					// several Rules nodes build lists.
					AppendToDictionary(dictColl, "SWS_Rules_NodeName", thisNode.Name);
					AppendToDictionary(dictColl, "SWS_Rules_NodeId", thisNode.Id);
					AppendToDictionary(dictColl, "SWS_Rules_ErrorCodes", m_rules.ErrorCode);
					AppendToDictionary(dictColl, "SWS_Rules_ErrorDescription", m_rules.ErrorDescription);
					AppendToDictionary(dictColl, "SWS_Rules_ErrorCount", m_rules.ErrorCount);
					AppendToDictionary(dictColl, "SWS_Rules_CasesRead", m_rules.CasesRead);
					AppendToDictionary(dictColl, "SWS_Rules_CasesWritten", m_rules.CasesWritten);
					// SWS_Rules_ErrorCode holds the highest error code seen so far. Example: a
					// stored "2" and a current code of 0 leave 2.
					object sss = "SWS_Rules_ErrorCode";
					if(dictColl.get_Exists(sss))
					{
						// The stored value is read back as a string and parsed, so it must hold a
						// plain integer.
						dictColl.Set("SWS_Rules_ErrorCode", (Math.Max(m_rules.ErrorCode, Int32.Parse((string)dictColl.Get(sss, 0)))));
					}
					else
						dictColl.Set("SWS_Rules_ErrorCode", m_rules.ErrorCode);
				}
			}
		}

		#endregion


		#region methods to implement
        /// <summary>
        /// A non-array input descriptor argument returns with no output. More or fewer than one
        /// input raises a COMException with E_FAIL. The single element is read at the array's lower
        /// bound rather than index 0.
        /// </summary>
        public override void Execute(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode thisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection reportDocs, out global::STATISTICA.InputDescriptor outputData)
		{
			outputData = null;
			if(inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
				return;
			if(((Array)inputDescriptorArray).Length != 1)
				throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);
			global::STATISTICA.InputDescriptor inputData = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
			HelpExecute(thisNode, inputData, true, reportDocs, out outputData);
		}

		/// <summary>
		///  Pre-build and load information from config files and SVB cache
		/// </summary>
		public override void Preload(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode)
		{
			// Builds or refreshes the engine from the current spec before asking it to preload
			// cacheable data.
			LoadRulesObject(thisNode);
			m_rules.PreloadCacheableData();
		}

		#region Code generation


		/// <summary>
		/// Code generation is supported only for C# and the rules language.
		/// </summary>
		public override bool get_CanGenerateCode(STATISTICADataMiner.DMLanguage lang)
		{
			return lang == STATISTICADataMiner.DMLanguage.scDMLanguageCSharp || lang == STATISTICADataMiner.DMLanguage.scDMLanguageRules;
		}

		/// <summary>
		/// Needs the input-1 structure, and throws if it is unavailable. For C#, the engine's
		/// ExecuteRules code is wrapped in a class, three support files are listed, and
		/// initialization code is built. For the rules language, the engine's code is returned as
		/// is.
		/// </summary>
		public override void GenerateCode(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, STATISTICADataMiner.DMLanguage lang, int flags, string nodeObjectName,
			out string nodeInitializationCode, out string code, out object supportFilesArray, out object referencesArray)
		{
			if(lang == STATISTICADataMiner.DMLanguage.scDMLanguageCSharp || lang == STATISTICADataMiner.DMLanguage.scDMLanguageRules)
			{
				nodeInitializationCode = null;
				supportFilesArray = null;
				code = null;
				referencesArray = null;
				bool inputIsComplete = false;
				global::STATISTICA.InputSpreadsheet input = dataMiner.GetInputDatasetStructure2(thisNode, 1, out inputIsComplete);
                if (input == null)
                {
                    throw new COMException(string.Format("Could not get the input dataset in node {0}", thisNode.Name));
                }

                if (lang == STATISTICADataMiner.DMLanguage.scDMLanguageCSharp)
                {
                    supportFilesArray = new string[] {"StaFormulas.cs", 
                                                      "WorkspaceNode.cs", 
                                                      "RulesNode.cs"};
                }

				RulesSpec ourParameters = Parameters.Specifications;
				// Same reload condition as HelpExecute, so generated code reflects unsaved spec
				// changes.
				if(m_rules == null || ourParameters.Modified)
				{
					LoadRulesObject(thisNode);
				}
				m_rules.DataSource = input;
				// The engine also fills referencesArray through the out parameter.
				string rulesCode = m_rules.GenerateCode((global::STATISTICA.Language)lang, "ExecuteRules", out referencesArray);
				if(lang == STATISTICADataMiner.DMLanguage.scDMLanguageCSharp)
				{
					// Indented two levels so the code nests inside the namespace and class braces
					// added below.
					rulesCode = CodeGenerationSupport.Indent(rulesCode, 2);


					// Example: nodeObjectName "node5" produces class CRules_node5. The
					// initialization line then constructs node5 with CRules_node5.ExecuteRules as
					// its delegate.
					string className = String.Format("CRules_{0}", nodeObjectName);
					StringBuilder sb = new StringBuilder();
					sb.Append("namespace Statistica\r\n{\r\n");
					sb.Append("\tusing System.Data;\r\n\r\n");
					// The doubled brace is a format escape that yields a literal "{".
					sb.AppendFormat("\tclass {0}\r\n\t{{\r\n", className);
					sb.Append(rulesCode);
					sb.Append("\r\n\t}\r\n");
					sb.Append("\r\n}\r\n");
					code = sb.ToString();
					


					//create the header
					string varsToCopyStr;
                    // "*" is emitted literally. Any other value, including null, is expanded
                    // against the input into an array through VariableSelectionStringToArray.
                    if (ourParameters.VariablesToCopy == "*")
                    {
                        varsToCopyStr = "{\"*\"}";
                    }
                    else
                    {
                        object varsToCopy;
                        dataMiner.VariableSelectionStringToArray(true, ourParameters.VariablesToCopy, input, out varsToCopy);
                        varsToCopyStr = CodeGenerationSupport.BuildArrayInitializerList((Array)varsToCopy);
                    }

					string outputVarsStr = CodeGenerationSupport.BuildArrayInitializerList((Array) m_rules.get_OutputVariables());
                    string tempVarsStr = CodeGenerationSupport.BuildArrayInitializerList((Array)m_rules.TempVariables);
					string outputTextVarsStr = CodeGenerationSupport.BuildArrayInitializerList((Array) m_rules.OutputTextVariables);


					
						// The builder is reused for the initialization text after the class code
						// has been captured in code.
						sb.Clear();
                        sb.AppendFormat("RulesNode {0} = new RulesNode({1}, \"{2}\", {3}.ExecuteRules);\r\n", 
                            nodeObjectName, thisNode.Id, CodeGenerationSupport.EscapeChars(thisNode.Name), className);
						sb.AppendFormat("{0}.SetParam(\"{1}\", new string[] {2});\r\n", nodeObjectName, "VarsToCopy", varsToCopyStr);
						sb.AppendFormat("{0}.SetParam(\"{1}\", new string[] {2});\r\n", nodeObjectName, "OutputVars", outputVarsStr);
						sb.AppendFormat("{0}.SetParam(\"{1}\", new string[] {2});\r\n", nodeObjectName, "OutputTextVars", outputTextVarsStr);
                        sb.AppendFormat("{0}.SetParam(\"{1}\", new string[] {2});\r\n", nodeObjectName, "TempVars", tempVarsStr);
						// Booleans are written as lowercase C# literals, because bool.ToString
						// would produce "True" and "False".
						sb.AppendFormat("{0}.SetParam(\"{1}\", {2});\r\n", nodeObjectName, "TreatMDAsError", ourParameters.TreatMDAsError ? "true" : "false");
						sb.AppendFormat("{0}.SetParam(\"{1}\", {2});\r\n", nodeObjectName, "OutputErrorVariable", ourParameters.OutputErrorVariable ? "true" : "false");
						sb.AppendFormat("{0}.SetParam(\"{1}\", {2});\r\n", nodeObjectName, "MaxErrorCount", ourParameters.MaxErrorCount);
						nodeInitializationCode = sb.ToString();
						return; //all done
				}
				else //must be VBNET
				{
						// Reached for the rules language, the only other value accepted by the
						// outer test. nodeInitializationCode stays null here.
						code = rulesCode;
						return; //all done
				}
			}
			else
			{
				// Any other language is reported as E_NOTIMPL.
				throw new COMException("Requested language not implemented", ComExceptionCodes.E_NOTIMPL);
			}
		}


		#endregion
		#endregion
		
		#region My functions
		/// <summary>
		/// Creates the engine only once and stamps it with the node Id. Every call reapplies the
		/// rule text, the global dictionary and the trace and error settings. Clearing Modified
		/// lets HelpExecute and GenerateCode skip reloading until the spec changes again.
		/// </summary>
		protected void LoadRulesObject(STATISTICADataMiner.DataMinerNode thisNode)
		{
			if(m_rules == null)
			{
				m_rules = new global::STATISTICA.RulesClass();
				m_rules.ID = thisNode.Id;
			}
            RulesSpec ourParameters = Parameters.Specifications;
			m_rules.Rules = ourParameters.Rules;
			m_rules.Dictionary = thisNode.Parent.GlobalDictionary;
			m_rules.GenerateTraceXML = ourParameters.GenerateTraceXML;
			m_rules.GenerateTraceWorkbook = ourParameters.GenerateTraceWorkbook;
            m_rules.MDAsError = ourParameters.TreatMDAsError;
            m_rules.OutputErrorVariable = ourParameters.OutputErrorVariable;
            m_rules.MaxErrorCount = ourParameters.MaxErrorCount;
			ourParameters.Modified = false;
		}

		/// <summary>
		/// When the input is complete or has more than one case, the caller's descriptor has its
		/// DataSource replaced by CopySpreadsheetStructure over all variables. HelpExecute then
		/// runs without reports or dictionary updates. The result is null unless the
		/// downstream-output option is on.
		/// </summary>
		public override global::STATISTICA.InputDescriptor GenerateOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, global::STATISTICA.InputDescriptor input, bool inputIsComplete)
		{
			if(inputIsComplete || input.DataSource.NumberOfCases > 1)
				input.DataSource = (global::STATISTICA.InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", input.DataSource);
			global::STATISTICA.InputDescriptor outputData;
			HelpExecute(thisNode, input, false, null, out outputData);
			return outputData;
		}

		/// <summary>
		/// value must be non-null because ToString is called on it. Example: with the key absent,
		/// "a;b" is stored as "a_b", and a later value 3 makes it "a_b;3".
		/// </summary>
		protected void AppendToDictionary(DICTIONARYLib.Dictionary d, string key, object value)
		{
			string valueString = value.ToString();
			valueString = valueString.Replace(';', '_'); //The separator is ';' so ensure that there isn't a ';' in any of the variables.
			if(d.get_Exists(key))
			{
				d.Set(key, d.Get(key, "") + ";" + valueString);
			}
			else
			{
				d.Set(key, valueString);
			}
		}
		#endregion

    }//class RulesNode
}//namespace AlreRen.DataMinerNodes.Model.DataManagement
