/*
 * Serves as the common base for neural-network data-miner nodes, linking dialog specifications to
 * the analysis objects and the generated outputs. AssignSANNDataSelectionParameters copies
 * strategy, missing-data, sampling, subsampling and time-series settings onto a variable-selection
 * object. SANNCodeGenerator asks a results object, through reflection, to write each requested
 * export format into its own temporary folder, then reloads those files as ordered, typed reports
 * and feeds PMML output to the PMML node. The rest handle dialog events and state checks against
 * the node's first input: picking a sample variable and its first non-missing code, and deciding
 * whether missing-data options apply. Codes chosen in the dialog are wrapped in double quotes when
 * not purely alphanumeric, and AssignSANNDataSelectionParameters strips one surrounding pair of
 * quotes before looking a code up.
 */
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model
{
    using STATISTICA;
    using System;
    using System.Collections;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    //This is a local assembly
    using System.Windows;
    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.SANN;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using System.Collections.Generic;
    using System.Windows.Interop;
    using AlreRen.DataMinerNodes.Model.Support;
    using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
    using STASANN;
    using static AlreRen.DataMinerNodes.Model.DataMinerModelBase;

    /// <summary>
    /// Abstract base that joins the shared data-miner model plumbing with the neural-network model
    /// interface; most members are virtual so concrete network nodes can replace single steps while
    /// keeping the rest.
    /// </summary>
    public abstract class SANNGeneralModelBase : 
        DataMinerModelBase, 
        AlreRen.DataMinerNodes.ViewModel.ISANNModel
    {
        /// <summary>
        /// Writes the dialog state in Specifications onto pSpecVarSelection, reading the node's
        /// first input when sample-indicator variables are used; this method only ever writes 1 to
        /// the on/off flags, so any option left unchecked keeps whatever value the selection object
        /// already had.
        /// </summary>
        public virtual void AssignSANNDataSelectionParameters(SANNDataSelection pSpecVarSelection, 
            SANNGeneralSpecifications Specifications, string sVars)
        {
            // With either argument missing the method returns at once and leaves the selection
            // object untouched, with not even the variable list set.
            if (pSpecVarSelection == null || Specifications == null)
                return;

            // The variable list is written before any option, whatever the group-box states are.
            pSpecVarSelection.set_Variables(sVars);

            //specify search strategy
            if (Specifications.IsStrategyGroupBoxEnabled)
            {
                // The three strategy flags are checked independently, so if the specifications
                // mark more than one strategy, more than one flag is set.
                if (Specifications.UseANSStrategy)
                {
                    pSpecVarSelection.AutomaticNetworkSearch = 1;
                }

                if (Specifications.UseCNNStrategy)
                {
                    pSpecVarSelection.CustomNetworkBuilding = 1;
                }
                if (Specifications.UseSubsamplingStrategy)
                {
                    pSpecVarSelection.SubsampleNetworkBuilding = 1;
                }
            }

            //specify the way missing data should be handled
            if (Specifications.IsMDHandlingGroupboxEnabled)
            {
                // Casewise deletion and mean substitution are also tested separately; nothing here
                // prevents both being turned on together.
                if (Specifications.MDCasewiseDeletion)
                {
                    pSpecVarSelection.CasewiseDeletionOfMD = 1;
                }
                if (Specifications.MDMeanSubstitution)
                {
                    pSpecVarSelection.MeanSubstitutionOfMD = 1;
                }
            }

            //if user selects the ANS or CNS strategy, some more sampling options are available
            if (Specifications.UseANSStrategy || Specifications.UseCNNStrategy)
            {
                //use Random Sampling option selected?
                if (Specifications.UseRandomSampling)
                {
                    // Percentages and seed are copied as given; no check here that test, training
                    // and validation sizes add up to 100.
                    pSpecVarSelection.UseRandomSampling = 1;
                    //set up % of samples based on values retrieved from dialog
                    pSpecVarSelection.SizeOfTestSample = Specifications.TestPercentage;
                    pSpecVarSelection.SizeOfTrainingSample = Specifications.TrainPercentage;
                    pSpecVarSelection.SizeOfValidationSample = Specifications.ValidationPercentage;
                    pSpecVarSelection.SamplingSeed = Specifications.SeedForSampling;
                }
                //use dataset specified sampling option selected?
                if (Specifications.UseSamplingVariable)
                {
                    // Required only to satisfy the out parameter; the selection-condition result
                    // is not used further in this method.
                    bool bHasSelCond = false;
                    // The first input's spreadsheet structure is the one used for both
                    // name-to-index translation and label-to-value lookup for all three sample
                    // specifications below.
                    InputSpreadsheet input = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, InputId: 1,
                        HasSelectionCondition: out bHasSelCond);
                    // The subset mode is switched on even if all three sample specifications turn
                    // out disabled; in that case each of them is sent as "off".
                    pSpecVarSelection.UseSubsetVariable = 1;

                    if (Specifications.SANNTrainingSampleSpecification != null &&
                        Specifications.SANNTrainingSampleSpecification.Status)
                    {
                        // A null variable name is turned into an empty string before translation,
                        // and only the first index of the returned array is used.
                        var TrainVarIndex = VariableNamesToVariableIndexes(new string[] {
                    Specifications.SANNTrainingSampleSpecification.VariableSelected ?? "" }, input, false);

                        string sCode;
                        // One surrounding pair of double quotes is removed, so the stored code
                        // "\"Group A\"" becomes Group A before lookup, while Train is used
                        // unchanged.
                        if (Specifications.SANNTrainingSampleSpecification.CodeSelected.IndexOf('"') == 0 &&
                            Specifications.SANNTrainingSampleSpecification.CodeSelected.LastIndexOf('"') ==
                            Specifications.SANNTrainingSampleSpecification.CodeSelected.Length - 1)
                        {
                            sCode = Specifications.SANNTrainingSampleSpecification.CodeSelected.Substring(1,
                                Specifications.SANNTrainingSampleSpecification.CodeSelected.Length - 2);
                        }
                        else
                        {
                            sCode = Specifications.SANNTrainingSampleSpecification.CodeSelected;
                        }

                        // The code text is mapped to its numeric value in that variable's text
                        // labels; an unknown code yields null and aborts with a COMException
                        // carrying the training-sample message.
                        var value = input.get_TextLabelValue(TrainVarIndex[0], sCode, true); //bGroupSpecified: true - Group By button was checked
                        if (value == null)
                            throw new COMException(Resource.ERRMSG_SANN_TRAINSAMPLE_INVALIDCODE);

                        // Builds the "index value" pair the analysis expects, e.g. variable index
                        // 3 with code value 1 gives "3 1".
                        pSpecVarSelection.TrainSample = $"{TrainVarIndex[0]} {value}";
                    }
                    else
                    {
                        // "off" tells the analysis that no training-sample indicator is used.
                        pSpecVarSelection.TrainSample = "off";
                    }

                    if (Specifications.SANNTestSampleSpecification != null &&
                        Specifications.SANNTestSampleSpecification.Status)
                    {
                        // Same steps as the training sample: first index of the chosen variable,
                        // quotes stripped from the code, then label lookup.
                        var TestVarIndex = VariableNamesToVariableIndexes(new string[] {
                    Specifications.SANNTestSampleSpecification.VariableSelected ?? "" }, input, false);

                        string sCode;
                        if (Specifications.SANNTestSampleSpecification.CodeSelected.IndexOf('"') == 0 &&
                            Specifications.SANNTestSampleSpecification.CodeSelected.LastIndexOf('"') ==
                            Specifications.SANNTestSampleSpecification.CodeSelected.Length - 1)
                        {
                            sCode = Specifications.SANNTestSampleSpecification.CodeSelected.Substring(1,
                                Specifications.SANNTestSampleSpecification.CodeSelected.Length - 2);
                        }
                        else
                        {
                            sCode = Specifications.SANNTestSampleSpecification.CodeSelected;
                        }

                        // An unknown test code stops the whole assignment with the test-sample
                        // error message.
                        var value = input.get_TextLabelValue(TestVarIndex[0], sCode, true);
                        if (value == null)
                            throw new COMException(Resource.ERRMSG_SANN_TESTSAMPLE_INVALIDCODE);

                        pSpecVarSelection.TestSample = $"{TestVarIndex[0]} {value}";
                    }
                    else
                    {
                        // A disabled or absent test specification is sent as "off".
                        pSpecVarSelection.TestSample = "off";
                    }

                    if (Specifications.SANNValidationSampleSpecification != null &&
                        Specifications.SANNValidationSampleSpecification.Status)
                    {
                        // Validation follows the same pattern and message scheme as the other two
                        // samples.
                        var ValidationVarIndex = VariableNamesToVariableIndexes(new string[] {
                    Specifications.SANNValidationSampleSpecification.VariableSelected ?? "" }, input, false);

                        string sCode;
                        if (Specifications.SANNValidationSampleSpecification.CodeSelected.IndexOf('"') == 0 &&
                            Specifications.SANNValidationSampleSpecification.CodeSelected.LastIndexOf('"') ==
                            Specifications.SANNValidationSampleSpecification.CodeSelected.Length - 1)
                        {
                            sCode = Specifications.SANNValidationSampleSpecification.CodeSelected.Substring(1,
                                Specifications.SANNValidationSampleSpecification.CodeSelected.Length - 2);
                        }
                        else
                        {
                            sCode = Specifications.SANNValidationSampleSpecification.CodeSelected;
                        }

                        var value = input.get_TextLabelValue(ValidationVarIndex[0], sCode, true);
                        if (value == null)
                            throw new COMException(Resource.ERRMSG_SANN_VALIDATIONSAMPLE_INVALIDCODE);

                        // Produces e.g. "4 2" for variable index 4 and code value 2.
                        pSpecVarSelection.ValidationSample = $"{ValidationVarIndex[0]} {value}";
                    }
                    else
                    {
                        pSpecVarSelection.ValidationSample = "off";
                    }
                }
            }

            // if the subsampling strategy is used, some more options will be available specific to this strategy
            if (Specifications.UseSubsamplingStrategy && Specifications.IsSubSamplingVisible)
            {
                // Random and bootstrap subsampling are tested independently and can both be set.
                if (Specifications.UseRandomSubsampling)
                {
                    pSpecVarSelection.UseRandomSubsampling = 1;
                }
                if (Specifications.UseBootstrapSubsampling)
                {
                    pSpecVarSelection.UseBootstrapSubsampling = 1;
                }
                // Subsample sizes, count and seed are copied whenever this block runs, regardless
                // of which subsampling kind was chosen.
                pSpecVarSelection.SizeOfTestSubsample = Specifications.TestSubsamplePercentage;
                pSpecVarSelection.SizeOfTrainingSubsample = Specifications.TrainSubsamplePercentage;
                pSpecVarSelection.SizeOfValidationSubsample = Specifications.ValidationSubsamplePercentage;
                pSpecVarSelection.NumberOfSubsamples = Specifications.NumberOfSubsamples;
                pSpecVarSelection.SubsamplingSeed = Specifications.SeedForSubsamples;
            }

            // Time-step settings are sent only while the time-series controls are visible, so
            // hidden values never reach the analysis.
            if (Specifications.IsTimeSeriesVisible)
            {
                pSpecVarSelection.StepsUsedToPredict = Specifications.NumberOfTimeStepsUsedAsInputs;
                pSpecVarSelection.StepsAhead = Specifications.NumberOfTimeStepsToPredict;
            }
        }

        /// <summary>
        /// Turns a report name into one usable as a file name: spaces, #, %, ;, / and \ and every
        /// character the platform rejects in file names or paths become underscores, and runs of
        /// underscores shrink to one.
        /// </summary>
        private string AdjustedReportName(string sReportName)
        {
            string sAdjustedName = sReportName;

            // Trace: "Net 1/Data #2" becomes "Net_1_Data__2" after these replacements and
            // "Net_1_Data_2" after the final collapse.
            sAdjustedName = sAdjustedName.Replace(' ', '_');
            sAdjustedName = sAdjustedName.Replace('#', '_');
            sAdjustedName = sAdjustedName.Replace('%', '_');
            sAdjustedName = sAdjustedName.Replace(';', '_');
            sAdjustedName = sAdjustedName.Replace('/', '_');
            sAdjustedName = sAdjustedName.Replace('\\', '_');

            // The two invalid-character sets overlap; replacing a character twice has no further
            // effect.
            string sInvalid = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

            for (var i = 0; i < sInvalid.Length; i++)
            {
                char c = sInvalid[i];
                sAdjustedName = sAdjustedName.Replace(c.ToString(), "_");
            }

            // Collapsing runs keeps names stable, since the export code later strips the exact
            // name plus "-" from report names.
            return Regex.Replace(sAdjustedName, "_+", "_");
        }

        /// <summary>
        /// For each requested format, calls the matching SaveNetworks method on pResults via
        /// reflection, writes into a fresh temporary folder, reloads the files as reports, sorts
        /// them by their numeric suffix, tags their type and adds them to pResultsDocs; the PMML
        /// export runs on every call because it also feeds the PMML node.
        /// </summary>
        public virtual void SANNCodeGenerator<T>(T pResults, SANNGeneralResultsSpecifications ResultSpecs, STATISTICADataMiner.DataMinerNode pThisNode, InputDescriptor pInputData, StaDocCollection pResultsDocs, STATISTICADataMiner.IDMNodeHelper DataMiner)
        {
            try
            {
                string tempDir = null;

                // Returns without output if any required argument is null; DataMiner is not
                // checked because only the PMML step uses it.
                if (pResults == null
                    || ResultSpecs == null
                    || pThisNode == null
                    || pInputData == null
                    || pResultsDocs == null
                    )
                    return;

                // Reflection works on the generic type argument, so T must declare the
                // SaveNetworks methods called below.
                System.Type t = typeof(T);

                if (ResultSpecs.CPP)
                {
                    // A GUID in the folder name keeps concurrent or repeated exports from sharing
                    // a folder.
                    tempDir = GetTempDirectory("CPP-" + Guid.NewGuid().ToString());

                    // E.g. node "Net 1" and data source "Data" give "Net_1_CPP_Data", which is
                    // also the prefix stripped from report names when sorting.
                    var sReportName = AdjustedReportName(pThisNode.Name + "_CPP_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    // InvokeMember looks for a public or non-public instance method of that name;
                    // any exception it throws arrives wrapped in TargetInvocationException and is
                    // unwrapped by the catch at the end.
                    t.InvokeMember("SaveNetworksC", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    // Each file the save call wrote becomes a report; their names are expected to
                    // be the base name, a dash and a number.
                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    // Sorting parses the part after "prefix-" as an integer, e.g.
                    // "Net_1_CPP_Data-2" sorts by 2, so a report name that does not reduce to an
                    // integer makes int.Parse throw FormatException.
                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files .H and files .CPP with the same number has to be one after another in order to compile
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            // Boxed into an object variable because UpdateReportType takes the
                            // report as a ref object.
                            object report = rp;
                            // Marks these reports with ReportType.C, which is 4 in the enum at the
                            // end of the class.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.C);
                            pResultsDocs.Add(report);
                        }
                    }

                    // The list is discarded after its reports have been added to the results
                    // collection.
                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    // The temporary folder is discarded once its files have been turned into
                    // reports.
                    DeleteDirectory(tempDir, true);
                }

                if (ResultSpecs.CSharp)
                {
                    // The C# export repeats the C++ steps with its own folder prefix and report
                    // name.
                    tempDir = GetTempDirectory("CSharp-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_CSharp_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    // Calls SaveNetworksCSharp; this name must exist on T or InvokeMember throws
                    // MissingMethodException.
                    t.InvokeMember("SaveNetworksCSharp", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            // C# reports are tagged ReportType.CS, value 5.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.CS);
                            pResultsDocs.Add(report);
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    DeleteDirectory(tempDir, true);
                }

                if (ResultSpecs.Java)
                {
                    // The Java export uses the same sequence with the "Java" prefix.
                    tempDir = GetTempDirectory("Java-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_Java_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    t.InvokeMember("SaveNetworksJava", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            // Java reports are tagged ReportType.JAVA, value 6.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.JAVA);
                            pResultsDocs.Add(report);
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    DeleteDirectory(tempDir, true);
                }

                // SAS Export
                if (ResultSpecs.SAS)
                {
                    // SAS export: separate folder and name segment so its reports sort only among
                    // themselves.
                    tempDir = GetTempDirectory("SAS-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_SAS_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    t.InvokeMember("SaveNetworksSAS", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            // SAS reports are tagged ReportType.SAS, value 3.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.SAS);
                            pResultsDocs.Add(report);
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    DeleteDirectory(tempDir, true);
                }

                // SQL Export
                if (ResultSpecs.SQL)
                {
                    // SQL export follows the same sequence through SaveNetworksSQL.
                    tempDir = GetTempDirectory("SQL-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_SQL_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    t.InvokeMember("SaveNetworksSQL", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            // The type value passed here is ReportType.CS, value 5.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.CS);
                            pResultsDocs.Add(report);
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    DeleteDirectory(tempDir, true);
                }

                // User-defined function Export
                if (ResultSpecs.UDF)
                {
                    // User-defined-function export, again with its own folder and name segment.
                    tempDir = GetTempDirectory("UDF-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_UDF_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    t.InvokeMember("SaveNetworksUDF", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            // These reports are tagged ReportType.CS as well.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.CS);
                            pResultsDocs.Add(report);
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    DeleteDirectory(tempDir, true);
                }

                // TERADATA Export
                if (ResultSpecs.TeraData)
                {
                    // Teradata export; the folder and name segment use "Teradata".
                    tempDir = GetTempDirectory("Teradata-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_Teradata_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    t.InvokeMember("SaveNetworksTeradata", BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            // Teradata reports are tagged ReportType.C, value 4.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.C);
                            pResultsDocs.Add(report);
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    DeleteDirectory(tempDir, true);
                }

                {
                    // Runs whatever the flags say: PMML is always generated because every report
                    // is also reformatted and handed to CreatePMMLNode; ResultSpecs.PMML only
                    // decides whether it also shows among the results.
                    tempDir = GetTempDirectory("PMML-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_PMML_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    t.InvokeMember("SaveNetworksPMML", BindingFlags.InvokeMethod | BindingFlags.NonPublic |
                        BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            // PMML reports are tagged ReportType.XML, value 1.
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.XML);

                            // Adding to results is optional, but the steps after this run for
                            // every report either way.
                            if (ResultSpecs.PMML)
                            {
                                pResultsDocs.Add(report);
                            }

                            //It is needed to select all in the report after saving it
                            rp.SelectAll();
                            //There is a sota bug with manipulating with long strings, therefore we beautify it (create pretty formated XML) and put it on the PMML Results node
                            object beautifyXML = BeautifyXML(rp.SelectionText);

                            // The explicit cast throws InvalidCastException if the view-model
                            // specifications are some other type; a null value passes through and
                            // is handled on the next line.
                            ViewModel.Nodes.SANN.SANNGeneralSpecifications tSpecifications = (ViewModel.Nodes.SANN.SANNGeneralSpecifications)ResultSpecs.ViewModelSpecifications;

                            // Missing specifications count as no time series.
                            var timeSeriesVisible = tSpecifications != null && tSpecifications.IsTimeSeriesVisible;

                            // The last argument is true only when the time-series controls are
                            // hidden, and the reformatted XML is passed by reference.
                            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref beautifyXML, null,
                                !timeSeriesVisible);
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;
                }

                // tempDir still holds the PMML folder here, so this removes it after the block.
                DeleteDirectory(tempDir, true);


                // Visibility, not the PMML4_2 flag, decides whether this export runs, so a visible
                // but unchecked option still generates the file for the PMML node.
                if (ResultSpecs.PMML4_2IsVisible)
                {
                    tempDir = GetTempDirectory("PMML4_2-" + Guid.NewGuid().ToString());

                    var sReportName = AdjustedReportName(pThisNode.Name + "_PMML4_2_" + pInputData.DataSource.Name);
                    var tempFileToSaveTo = $"{tempDir}\\{sReportName}";

                    t.InvokeMember("SaveNetworksPMML4_2", BindingFlags.InvokeMethod | BindingFlags.NonPublic |
                        BindingFlags.Instance | BindingFlags.Public, null, pResults, new object[] { tempFileToSaveTo });

                    var listResultsTemp = CreateReportsFromDirectory(tempDir, pThisNode);

                    if (listResultsTemp != null && listResultsTemp.Count > 0)
                    {
                        //Ordering is important - files with the same number has to be one after another
                        foreach (var rp in listResultsTemp.OrderBy(rp => int.Parse(rp.Name.Replace(sReportName + "-", ""))))
                        {
                            object report = rp;
                            SupportFunctions.UpdateReportType(ref report, (int)ReportType.XML);

                            // The PMML4_2 flag only controls whether the report appears among the
                            // results.
                            if (ResultSpecs.PMML4_2)
                            {
                                pResultsDocs.Add(report);
                            }

                            // Whether the node takes the newer PMML is decided per node by the
                            // base-class helper.
                            if (DataMinerModelBase.GenerateLatestPMMLOnThePMMLNode(pThisNode))
                            {
                                //It is needed to select all in the report after saving it
                                rp.SelectAll();
                                //There is a sota bug with manipulating with long strings, therefore we beautify it (create pretty formated XML) and put it on the PMML Results node
                                var beautifyXML = BeautifyXML(rp.SelectionText);

                                // Loads the reformatted PMML 4.2 text onto the node in place of
                                // building a new PMML node.
                                DataMinerModelBase.LoadPMML4_2(pThisNode, null, beautifyXML);
                            }
                        }
                    }

                    listResultsTemp.Clear();
                    listResultsTemp = null;

                    DeleteDirectory(tempDir, true);
                }
            }
            catch (TargetInvocationException ex)
            {
                // Passes the exception thrown inside the reflected save method on to the caller in
                // place of the reflection wrapper.
                throw ex.InnerException;
            }

        }
        
        //The code for PMML export takes pmml.xml report and incorrectly generates XML. The inner nodes are not placed in correct hierarchy 
        //and pretty printing(indentation) is not done right so following method fixes that.
        private static string BeautifyXML(string sOneLineXML)
        {
            // added because of the bug in DM32 - creation of one-line xml code with wrong child node depth
            var doc = new System.Xml.XmlDocument();
            // With no resolver, external DTDs and entities referenced by the XML are not fetched
            // while loading.
            doc.XmlResolver = null;
            // Malformed input makes LoadXml throw XmlException, which leaves SANNCodeGenerator
            // without being caught there.
            doc.LoadXml(sOneLineXML);

            var sb = new StringBuilder();
            using (var sw = new StringWriter(sb))
            {
                using (var xtw = new System.Xml.XmlTextWriter(sw))
                {
                    // Indented output puts each child element on its own line at its nesting
                    // depth.
                    xtw.Formatting = System.Xml.Formatting.Indented;
                    // Writing the parsed tree out again rebuilds the text from the actual node
                    // hierarchy, which is what produces correct nesting and indentation.
                    doc.WriteTo(xtw);
                }
            }

            // The result is the whole document as one indented string.
            return sb.ToString();
        }
        
        /// <summary>
        /// Lets the user pick a test-sample indicator variable and fills in the code of its first
        /// case that is not missing; it does nothing when the node has no input.
        /// </summary>
        public override void event_SelectOneVariablesTestSample(System.Object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // The event must carry a TestSampleSpecification; any other type throws
                // InvalidCastException.
                TestSampleSpecification pTestSampleSpecification = (TestSampleSpecification)e.Parameters;

                bool bHasSelectionCondition = false;
                global::STATISTICA.InputSpreadsheet input = DataMinerHelper.GetInputDatasetStructure2(
                        ThisNodePtr, InputId: 1, HasSelectionCondition: out bHasSelectionCondition);

                // Without a spreadsheet structure there is nothing to choose from, so the handler
                // fails with E_FAIL.
                if (input == null)
                    throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure,
                        AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);

                // The current selection seeds the dialog so it opens with the previous choice.
                object rhsVariable = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.VariablesArrayToString(pTestSampleSpecification.VariableForAnalysisString);

                // The dialog's owner window is the WPF window holding the sender, so sender must
                // be a FrameworkElement.
                IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
                // The handler proceeds only if the dialog returns true and hands back a non-empty
                // string; cancelling leaves the specification unchanged.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd,
                    (short)(1 | FLAGFOR_VARIABLE_DIALOG), null, AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_TITLE,
                    AlreRen.DataMinerNodes.Model.Support.Resource.ID_CROSSVALIDATIONSUBSET, 1, 1, 1, ref rhsVariable) && (rhsVariable is string) && !string.IsNullOrEmpty(rhsVariable as string))
                {
                    object oPredictors;
                    // The selection string is turned back into variable names against the same
                    // input structure.
                    DataMinerHelper.VariableSelectionStringToArray(true, (string)(rhsVariable as string), input, out oPredictors);

                    pTestSampleSpecification.VariableForAnalysisString = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ConvertToArray<string>(oPredictors);

                    // Only the first chosen variable is used for the code lookup.
                    int predictorIndex = pTestSampleSpecification.VariablesForAnalysis[0];

                    // The variable's missing-data value is what marks an empty cell in get_Value
                    // results.
                    var missingNumeric = input.get_VariableMissingData(predictorIndex);

                    //just take a walk by each case to find first valid value
                    for (int i = 1; i <= input.NumberOfCases; i++)
                    {
                        // Cases are numbered from 1 up to NumberOfCases inclusive.
                        var currentValue = input.get_Value(i, predictorIndex);

                        if (currentValue != missingNumeric)
                        {
                            Array missingTemp;
                            object labels;
                            // missingTemp receives the variable's distinct values and labels the
                            // matching text labels in the same order.
                            input.GetUniqueValues(predictorIndex, false, out missingTemp, out labels);

                            //NOTE: part is taken from STATISTICADataMiner - svar, probably not the best implementation
                            string[] arrLabels = ((IEnumerable)labels).Cast<object>()
                               .Select(x => x.ToString())
                               .ToArray();

                            // The values array is indexed from 1 while arrLabels, built with
                            // ToArray, starts at 0, hence j - 1 below.
                            for (int j = 1; j <= missingTemp.Length; j++)
                            {
                                if (currentValue == (double)missingTemp.GetValue(j))
                                {
                                    var label = arrLabels[j - 1];

                                    // Labels that are not only ASCII letters and digits are
                                    // wrapped in quotes, e.g. Group A becomes "Group A", while
                                    // Train2 stays as is.
                                    if (!Regex.IsMatch(label, @"^[a-zA-Z0-9]+$"))
                                    {
                                        label = "\"" + label + "\"";
                                    }

                                    pTestSampleSpecification.CodeSelected = label;
                                    break;
                                }
                            }

                            // The scan stops after the first non-missing case even if no label
                            // matched, leaving CodeSelected as it was.
                            break; //no need to continue
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the dependent result options after a previous selection is reused; the
        /// parameters object must expose a public Results property holding
        /// SANNGeneralResultsSpecifications.
        /// </summary>
        public virtual void UsePreviousSelectionCommandMethod(System.Object sender, System.EventArgs e)
        {
            if (this.ParametersObject != null)
            {
                SANNGeneralResultsSpecifications spec = (SANNGeneralResultsSpecifications)this.ParametersObject.GetType().GetProperty("Results")
                    .GetValue(this.ParametersObject, null);
                if (spec != null)
                {
                    spec.UpdateDependentProperties();
                }
            }
        }

        /// <summary>
        /// Keeps the base weight handling and then warns the user whenever case weights end up
        /// switched on.
        /// </summary>
        public override void Event_WeightOk(System.Object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            //If some casewise weights are selected (after use previous selection), then using "Select on cases" in Output tab does not work, so a message box is shown.
            base.Event_WeightOk(sender, e);

            if (e != null && e.Parameters != null
                              && e.Parameters is Weight
                              && ((Weight)e.Parameters).IsOn)
            {
                // Shown as an informational OK box; the weight choice itself is not undone.
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.MSG_SANN_CASEWEIGHTS,
                    System.Windows.MessageBoxImage.None, System.Windows.MessageBoxButton.OK);
            }
        }
        
        /// <summary>
        /// Decides whether missing-data options apply to results: true when the selected cases
        /// include at least one where some continuous target is missing while every continuous and
        /// categorical input is present.
        /// </summary>
        public virtual bool IsMissingEnabledInResults(SANNGeneralSpecifications tSpec, SelectionCondition oSel, Weight oWeight)
        {
            if (tSpec == null)
            {
                // No specifications means nothing to check, so the answer is false.
                return false;
            }
            bool bEnabled = false;

            // Without continuous targets the method returns false without touching any
            // spreadsheet.
            if (tSpec.ContinuousTargetsList != null)
            {
                var input = (InputDescriptorInfo)GetInformation(ModelInformationType.GetInputDescriptor, null);

                global::STATISTICA.InputSpreadsheet iData = GetInputSpreadsheet(1);
                _Spreadsheet SubC;

                // When the previous variable selection is reused, the selection condition comes
                // from the input's dataset structure instead of oSel.
                if (tSpec.UsePreviousVariableSelection && this.DataMinerHelper != null
                                                       && this.ThisNodePtr != null
                                                       && this.DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    bool b = false;
                    InputDescriptor prev =
                        this.DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1, out b);

                    // Subset of all variables ("*") limited by the previous include and exclude
                    // conditions.
                    SubC = iData.get_SubsetEx(
                        "*",
                        true,
                        false,
                        prev.SelectionCondition.IncludeExpression,
                        prev.SelectionCondition.IncludeList,
                        prev.SelectionCondition.ExcludeExpression,
                        prev.SelectionCondition.ExcludeList);
                }
                else
                {
                    // oSel must be non-null on this path since its conditions are read directly.
                    SubC = iData.get_SubsetEx(
                        "*",
                        true,
                        false,
                        oSel.IncludeExpression,
                        oSel.IncludeList,
                        oSel.ExcludeExpression,
                        oSel.ExcludeList);
                }

                // Target names become spreadsheet indexes, used as V-numbers in the filter text.
                int[] varListIndexes = input.GetVariableIndexesFromVariableNames(tSpec.ContinuousTargetsList);

                string sFilter = "(";
                int sizeOfDep = tSpec.ContinuousTargetsList.Count();

                for (var i = 0; i < sizeOfDep; i++)
                {
                    // Example: targets at indexes 2 and 5 give "((IsMD(V2) = 1) OR (IsMD(V5) =
                    // 1))" after the closing bracket.
                    sFilter += "(IsMD(V" + varListIndexes[i] + ") = 1)";

                    if (i < sizeOfDep - 1)
                    {
                        sFilter = sFilter + " OR ";
                    }
                }

                sFilter = sFilter + ")";

                var allVars = new List<string>();
                if (tSpec.ContinuousInputsList != null)
                {
                    allVars.AddRange(tSpec.ContinuousInputsList);
                }

                if (tSpec.CategoricalInputsList != null)
                {
                    allVars.AddRange(tSpec.CategoricalInputsList);
                }

                // sizeOfDep is reused as the count of inputs from here on.
                sizeOfDep = allVars.Count();
                if (sizeOfDep > 0)
                {
                    int[] varIndexes = input.GetVariableIndexesFromVariableNames(allVars.ToArray());

                    sFilter += " AND (";

                    for (var i = 0; i < sizeOfDep; i++)
                    {
                        // Adding input index 1 to the example yields "((IsMD(V2) = 1) OR (IsMD(V5)
                        // = 1)) AND ((IsMD(V1) = 0))".
                        sFilter += "(IsMD(V" + varIndexes[i] + ") = 0)";

                        if (i < sizeOfDep - 1)
                        {
                            sFilter = sFilter + " AND ";
                        }
                    }

                    sFilter += ")";
                }

                _Spreadsheet discarded_spr = null;
                _Spreadsheet SubC2 = null;
                // Applies the filter to the subset; cases that pass land in SubC2 and the rest in
                // discarded_spr.
                SubC.FilterCases(
                    true,
                    "*",
                    "*",
                    false,
                    sFilter,
                    null,
                    null,
                    null,
                    false,
                    false,
                    true,
                    true,
                    out discarded_spr,
                    false,
                    out SubC2);

                if (SubC2 != null && SubC2.NumberOfCases > 0)
                {
                    // With exactly one matching case the option is enabled only if at least one of
                    // its variables holds a value.
                    if (SubC2.NumberOfCases == 1)
                    {
                        bEnabled = false;

                        var TotVars = SubC2.NumberOfVariables;
                        for (var i = 1; i <= TotVars; i++)
                        {
                            if (!SubC2.get_MissingData(1, i))
                            {
                                bEnabled = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Two or more matching cases always enable the option.
                        bEnabled = true;
                    }
                }

                // All three intermediate spreadsheets are closed before returning, each only if it
                // was created.
                if (SubC != null)
                {
                    SubC.Close(false, System.Type.Missing);
                }

                SubC = null;


                if (discarded_spr != null)
                {
                    discarded_spr.Close(false, System.Type.Missing);
                }

                discarded_spr = null;

                if (SubC2 != null)
                {
                    SubC2.Close(false, System.Type.Missing);
                }

                SubC2 = null;
            }

            return bEnabled;
        }

        /// <summary>
        /// Reports true when the node has no input; otherwise it requests the first input's
        /// structure and returns its selection-condition flag, with any failure read as false.
        /// </summary>
        public virtual bool IsInputDatasetComplete()
        {
            var hasSelectionCondition = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    //This invokes actual request for data into new container
                    DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasSelectionCondition);

                    // The returned value is the out flag filled by the request, not whether the
                    // request found data.
                    return hasSelectionCondition;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Empty hook for derived nodes that handle variable selection themselves.
        /// </summary>
        public virtual void SelectVariablesCommandMethod(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empty hook for derived nodes that offer a predictions-variable command.
        /// </summary>
        public virtual void PredictionsVariableCommand(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The integer values passed to UpdateReportType come from this order: Standard 0, XML 1,
        /// PMML 2, SAS 3, C 4, CS 5, JAVA 6, SQL 7, so reordering changes what report types are
        /// stored.
        /// </summary>
        enum ReportType { Standard, XML, PMML, SAS, C, CS, JAVA, SQL }

        /// <summary>
        /// Only forwards to the base implementation, giving derived nodes an override point.
        /// </summary>
        public override bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
        {
            return base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData);
        }
    }
}
