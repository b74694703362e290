/*
 * Runs the external CNTK command-line program to train or apply a deep-learning model on
 * spreadsheet data. The constructor fixes the executable path and fails if that file is missing.
 * ExecuteModel first turns the node's input into a subset spreadsheet: it resolves the variables
 * and adds marker columns, plus one indicator column per code when classifying. It exports that
 * data and a generated config file into a fresh temporary folder, then starts CNTK and collects
 * its error stream in m_sbOutputProcess through pro_ErrorDataReceived. Afterwards it imports
 * CNTK's output files as prediction spreadsheets and, after training, stores the model in a new
 * model node. The temporary folder is always deleted at the end.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.Xml.Linq;
using STATISTICA;
using System.Collections.Generic;
using System.Linq;

using SpreadsheetImporter;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.CNTK;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.Model.CNTK
{
    using STATISTICADataMiner;
    using AlreRen.DataMinerNodes.ViewModel.CNTK;
    using AlreRen.DataMinerNodes.Model.Support;

    /// <summary>
    /// Class CNTKSupport holds the implementation of the Deep Learning functionality
    /// provided by the classifier and regression node.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CNTKSupport
    {
        /// <summary>
        /// Gets the Temp folder path.
        /// </summary>
        /// <value>The path to the temporary directory.</value>
        public string PathToTempDirectory => Path.GetTempPath();

        /// <summary>
        /// The CLSID for the deployment node
        /// </summary>
        public static string CLSIDforCNTKdeploymentNode => "{c9e2a0bf-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// Full path to the Deep Learning deployment node definition file.
        /// </summary>
        public static string CNTKdeploymentNodeFile => "\\NewNodes\\DeepLearningDeployment.dmi";

        /// <summary>
        /// The m_s CNTK path
        /// </summary>
        private string m_sCNTKPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="CNTKSupport" /> class.
        /// </summary>
        /// <param name="app">The application object.</param>
        public CNTKSupport(global::STATISTICA._Application app) {
            object app_CNTKPath;
            // The option value is used only when it is a non-empty string; a null, a non-string or
            // an empty value falls back to the cntk.exe under the application folder.
            app_CNTKPath = app.Option.get_StatOpts(61176u);
            if (app_CNTKPath != null && !String.IsNullOrEmpty(app_CNTKPath as string))
            {
                m_sCNTKPath = app_CNTKPath as string;
            } else { 
                m_sCNTKPath = app.Path + "\\cntk\\cntk\\cntk.exe";
            }
            // Each instance therefore holds a path that existed at construction time, and
            // ExecuteModel starts this path without checking it again.
            if (!File.Exists(m_sCNTKPath))
                throw new Exception(ErrorMessages.ERROR_CNTK_DEPRECATION);
        }

        /// <summary>
        /// Gets the executable name, including full path.
        /// </summary>
        /// <value>The CNTK executable.</value>
        private string CNTKExecutable {
            get {
                // Returns the path fixed by the constructor, either the configured option or the
                // default under the application folder.
                return m_sCNTKPath;
            }
        }

        /// <summary>
        /// Imports the space delimited spreadsheet.
        /// </summary>
        /// <param name="pThisNode">The p this node.</param>
        /// <param name="path">The path.</param>
        /// <param name="formatString">The format string.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns>Spreadsheet.</returns>
        public static Spreadsheet ImportSpaceDelimitedSpreadsheet(DataMinerNode pThisNode, string path, string formatString, out string errorMessage) {
            // Null means success; callers check errorMessage before using the result and throw its
            // text as an exception.
            errorMessage = null;
            // A missing file is reported through errorMessage rather than an exception, and the
            // spreadsheet is null.
            if (!System.IO.File.Exists(path)) {
                errorMessage = "Output cannot be created.";
                return null;
            }
            // These settings match the files CNTK writes: values are separated by single spaces,
            // cases by CRLF, there is no header row, and the decimal separator is a dot whatever
            // the current culture.
            SpreadsheetImporterClass m_objImporter = new SpreadsheetImporterClass();
            m_objImporter.StatisticaApp = pThisNode.Application;
            m_objImporter.Mode = ImportModeEnum.Mode_ImportDelimited;
            m_objImporter.VariableDelimiterType = StringMatchTypeEnum.Mode_ExactString;
            m_objImporter.VariableDelimiters = " ";
            m_objImporter.CaseDelimiterType = StringMatchTypeEnum.Mode_ExactString;
            m_objImporter.CaseDelimiters = "\r\n";
            // A run of spaces counts as missing values, so the number of columns stays fixed even
            // when spaces repeat.
            m_objImporter.ConsecutiveVariableDelimitersAsMD = true;
            m_objImporter.FirstRecordIsVariableNames = false;
            m_objImporter.DecimalSeparator = ".";
            // For classification ExecuteModel passes one "R " per code, for example "R R R " for
            // three codes; for regression it passes "R". Without a format string the importer uses
            // its defaults.
            if (!String.IsNullOrEmpty(formatString)) {
                m_objImporter.FormatString = formatString;
            }
            // The as cast gives null if the import result is not a Spreadsheet.
            return m_objImporter.Import2(path) as Spreadsheet;
        }

        /// <summary>
        /// Write the given string to a file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="value">The value.</param>
        /// <returns>Always <c>true</c>.</returns>
        private bool WriteToFile(string path, string value) {
            // The StreamWriter(string) constructor overwrites any existing file and writes UTF-8
            // text.
            using (StreamWriter sw = new StreamWriter(path)) {
                sw.Write(value);
            }
            // Callers ignore this value, because a write failure surfaces as an exception instead.
            return true;
        }

        /// <summary>
        /// Create a virtual spreadsheet using the give list of predictor and selected dependent variables.
        /// </summary>
        /// <param name="inputspr">The inputspr.</param>
        /// <param name="vars">The vars.</param>
        /// <param name="includeexpression">The include expression.</param>
        /// <returns>_Spreadsheet.</returns>
        private _Spreadsheet CreateVirtualSpreadsheet(InputSpreadsheet inputspr, int[] vars, string includeexpression) {
            // Returns null when no input spreadsheet is given; ExecuteModel then calls
            // AddVariables on the result without a null check.
            _Spreadsheet spr = null;
            if (inputspr != null) {
                string list = "";
                // Builds a space-separated list in the order of vars, for example {2,3,4,7} gives
                // "2 3 4 7 ". ExecuteModel relies on this order to know which column is the
                // test-sample variable and which is the dependent.
                foreach (int i in vars)
                    list += String.Format("{0} ", i);
                // The include expression restricts the cases, for example to rows whose dependent
                // equals one of the selected codes. The other selection conditions are passed as
                // empty strings.
                spr = inputspr.get_SubsetEx(list, true, false, includeexpression, "", "", "");
            }
            return spr;
        }

        /// <summary>
        /// Called when [output data received].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataReceivedEventArgs" /> instance containing the event data.</param>
        private void pro_OutputDataReceived(object sender,DataReceivedEventArgs e) {
        }

        /// <summary>
        /// Called when [error data received].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataReceivedEventArgs" /> instance containing the event data.</param>
        private void pro_ErrorDataReceived(object sender,DataReceivedEventArgs e) {
            // Every error-stream line is appended, and ExecuteModel later searches the whole text
            // for CNTK's exception marker. Standard output lines go to pro_OutputDataReceived,
            // which keeps nothing.
            m_sbOutputProcess.AppendLine(e.Data);
        }

        /// <summary>
        /// The m_sb output process
        /// </summary>
        private StringBuilder m_sbOutputProcess;

        /// <summary>
        /// Quotes the codes.
        /// </summary>
        /// <param name="spr">The spr.</param>
        /// <param name="vno">The vno.</param>
        /// <returns><c>true</c> if the codes of the variable are text and must be quoted, <c>false</c> otherwise.</returns>
        private bool QuoteCodes(InputSpreadsheet spr, int vno) {
            // Codes of text variables, or of variables with text labels, must be quoted in
            // spreadsheet formulas, for example v7="Yes" rather than v7=1.
            return spr.get_VariableType(vno) == VariableType.Text || spr.get_NumberOfTextLabels(vno) > 0;
        }

        /// <summary>
        /// Quotes the codes.
        /// </summary>
        /// <param name="spr">The spr.</param>
        /// <param name="vno">The vno.</param>
        /// <returns><c>true</c> if the codes of the variable are text and must be quoted, <c>false</c> otherwise.</returns>
        private bool QuoteCodes(_Spreadsheet spr, int vno) {
            // Same rule for a _Spreadsheet. ExecuteModel uses this overload on the subset after
            // column positions have shifted.
            return spr.get_VariableType(vno) == VariableType.Text || spr.get_NumberOfTextLabels(vno) > 0;
        }

        /// <summary>
        /// Executes the specified model.
        /// </summary>
        /// <param name="pModel">The model.</param>
        /// <param name="vmbb">The view model, either CNTKSpecifications or CNTKDefinition.</param>
        /// <param name="DataMiner">The data miner.</param>
        /// <param name="pThisNode">The p this node.</param>
        /// <param name="inputDescriptorArray">The input data spreadsheets.</param>
        /// <param name="pResultsDocs">The results docs.</param>
        /// <param name="ppOutputData">The pp output data.</param>
        /// <exception cref="Exception">The specifications are not valid or CNTK reported an error.</exception>
        public void ExecuteModel(ModelBase pModel, ICNTKDefinitionBase vmbb, IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray,
            StaDocCollection pResultsDocs, out InputDescriptor ppOutputData) {
                // Only the deployment path assigns a real descriptor; training and generic runs
                // return their results only through pResultsDocs.
                ppOutputData = null;
                /*
                 * Can only be predict if a model object is given.
                 */
                CNTKSpecifications crefSpec = null;
                _Spreadsheet tempspr = null;
                bool classify = false;
                // In deployment no dependent or labels column is built and no training options are
                // written. The stored model is written to Model.dnn and the predictions become
                // ppOutputData.
                bool deployment = pModel is CNTKDeployment;
                int[] ia_IndexOfPredictedVariables = null;
                string[] saDependentVariables = null;
                string[] saPredictorVariables = null;
                string[] saDependentVariableCodes = null;
                int[] ia_orderTestSet = null;
                string errMessage;
                // When vmbb is not an ICNTKDefinitions, all data preparation is skipped and the
                // user's own control language is written unchanged.
                ICNTKDefinitions cntkSpecifications = vmbb as ICNTKDefinitions;
                if (cntkSpecifications != null) {
                    /*
                     * First, we validate the inputs 
                     */
                    if (!cntkSpecifications.ValidateSpecifications(out errMessage))
                    {
                        ppOutputData = null;
                        throw new Exception(errMessage);
                    }
                    // BaseType equals Array for any array type; anything else returns quietly with
                    // no output.
                    if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                    {
                        ppOutputData = null;
                        return;
                    }
                    InputDescriptor oUnweightedMergedData = null;
                    // Only a single-element array is taken as the merged data. GetLowerBound lets
                    // arrays that do not start at zero work too.
                    if (((Array)inputDescriptorArray).Length == 1)
                        oUnweightedMergedData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;                           
                    // crefSpec is null in deployment, so every later access to it is behind a
                    // !deployment check.
                    crefSpec = deployment ? null : (vmbb as DataMiningViewModelMainBase).QuickSpecifications as CNTKSpecifications;
                    // Variables come from the view model by name when deploying or when the user
                    // did not choose to reuse the input descriptor's selection.
                    if (deployment || !crefSpec.UsePreviousVariableSelection)
                    {
                        saDependentVariables = cntkSpecifications.DependentVariables;
                        saPredictorVariables = cntkSpecifications.PredictorVariables;
                        // Predictors come first and dependents follow; in deployment only
                        // predictors are used. For example three predictors and one dependent give
                        // four names, and the dependent's index becomes the last entry.
                        string[] sa_variablesForInput = new string[(deployment ? 0 : saDependentVariables.Length) + saPredictorVariables.Length];
                        Array.Copy(saPredictorVariables, sa_variablesForInput, saPredictorVariables.Length);
                        if (!deployment)
                            Array.Copy(saDependentVariables, 0, sa_variablesForInput, saPredictorVariables.Length, saDependentVariables.Length);
                        ia_IndexOfPredictedVariables = pModel.VariableNamesToVariableIndexes(sa_variablesForInput, oUnweightedMergedData.DataSource);
                        sa_variablesForInput = null;
                    } else {
                        // Reuses the descriptor's selection: categorical dependents for
                        // classification, continuous dependents otherwise, and continuous
                        // predictors only.
                        int[] saDependentVariables_indexes = SupportFunctions.ConvertToArray<int>(crefSpec.IsClassificationAnalysis
                            ? oUnweightedMergedData.get_CategoricalDependentVariables() : oUnweightedMergedData.get_ContinuousDependentVariables());
                        int[] saPredictorVariables_indexes = SupportFunctions.ConvertToArray<int>(oUnweightedMergedData.get_ContinuousPredictors());
                        // Exactly one dependent and at least one predictor are required; later
                        // code reads saDependentVariables[0] and the last index as that single
                        // dependent.
                        if (saDependentVariables_indexes == null || saDependentVariables_indexes.Length != 1)
                            throw new Exception(ErrorMessages.ID_CNTK_DEPENDENTVARSELECTION);
                        if (saPredictorVariables_indexes == null || saPredictorVariables_indexes.Length < 1)
                            throw new Exception(ErrorMessages.ID_CNTK_PREDICTORVARIABLESELECTION);
                        // Keeps the same layout as the by-name branch, with predictors first and
                        // the single dependent last.
                        ia_IndexOfPredictedVariables = new int[saDependentVariables_indexes.Length + saPredictorVariables_indexes.Length];
                        Array.Copy(saPredictorVariables_indexes, ia_IndexOfPredictedVariables, saPredictorVariables_indexes.Length);
                        Array.Copy(saDependentVariables_indexes, 0, ia_IndexOfPredictedVariables, saPredictorVariables_indexes.Length, saDependentVariables_indexes.Length);
                        saDependentVariables = pModel.VariableIndexesToVariableNames(saDependentVariables_indexes, oUnweightedMergedData.DataSource);
                        saPredictorVariables = pModel.VariableIndexesToVariableNames(saPredictorVariables_indexes, oUnweightedMergedData.DataSource);
                    }
                    // A non-null list of codes marks the run as classification; regression leaves
                    // it null.
                    saDependentVariableCodes = cntkSpecifications.DependentVariableCodes;
                    string nacodeexpression = null;
                    if (!deployment && saDependentVariableCodes != null) {
                        // Builds a case filter that keeps only rows whose dependent equals one of
                        // the codes. For dependent index 7 and text codes A and B it gives v7="A"
                        // Or v7="B". Column numbers refer to the original data source.
                        string clause = QuoteCodes(oUnweightedMergedData.DataSource, ia_IndexOfPredictedVariables[ia_IndexOfPredictedVariables.Length - 1]) ? "v{0}=\"{1}\"" : "v{0}={1}";
                        foreach (string nacode in saDependentVariableCodes) {
                            nacodeexpression += (nacodeexpression != null ? " Or " : "") + String.Format(clause, ia_IndexOfPredictedVariables[ia_IndexOfPredictedVariables.Length - 1], nacode);
                        }
                    }

                    // The test-sample variable's indexes are put in front, so that variable
                    // becomes column 1 of the subset. For example test variable 2, predictors 3
                    // and 4, and dependent 7 give {2,3,4,7}.
                    if (!deployment && crefSpec.TestSample != null && crefSpec.TestSample.StatusOn) {
                        ia_orderTestSet = pModel.VariableNamesToVariableIndexes(crefSpec.TestSample.VariableForAnalysisString, oUnweightedMergedData.DataSource);
                        int[] newIndex = new int[ia_IndexOfPredictedVariables.Length + ia_orderTestSet.Length];
                        Array.Copy(ia_orderTestSet, newIndex, ia_orderTestSet.Length);
                        Array.Copy(ia_IndexOfPredictedVariables, 0, newIndex, ia_orderTestSet.Length, ia_IndexOfPredictedVariables.Length);
                        ia_IndexOfPredictedVariables = newIndex;
                    }
                    tempspr = null;
                    // With an active selection condition, a subset of all variables is first taken
                    // under the include and exclude conditions. It is then cut down to the chosen
                    // columns and the code filter.
                    if (oUnweightedMergedData.SelectionCondition.Enabled) {
                        _Spreadsheet selspr = CreateVirtualSpreadsheet(oUnweightedMergedData.DataSource.get_SubsetEx("*", true, false, 
                            oUnweightedMergedData.SelectionCondition.IncludeExpression, oUnweightedMergedData.SelectionCondition.IncludeList, oUnweightedMergedData.SelectionCondition.ExcludeExpression, 
                            oUnweightedMergedData.SelectionCondition.ExcludeList) as InputSpreadsheet, ia_IndexOfPredictedVariables, nacodeexpression);
                        tempspr = selspr;
                    } else {
                        tempspr = CreateVirtualSpreadsheet(oUnweightedMergedData.DataSource, ia_IndexOfPredictedVariables, nacodeexpression);
                    }
                /* Define Features and Label Variables */
                tempspr.AddVariables("features", ia_orderTestSet == null ? 0 : 1, 1, VariableType.Text, Type.Missing, Type.Missing, Type.Missing, "=\"|features\"");
                if (!deployment)
                    tempspr.AddVariables("labels", tempspr.NumberOfVariables - 1, 1, VariableType.Text, Type.Missing, Type.Missing, Type.Missing, "=\"|labels\"");
                classify = saDependentVariableCodes != null;
                if (!deployment && saDependentVariableCodes != null) {
                        // Classification needs at least two codes, because each code becomes one
                        // output unit.
                        if (saDependentVariableCodes == null || saDependentVariableCodes.Length < 2)
                            throw new Exception(ErrorMessages.ID_CNTK_CODESSELECTION);
                        // define features
                        int z = tempspr.NumberOfVariables;
                        // Makes a formula template with the code still open as {0}, using the
                        // current culture's list separator. With separator "," and z = 9 it gives
                        // =iif(v9="{0}",1,0) for text codes.
                        String code_clause = "=iif(v" + z + (QuoteCodes(tempspr, z) ? "=\"{0}\"" : "={0}") + 
                            string.Format("{0}1{0}0)", CultureInfo.CurrentCulture.TextInfo.ListSeparator);
                        foreach (string nacode in saDependentVariableCodes) {
                            // Appends one indicator column per code, named code_dependent. Codes
                            // A, B and C produce one-hot columns A_Y, B_Y and C_Y for a dependent
                            // named Y.
                            tempspr.AddVariables(String.Format("{0}_{1}", nacode, saDependentVariables[0]), tempspr.NumberOfVariables, 1, VariableType.Text, Type.Missing, Type.Missing, Type.Missing, String.Format(code_clause, nacode));
                        }
                        // Formulas are evaluated into values before column z is deleted, because
                        // the indicator formulas refer to it.
                        tempspr.Recalculate(Type.Missing, Type.Missing, Type.Missing);
                        // Removes the raw dependent, so only the one-hot columns follow the labels
                        // marker.
                        tempspr.DeleteVariables(z, z);
                    } else
                        tempspr.Recalculate(Type.Missing, Type.Missing, Type.Missing);
                }
                DirectoryInfo basedir = null;
                _Report reportoutput = null;
                try
                {
                    // A GUID-named folder keeps runs apart. Its Data, Model, Output and Config
                    // subfolders are all deleted in the finally block below.
                    basedir = Directory.CreateDirectory(PathToTempDirectory + "\\" + Guid.NewGuid().ToString());
                    DirectoryInfo datadir = Directory.CreateDirectory(basedir.FullName + "\\Data");
                    DirectoryInfo modeldir = Directory.CreateDirectory(basedir.FullName + "\\Model");
                    DirectoryInfo outputdir = Directory.CreateDirectory(basedir.FullName + "\\Output");
                    DirectoryInfo configdir = Directory.CreateDirectory(basedir.FullName + "\\Config");
                    /*
                     * Stage 1: Export the raw data to the data directory and create the config file.
                     */
                    if (tempspr != null) {
                        if(ia_orderTestSet!=null)
                        {
                            // Builds the test and training filters on column 1, which holds the
                            // test-sample variable, with quotes when its codes are text.
                            string[] clause = !QuoteCodes(tempspr, 1) ? new string[]{"v1=" + crefSpec.TestSample.CodeSelected,
                    "v1<>" + crefSpec.TestSample.CodeSelected} :
                            new string[] { "v1=\"" + crefSpec.TestSample.CodeSelected + "\"", "v1<>\"" + crefSpec.TestSample.CodeSelected + "\""};
                            // Rows equal to the selected code go to DataTest.txt and all others to
                            // DataTrain.txt. Variables "2-*" leave out the test-sample column
                            // itself.
                            _Spreadsheet test = tempspr.get_SubsetEx2("2-*", false, false, clause[0],"", "", "",true);
                            test.ExportTextEx(String.Format("{0}\\DataTest.txt", datadir.FullName),1,0,1,0,32,true,false,false,true,false,true,false);
                            test.Close(false, Type.Missing);
                            _Spreadsheet train = tempspr.get_SubsetEx2("2-*", false, false, clause[1], "", "", "",true);
                            train.ExportTextEx(String.Format("{0}\\DataTrain.txt", datadir.FullName), 1, 0, 1, 0, 32, true, false, false, true, false, true, false);
                            train.Close(false, Type.Missing);
                            // Drops the test-sample column from the working subset once both files
                            // are written.
                            tempspr.DeleteVariables(1, 1);
                        } else{
                            // Without a test sample, all prepared rows go to a single Data.txt,
                            // and the subset is then closed.
                            tempspr.ExportTextEx(String.Format("{0}\\Data.txt", datadir.FullName),1,0,1,0,32,true,false,false,true,false,true,false);
                            tempspr.Close(false, Type.Missing);
                        }
                    }

                    // The same path is given to CNTK as its configFile argument.
                    string configFile = configdir.FullName + "\\Config.cntk";
                    if (cntkSpecifications != null) {
                        string layers = "";
                        string Optimizer = "";
                        string inputs = "";
                        if (!deployment) {
                            // Layer sizes read inputs:hidden:outputs. For 4 predictors, hidden
                            // "50:20" and 3 codes the value is 4:50:20:3; regression has one
                            // output. Empty hidden sizes stop the run.
                            if (!String.IsNullOrEmpty(crefSpec.hiddenlayerSizes))
                                layers += String.Format("{0}={1}:{2}:{3}\r\n", ControlLanguage.c_layerSizes, saPredictorVariables.Length, crefSpec.hiddenlayerSizes, (classify ? saDependentVariableCodes.Length : 1));
                            else
                                throw new Exception(ErrorMessages.ID_CNTK_HIDDENLAYERNOTEMPTY);
                            // The criteria come from the classification or regression
                            // specifications, according to whether codes were given.
                            layers += String.Format("{0} = \"{1}\"\r\n", ControlLanguage.c_trainingCriterion, (classify ? (crefSpec as CNTKClassificationSpecifications).trainingCriterion.ToString() : (crefSpec as CNTKRegressionSpecifications).trainingCriterion.ToString()));
                            layers += String.Format("{0} = \"{1}\"\r\n", ControlLanguage.c_evalCriterion, (classify ? (crefSpec as CNTKClassificationSpecifications).evalCriterion.ToString() : (crefSpec as CNTKRegressionSpecifications).evalCriterion.ToString()));
                            layers += String.Format("{0} = \"{1}\"\r\n", ControlLanguage.c_layerTypes, crefSpec.layerTypes);
                            layers += String.Format("{0} = {1}\r\n", ControlLanguage.c_applyMeanVarNorm, (crefSpec.applyMeanVarNorm ? "true" : "false"));
                            // Optional optimizer settings are written only when filled in;
                            // maxEpochs is always written.
                            if (!String.IsNullOrEmpty(crefSpec.minibatchSize))
                                Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_minibatchSize, (crefSpec.minibatchSize));
                            if (!String.IsNullOrEmpty(crefSpec.learningRatesPerMB))
                                Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_learningRatesPerMB, (crefSpec.learningRatesPerMB));
                            Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_maxEpochs, (crefSpec.maxEpochs));
                            if (!String.IsNullOrEmpty(crefSpec.momentumPerMB))
                                Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_momentumPerMB, (crefSpec.momentumPerMB));
                            if (!String.IsNullOrEmpty(crefSpec.momentumPerSample))
                                Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_momentumPerSample, (crefSpec.momentumPerSample));
                            if (!String.IsNullOrEmpty(crefSpec.learningRatesPerSample))
                                Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_learningRatesPerSample, (crefSpec.learningRatesPerSample));
                            // Regularization weights are written only when positive, so zero
                            // leaves them out of the config.
                            if (crefSpec.L1RegWeight > 0)
                                Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_L1RegWeight, crefSpec.L1RegWeight);
                            if (crefSpec.L2RegWeight > 0)
                                Optimizer += String.Format("{0} = {1}\r\n", ControlLanguage.c_L2RegWeight, crefSpec.L2RegWeight);
                            // The randomize setting goes into a separate inputs section, filled
                            // into the template's sixth slot.
                            inputs += String.Format("{0} = {1}\r\n", ControlLanguage.c_randomize, (crefSpec.randomize ? "true" : "false"));
                        }
                        string ControlFileString = null;
                        if (!deployment) {
                            // A colon-separated list of the command blocks CNTK runs in order:
                            // training, optional testing, writing outputs, and an optional dump of
                            // the parameters.
                            string outputs = "StatisticaTrain:StatisticaOutput";
                            if (ia_orderTestSet != null) 
                                outputs = "StatisticaTrain:StatisticaTest:StatisticaOutputTrain:StatisticaOutputTest";
                            // The parameter dump is requested only when the results view model
                            // asks for parameter value output.
                            bool generateWeights = cntkSpecifications is ICNTKResultsViewModel ? (cntkSpecifications as ICNTKResultsViewModel).Results.GenerateParameterValuesOutput : false;
                            if (generateWeights)
                                outputs += ":StatisticaDump";
                            // The first Format fills only {0} with the Train or Test suffix and
                            // writes "{1}" to "{6}" back as literal placeholders. The Format on
                            // the config-file write then fills them.
                            string trainBlock = String.Format(ControlLanguage.TrainBlock, ia_orderTestSet == null ? "" : "Train", "{1}", "{2}", "{3}", "{4}", "{5}", "{6}");
                            string testBlock = ia_orderTestSet != null ? String.Format(ControlLanguage.Test, ia_orderTestSet == null ? "" : "Test", "{1}", "{2}", "{3}", "{4}", "{5}") : "";
                            string outputBlock = String.Format(ControlLanguage.Output, ia_orderTestSet == null ? "" : "Train", "{1}", "{2}", "{3}", "{4}", "{5}");
                            string testoutputBlock = ia_orderTestSet != null ? String.Format(ControlLanguage.Output, ia_orderTestSet == null ? "" : "Test", "{1}", "{2}", "{3}", "{4}", "{5}") : "";
                            // "{0}" is kept for the base folder, and the block strings become the
                            // template's arguments.
                            ControlFileString = String.Format(ControlLanguage.MainBlock, 
                                "{0}", outputs, trainBlock, testBlock, outputBlock, testoutputBlock, generateWeights?ControlLanguage.StatisticaDump:"");
                        }
                        // Fills the shared placeholders: {0} base folder, {1} predictor count, {2}
                        // output size, {3} layers, {4} optimizer, {5} output nodes, {6} inputs.
                        // Training also writes labels; deployment writes only PosteriorProb or
                        // HLast.
                        WriteToFile(configFile, String.Format(deployment ? ControlLanguage.SimpleDeployment : ControlFileString, 
                            basedir.FullName,saPredictorVariables.Length,saDependentVariableCodes != null ? saDependentVariableCodes.Length : 1,
                            layers, Optimizer, deployment ? (classify? "PosteriorProb" : "HLast") : (classify ? "PosteriorProb : labels" : "labels:HLast"),
                            inputs));
                    } else {
                        // A generic definition supplies the complete control language, which is
                        // written unchanged.
                        WriteToFile(configFile, (vmbb as ICNTKDefinitionGeneric).ControlLanguage);
                    }
                    // Deployment writes the stored model to Model\Model.dnn, where the
                    // SimpleDeployment config can load it.
                    if (deployment)
                        DeploymentModelBase.SaveStringToFile(String.Format("{0}\\Model.dnn", modeldir.FullName), (cntkSpecifications as CNTKModel).Model);

                    /*
                     * Run CNTK
                     */
                    ProcessStartInfo pro = new ProcessStartInfo(CNTKExecutable);
                    // With generated specifications, the data folder becomes CNTK's current
                    // directory so the data file names resolve there; the generic case passes only
                    // the config file.
                    pro.Arguments = cntkSpecifications != null ? String.Format("configFile={0} currentDirectory={1}", configFile, datadir.FullName) : String.Format("configFile={0} ", configFile);
                    pro.UseShellExecute = false;
                    pro.CreateNoWindow = true;
                    // Both streams are redirected so they can be read asynchronously. Reading
                    // standard output keeps the child process from blocking on a full pipe.
                    pro.RedirectStandardError = true;
                    pro.RedirectStandardOutput = true;
                    // A fresh buffer for each run; pro_ErrorDataReceived appends to it while the
                    // process runs.
                    m_sbOutputProcess = new StringBuilder();
                    ProgressBar nProg = null;
                    try {
                        // With a progress bar the process is polled so a cancel can be seen;
                        // otherwise the call simply blocks until CNTK exits.
                        if (pThisNode.Application.Option.Analysis.DisplayProgressBar) {
                            nProg = pThisNode.Application.AddProgressBar(Resource.ID_CNTK_PROGRESSBAR_BUILDINGMODEL,1,100,true,true);
                            nProg.EnablePumpPolling(true);
                        }
                        Process pr = new Process();
                        pr.OutputDataReceived += new DataReceivedEventHandler(pro_OutputDataReceived);
                        pr.ErrorDataReceived += new DataReceivedEventHandler(pro_ErrorDataReceived);
                        pr.StartInfo = pro;
                        pr.Start();
                        pr.BeginOutputReadLine();
                        pr.BeginErrorReadLine();
                        if (nProg != null) {
                            for (;;) {
                                // Advances by 10 every loop, about every 300 ms; the bar shows
                                // activity rather than real progress.
                                nProg.IncreaseCounter(10);
                                // Check if user canceled, then kill process.
                                if (nProg.Cancelled) {
                                    if (pr != null) {
                                        // On cancel the process is killed and the run aborts with
                                        // an exception. The finally blocks still remove the bar
                                        // and the temporary folder.
                                        pr.Kill();
                                        pr.Close();
                                        Thread.Sleep(500);
                                    }
                                    throw new Exception(ErrorMessages.ID_CNTK_PROGRESSBARCANCELLED);
                                }
                                // Wait until process has exited.            
                                if (pr.HasExited) break;
                                // Wait 300 ms before reporting back to STATISTICA
                                Thread.Sleep(300);
                            }
                        } else {
                            pr.WaitForExit();
                        }
                        if (pr != null)
                            pr.Close();
                    } finally {
                        if (nProg != null) {
                            // The progress bar is removed even when the run fails or is cancelled.
                            nProg.Remove();
                        }
                    }
                    /*
                     * Stage 3: Create the output
                     */
                    reportoutput = (_Report)pThisNode.Application.Reports.New(Resource.ID_CNTK_STANDARDOUTPUT);
                    string sOutput = m_sbOutputProcess.ToString();
                    // Only the last "EXCEPTION occurred:" marker counts; the text from it to the
                    // end becomes the exception message.
                    int indexexception = sOutput.LastIndexOf("EXCEPTION occurred:");
                    if (indexexception > 0)
                        throw new Exception(sOutput.Substring(indexexception));
                    // The full error-stream log, where CNTK writes its progress, is shown as the
                    // standard output report.
                    reportoutput.SelectionText = sOutput;
                    sOutput = null;
                    m_sbOutputProcess = null;
                    if (cntkSpecifications != null) {
                        // A training run with a test sample reads the Train and Test outputs
                        // separately; every other run reads one unsuffixed set.
                        foreach (string suffix in ia_orderTestSet != null && !deployment ? new string[]{"Train", "Test"} : new string[]{""}) {
                            string errMsg = null;

                        // For regression one numeric column is expected; for classification one
                        // per code, for example "R R R " for three codes.
                        string cntkformatstr = classify ? null : "R";
                        if (classify)
                            if (saDependentVariableCodes != null && saDependentVariableCodes.Length > 0) {
                                cntkformatstr = String.Concat(Enumerable.Repeat("R ", saDependentVariableCodes.Length));
                            }
                            // The file name follows the config's output commands, for example
                            // OutputTest.txt.PosteriorProb or Output.txt.HLast.
                            Spreadsheet astspr = ImportSpaceDelimitedSpreadsheet(pThisNode, String.Format("{0}\\Output{2}.txt.{1}", outputdir.FullName, classify ? "PosteriorProb" : "HLast", suffix),
                                cntkformatstr, out errMsg);
                            if (errMsg != null)
                                throw new Exception(errMsg);
                            string predictcolname = Resource.ID_CNTK_VARLABEL_PREDICTED +"\r\n"+ saDependentVariables[0];
                            if (classify) {
                                // Inserts the predicted-class column first, so the probabilities
                                // move to columns 2 to n+1.
                                astspr.AddVariables(predictcolname, 0, 1);
                                int maxi = 0;
                                double maxprob = 0;
                                // Picks the code with the highest probability in each row,
                                // skipping the new first column; the strict comparison keeps the
                                // first of equal maxima. For row values [_, 0.2, 0.7, 0.1] with
                                // lower bound 1, maxi = 3 gives saDependentVariableCodes[1].
                                for (int row = 1; row <= astspr.NumberOfCases; ++row) {
                                    Array arrw = (Array)astspr.get_CData(row);
                                    maxi = 0;
                                    maxprob = 0;
                                    for (int col = arrw.GetLowerBound(0) + 1; col <= arrw.GetUpperBound(0); ++col) {
                                        if (maxprob < (double)arrw.GetValue(col)) {
                                            maxi = col;
                                            maxprob = (double)arrw.GetValue(col);
                                        }
                                    }
                                    astspr.set_Value(row, 1, saDependentVariableCodes[maxi - arrw.GetLowerBound(0) - 1]);
                                }
                                // Labels probability columns 2 to n+1 with the resource text
                                // followed by their code, in the same order as the codes.
                                for (int i=1;i <= saDependentVariableCodes.Length; ++i)
                                    astspr[i+1] = String.Format("{1} {0}", saDependentVariableCodes[i - 1], Resource.ID_CNTK_VARLABEL_PROBABILITYFOR);
                            } else
                                astspr[1] = predictcolname;
                            // The result name gets the Testing or Training resource only when a
                            // suffix is set.
                            string predictname = Resource.ID_CNTK_OUTPUT_PREDICTEDVALUES + (String.IsNullOrEmpty(suffix)? "" : " "+ (suffix.CompareTo("Test") == 0 ? Resource.ID_CNTK_Testing : Resource.ID_CNTK_Training));
                            if (!deployment) {
                                Spreadsheet astspr2 = null;
                                // The labels file holds the observed values in the same layout,
                                // one-hot for classification.
                                astspr2 = ImportSpaceDelimitedSpreadsheet(pThisNode, String.Format("{0}\\Output{2}.txt.{1}", outputdir.FullName, "labels", suffix),
                                    cntkformatstr, out errMsg);
                                if (errMsg != null)
                                    throw new Exception(errMsg);
                                string observedcolname = Resource.ID_CNTK_VARLABEL_OBSERVED +"\r\n"+ saDependentVariables[0];
                                if (classify) {
                                    // The observed one-hot width must equal the number of codes,
                                    // or the code mapping below would be off.
                                    if (astspr2.NumberOfVariables != saDependentVariableCodes.Length)
                                        throw new Exception(ErrorMessages.ID_CNTK_OUTPUT_COLUMNSMISMATCH);
                                    // Builds nested iif formulas that map the one-hot columns back
                                    // to a code. For codes A and B with separator "," this gives
                                    // =iif(v1=1, "A",iif(v2=1, "B","")); a row with no 1 becomes
                                    // empty.
                                    String estimationString = "=";
                                    String estimationString2 = "";
                                    for (int col = 1; col <= saDependentVariableCodes.Length; ++col) {
                                        estimationString = String.Format("{0}iif(v{1}=1{3} \"{2}\"{3}", estimationString, col, saDependentVariableCodes[col - 1], CultureInfo.CurrentCulture.TextInfo.ListSeparator);
                                        estimationString2 += ")";
                                    }
                                    estimationString = estimationString + "\"\"" + estimationString2;
                                    // The observed column is appended last and calculated, and its
                                    // formula is cleared. The indicator columns are then deleted,
                                    // leaving only the observed code.
                                    astspr2.AddVariables(observedcolname, astspr2.NumberOfVariables, 1, Type.Missing, Type.Missing, Type.Missing,Type.Missing,estimationString);
                                    astspr2.Recalculate(astspr2.NumberOfVariables, Type.Missing, Type.Missing);
                                    astspr2.set_VariableLongName(astspr2.NumberOfVariables, "");
                                    astspr2.DeleteVariables(1, astspr2.NumberOfVariables-1);
                                } else
                                    astspr2[1] = observedcolname;
                                // Observed values come first and the prediction columns follow in
                                // the same spreadsheet.
                                astspr2.MergeVariablesConcatenate(astspr);
                                astspr2.Name = predictname;
                                if (pResultsDocs != null)
                                    pResultsDocs.Add(astspr2);
                            } else {
                                astspr.Name = predictname;
                                if (pResultsDocs != null)
                                    pResultsDocs.Add(astspr);
                                
                                // In deployment the loop runs once, so ppOutputData wraps the
                                // single predictions spreadsheet for downstream nodes.
                                InputDescriptorClass mm = new InputDescriptorClass();
                                mm.DataSource = astspr as InputSpreadsheet;
                                ppOutputData = mm;
                            }
                        }//end foreach
                        if (!deployment) {
                            // After training, the model file is stored in Base64 together with the
                            // variable names and codes. It is passed as XML to CreatePMMLNode with
                            // the deep learning identifier, which points at the deployment node
                            // definition file and CLSID.
                            var tmp = new CNTKModel();
                            tmp.DependentVariables = saDependentVariables;
                            tmp.DependentVariableCodes = saDependentVariableCodes;
                            tmp.PredictorVariables = saPredictorVariables;
                            tmp.Model = DeploymentModelBase.ReadFileToBase64(String.Format("{0}\\Model.dnn", modeldir.FullName));
                            object xml = tmp.XML();
                            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref xml,
                                DeepLearningNodeIdentifier,
                                true,
                                DataMinerModelBase.ModelNodeIdentifier);
                        }
                        // The parameter dump is the first *.txt file in the Model folder; nothing
                        // is added if there is none.
                        if (cntkSpecifications is ICNTKResultsViewModel && (cntkSpecifications as ICNTKResultsViewModel).Results.GenerateParameterValuesOutput) {
                            DirectoryInfo di = new DirectoryInfo(modeldir.FullName);
                            FileInfo[] fis = di.GetFiles("*.txt");
                            if (fis != null && fis.Length > 0) {
                                _Report reportparvalues = (_Report)pThisNode.Application.Reports.New(Resource.ID_CNTK_OUTPUT_PARAMETERVALUES);
                                reportparvalues.SelectionText = File.ReadAllText(fis[0].FullName);
                                if (pResultsDocs != null)
                                    pResultsDocs.Add(reportparvalues);
                            }
                        }
                    }
                }  finally {
                // The whole temporary tree is removed recursively on success, on failure and on
                // cancel.
                if (basedir != null)
                    System.IO.Directory.Delete(basedir.FullName, true);
                // The standard output report is added last, after any prediction and parameter
                // documents.
                if(reportoutput != null && pResultsDocs != null)
                    pResultsDocs.Add(reportoutput);
                }
        }

        /// <summary>
        /// The deep learning node identifier
        /// </summary>
        public static DataMinerModelBase.NodeIdentifier DeepLearningNodeIdentifier = new DataMinerModelBase.NodeIdentifier() {
            dmiFile = CNTKdeploymentNodeFile,
            clsid = CLSIDforCNTKdeploymentNode
            };
    }
}
