// The host's part for the Data Miner Recipe (AlreRen.DataMinerRecipe), which the host shows in its
// analysis window and drives over COM: create the stand-in host and a spreadsheet of sample data,
// put the recipe's view (ApplicationView) in a window, start a project and print what comes back.
// Usage: DataMinerRecipe.Example <job> <directory> [seconds]
//   show <dir> [seconds]   the view on the sample data, with the data definition step selected, shown
//                          for the given seconds (10 unless given)
//   steps <dir>            the data definition step (data file, variables, validation) and the data
//                          cleaning step run on the sample data
//   project <dir>          a project saved as XML: Interfaces.Project reads it from the file, from
//                          its XML text and from its bytes
//   outliers <dir>         the data definition step removes outliers: X2 of case 5 is far off (recoded to
//                          the boundary), Group is missing in cases 2, 3 and 4 (no response as a category)
//   sampling <dir>         the data cleaning step splits the cases by the variable Sample (A: training,
//                          B: testing)
//   recipe <dir> [categorical]  every step on 60 cases of recipe.sta: data definition, data cleaning
//                          (25 percent for testing), data redundancy (Pearson), feature selection,
//                          model building with every method, evaluation, and deployment on new.sta;
//                          the target is Y (continuous) or, with "categorical", Class
//   serverresults <dir>    the steps of recipe up to model building, where the results of a neural
//                          network job from the server are applied: a workbook with the summary of
//                          the network and its PMML report (Y = 2 X2 + 3 X3)
// The sample data (sample.sta) and the project (sample.dmr) are written into the directory.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.View;
using STATISTICA;
using StatisticaHost;

namespace DataMinerRecipeExample
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: DataMinerRecipe.Example show|steps|project <directory> [seconds]");
                return 2;
            }
            Directory.CreateDirectory(args[1]);
            var app = new ApplicationClass();
            string data = SampleData(app, Path.Combine(args[1], "sample.sta"));
            Form window = HostWindow(out ApplicationView view);
            AnswerMessageBoxes(window);
            view.STATISTICAApplication = app;
            view.CreateNewProject();
            int code;
            switch (args[0])
            {
                case "show":
                    DefineData(view, data);
                    window.Text = "Data Miner Recipe - " + data;
                    string shown = view.ProjectProperties.DataFileAccess.OriginalDataFile;
                    var timer = new Timer { Interval = 1000 * (args.Length > 2 ? int.Parse(args[2]) : 10) };
                    timer.Tick += (s, e) => window.Close();
                    timer.Start();
                    System.Windows.Forms.Application.Run(window);
                    Console.WriteLine("shown: " + shown);
                    code = 0;
                    break;
                case "steps":
                    code = Steps(view, data) ? 0 : 1;
                    break;
                case "project":
                    code = Project(view, data, Path.Combine(args[1], "sample.dmr")) ? 0 : 1;
                    break;
                case "outliers":
                    code = Outliers(app, view, data) ? 0 : 1;
                    break;
                case "sampling":
                    code = SamplingByVariable(app, view, data) ? 0 : 1;
                    break;
                case "recipe":
                    code = Recipe(app, view, args[1], args.Length > 2 && args[2] == "categorical") ? 0 : 1;
                    break;
                case "serverresults":
                    code = ServerResults(app, view, args[1]) ? 0 : 1;
                    break;
                default:
                    Console.Error.WriteLine("unknown job: " + args[0]);
                    code = 2;
                    break;
            }
            // Disposing the window disposes the view, which deletes the project's working directory.
            window.Dispose();
            return code;
        }

        /// <summary>A window of the host with the recipe's view in it, as the analysis window holds it.</summary>
        static Form HostWindow(out ApplicationView view)
        {
            var window = new Form { Width = 1000, Height = 700, StartPosition = FormStartPosition.Manual, Left = 0, Top = 0 };
            view = new ApplicationView { Dock = DockStyle.Fill };
            window.Controls.Add(view);
            window.Show();
            System.Windows.Forms.Application.DoEvents();
            return window;
        }

        /// <summary>
        /// The host answers the recipe's message boxes, and its dialogs that have a default button, as a
        /// user would press that button, and prints them. Mono's message box keeps its text in the field
        /// msgbox_text.
        /// </summary>
        static void AnswerMessageBoxes(Form host)
        {
            var timer = new Timer { Interval = 250 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text;
                        Console.WriteLine("message box: " + text);
                        if (f.AcceptButton != null) f.AcceptButton.PerformClick();
                        else f.Close();
                    }
                    else if (f != host && f.Modal && f.AcceptButton != null)
                    {
                        Console.WriteLine("dialog: " + f.GetType().Name);
                        f.AcceptButton.PerformClick();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// 30 cases: two continuous predictors, a categorical predictor, a continuous target and a
        /// categorical target; case 30 repeats case 29 and case 7 has a missing X1.
        /// </summary>
        static string SampleData(ApplicationClass app, string file)
        {
            var spr = (StatisticaHost.SpreadsheetClass)app.Spreadsheets.New("sample");
            spr.SetSize(30, 5);
            string[] names = { "X1", "X2", "Group", "Yield", "Quality" };
            for (int v = 1; v <= 5; v++) spr[v] = names[v - 1];
            spr.set_VariableType(3, VariableType.scText);
            spr.set_VariableType(5, VariableType.scText);
            for (int c = 1; c <= 30; c++)
            {
                int k = c == 30 ? 29 : c;
                spr.set_CaseName(c, "Case" + c);
                spr.set_Value(c, 1, c == 7 ? null : (object)(10.0 + k % 7));
                spr.set_Value(c, 2, 3.5 * k - (k % 4));
                spr.set_Value(c, 3, "G" + (k % 3));
                spr.set_Value(c, 4, 2.0 * k + (k % 5));
                spr.set_Value(c, 5, k % 2 == 0 ? "good" : "bad");
            }
            spr.SaveAs(file, true);
            spr.Close(false, null);
            return Path.GetFullPath(file);
        }

        /// <summary>The node of a step of the project's first level, by position (0: data definition).</summary>
        static NodeTag Step(ApplicationView view, int index)
        {
            return (NodeTag)view.TabPageSteps.StepsTree.Nodes[index].Tag;
        }

        static AlreRen.DataMinerRecipe.Interfaces.DataDefinitionView DataDefinitionView(ApplicationView view)
        {
            return (AlreRen.DataMinerRecipe.Interfaces.DataDefinitionView)view.StepViewInterface(Step(view, 0));
        }

        /// <summary>The data definition step takes the data file and the variables, as a COM client sets them.</summary>
        static void DefineData(ApplicationView view, string data, string variables = "4|5|1 2|3|")
        {
            var dd = DataDefinitionView(view);
            dd.DataFile = data;
            // continuous targets | categorical targets | continuous predictors | categorical predictors | validation sample
            dd.Variables = variables;
        }

        /// <summary>Runs the data cleaning step with the sampling that sample sets; prints and returns whether it validates.</summary>
        static bool DataCleaning(ApplicationView view, Action<Sampling> sample)
        {
            NodeTag cleaning = Step(view, 1);
            view.SelectNode(cleaning);
            var dc = (AlreRen.DataMinerRecipe.Interfaces.DataForAnalysisView)view.StepViewInterface(cleaning);
            var sampling = new Sampling();
            sample(sampling);
            dc.Sampling = sampling;
            view.RunAndValidate();
            var dcModel = (StepModelBase)view.ProjectProperties.get_StepModel(cleaning);
            var file = view.ProjectProperties.DataDefinitionModel.DataFile;
            Console.WriteLine("data cleaning validated: " + dcModel.IsValidated + ", training cases: " + file.NumberOfCasesInTrainingData + ", testing cases: " + file.NumberOfCasesInTestingData);
            return dcModel.IsValidated;
        }

        static bool Steps(ApplicationView view, string data)
        {
            DefineData(view, data);
            AlreRen.DataMinerRecipe.Model.DataDefinition dd = view.ProjectProperties.DataDefinitionModel;
            Console.WriteLine("data file: " + dd.DataFile.OriginalDataFile);
            Console.WriteLine("working file: " + dd.DataFile.CurrentDataFile);
            foreach (System.Collections.DictionaryEntry e in dd.Variables)
            {
                var v = (VariableData)((AlreRen.DataMinerRecipe.Core.ObjectWithKey)e.Value).Value;
                Console.WriteLine("variable: " + v.VariableName + " " + v.Role + " " + v.VariableType);
            }
            // Duplicate cases and missing data are removed when the step runs.
            var ddView = DataDefinitionView(view);
            ddView.RemoveDuplicateCases = true;
            dd.DataFile.ApplyMissingData = true;
            dd.DataFile.MissingData.ContinuousMDAction = AlreRen.DataMinerRecipe.Core.Enums.MissingDataAction.DeleteMDCases;
            view.RunAndValidate();
            Console.WriteLine("data definition validated: " + dd.IsValidated + ", cases: " + dd.DataFile.NumberOfCasesInTrainingData);
            Console.WriteLine("validated data file: " + dd.DataFile.SavedFileAfterDataDefinitionValidation);
            if (!dd.IsValidated) return false;
            foreach (System.Collections.DictionaryEntry e in dd.Variables)
            {
                var v = (VariableData)((AlreRen.DataMinerRecipe.Core.ObjectWithKey)e.Value).Value;
                StatisticalSummary st = v.SummaryStatisticsAllCases;
                if (st != null)
                    Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "statistics: {0} mean {1:0.###}, std.dev. {2:0.###}, min {3}, max {4}", v.VariableName, st.Mean, st.StdDev, st.Minimum, st.Maximum));
            }

            // The data cleaning step: 25 percent of the cases for validation.
            return DataCleaning(view, QuarterForTesting);
        }

        static void QuarterForTesting(Sampling sampling)
        {
            sampling.SamplingMethod = AlreRen.DataMinerRecipe.Core.Enums.ValidationSamplingMethod.PercentageOfCases;
            sampling.PercentageCase = 25;
        }

        /// <summary>Changes the sample data file: sets each cell given as (case, variable, value).</summary>
        static void ChangeData(ApplicationClass app, string data, params object[][] cells)
        {
            var spr = (StatisticaHost.SpreadsheetClass)app.Spreadsheets.Open(data);
            foreach (object[] cell in cells) spr.set_Value((int)cell[0], (int)cell[1], cell[2]);
            spr.SaveAs(data, true);
            spr.Close(false, null);
        }

        static bool Outliers(ApplicationClass app, ApplicationView view, string data)
        {
            ChangeData(app, data, new object[] { 5, 2, 1000.0 }, new object[] { 2, 3, null }, new object[] { 3, 3, null }, new object[] { 4, 3, null });
            DefineData(view, data);
            var ddView = DataDefinitionView(view);
            var outlier = new AlreRen.DataMinerRecipe.Model.Outlier();
            outlier.ListOfVariables = new System.Collections.ArrayList { "X2", "Group" };
            outlier.ContinuousRecodeType = OutlierRecodeType.MEASURED_TO_BOUNDARY;
            outlier.TreatNoResponseForCategoricalVariablesAsCategory = true;
            outlier.NoResponseCategory = "NR";
            ddView.Outliers = outlier;
            ddView.RemoveOutlier = true;
            view.RunAndValidate();
            AlreRen.DataMinerRecipe.Model.DataDefinition dd = view.ProjectProperties.DataDefinitionModel;
            Console.WriteLine("data definition validated: " + dd.IsValidated + ", cases: " + dd.DataFile.NumberOfCasesInTrainingData);
            var validated = (StatisticaHost.SpreadsheetClass)app.Spreadsheets.Open(dd.DataFile.SavedFileAfterDataDefinitionValidation);
            for (int c = 1; c <= 6; c++)
                Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "case {0}: X2 {1}, Group {2}", c, validated.get_Text(c, 2), validated.get_Text(c, 3)));
            return dd.IsValidated;
        }

        static bool SamplingByVariable(ApplicationClass app, ApplicationView view, string data)
        {
            // The sixth variable, Sample: A for cases 1 to 20, B for the 10 others.
            var spr = (StatisticaHost.SpreadsheetClass)app.Spreadsheets.Open(data);
            spr.AddVariables("Sample", 5, 1, VariableType.scText, null, null, null, null);
            for (int c = 1; c <= 30; c++) spr.set_Value(c, 6, c <= 20 ? "A" : "B");
            spr.SaveAs(data, true);
            spr.Close(false, null);
            DefineData(view, data, "4|5|1 2|3|6");
            view.RunAndValidate();
            Console.WriteLine("data definition validated: " + view.ProjectProperties.DataDefinitionModel.IsValidated);
            return DataCleaning(view, sampling =>
            {
                sampling.SamplingMethod = AlreRen.DataMinerRecipe.Core.Enums.ValidationSamplingMethod.SpreadsheetVariable;
                sampling.ClassificationCode = new[] { "A", "B" };
                sampling.IsClassificationCodeText = true;
            });
        }

        /// <summary>
        /// 60 cases: Y = 2 X2 + 3 X3 + noise (or, categorical, Class: "high" where that is above 30,
        /// else "low"), X1 a copy of X3, Noise unrelated; cases drawn with a fixed seed.
        /// </summary>
        static string RecipeData(ApplicationClass app, string file, int cases, int seed)
        {
            var random = new Random(seed);
            var spr = (StatisticaHost.SpreadsheetClass)app.Spreadsheets.New("recipe");
            spr.SetSize(cases, 6);
            string[] names = { "X1", "X2", "X3", "Noise", "Y", "Class" };
            for (int v = 1; v <= 6; v++) spr[v] = names[v - 1];
            spr.set_VariableType(6, VariableType.scText);
            for (int c = 1; c <= cases; c++)
            {
                double x2 = Math.Round(random.NextDouble() * 10, 3), x3 = Math.Round(random.NextDouble() * 10, 3);
                double y = Math.Round(2 * x2 + 3 * x3 + (random.NextDouble() - 0.5), 3);
                spr.set_Value(c, 1, x3);
                spr.set_Value(c, 2, x2);
                spr.set_Value(c, 3, x3);
                spr.set_Value(c, 4, Math.Round(random.NextDouble() * 10, 3));
                spr.set_Value(c, 5, y);
                spr.set_Value(c, 6, y > 30 ? "high" : "low");
            }
            spr.SaveAs(file, true);
            spr.Close(false, null);
            return Path.GetFullPath(file);
        }

        static bool Recipe(ApplicationClass app, ApplicationView view, string dir, bool categorical)
        {
            string data = RecipeData(app, Path.Combine(dir, "recipe.sta"), 60, 7);
            DefineData(view, data, categorical ? "|6|1 2 3 4||" : "5||1 2 3 4||");
            view.RunAndValidate();
            AlreRen.DataMinerRecipe.Model.DataDefinition dd = view.ProjectProperties.DataDefinitionModel;
            Console.WriteLine("data definition validated: " + dd.IsValidated + ", cases: " + dd.DataFile.NumberOfCasesInTrainingData);
            DataCleaning(view, QuarterForTesting);

            // Data redundancy: Pearson correlations, the redundant variables deleted without asking.
            NodeTag redundancy = Step(view, 2);
            view.SelectNode(redundancy);
            var dr = (AlreRen.DataMinerRecipe.Interfaces.DataRedundancyView)view.StepViewInterface(redundancy);
            dr.CorrelationCoefficient = true;
            dr.ApplyRedundancy(true);
            view.RunAndValidate();
            var drModel = (StepModelBase)view.ProjectProperties.get_StepModel(redundancy);
            Console.WriteLine("data redundancy validated: " + drModel.IsValidated + ", predictors: " + string.Join(" ", drModel.SelectedPredictors.Cast<string>()));
            if (!drModel.IsValidated) return false;

            // Feature selection (the first step under the target): the predictors ranked by their relation to it.
            NodeTag target = (NodeTag)view.TabPageSteps.StepsTree.Nodes[3].Nodes[0].Tag;
            NodeTag selection = target.FirstChild;
            view.SelectNode(selection);
            var fs = (AlreRen.DataMinerRecipe.Interfaces.FeatureSelectionView)view.StepViewInterface(selection);
            fs.FeatureSelection = true;
            view.RunAndValidate();
            var fsModel = (StepModelBase)view.ProjectProperties.get_StepModel(selection);
            Console.WriteLine("feature selection validated: " + fsModel.IsValidated + ", predictors: " + string.Join(" ", (fsModel.SelectedPredictors ?? new System.Collections.ArrayList()).Cast<string>()));
            if (!fsModel.IsValidated) return false;

            // Model building: every method the step offers, built on the training cases.
            NodeTag building = selection.NextSibling;
            view.SelectNode(building);
            var mb = (AlreRen.DataMinerRecipe.Interfaces.ModelBuildingView)view.StepViewInterface(building);
            mb.CheckCART = mb.CheckRandomForest = mb.CheckBoostingTree = mb.CheckNeuralNetworks = mb.CheckSVM = true;
            mb.BuildModel();
            view.RunAndValidate();
            var mbModel = (AlreRen.DataMinerRecipe.Model.ModelBuilding)view.ProjectProperties.get_StepModel(building);
            Console.WriteLine("model building validated: " + mbModel.IsValidated);
            foreach (System.Collections.DictionaryEntry e in mbModel.Models)
            {
                var m = (SingleModel)((AlreRen.DataMinerRecipe.Core.ObjectWithKey)e.Value).Value;
                Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "model {0}: {1}, training error {2:0.###}, testing error {3:0.###}", ((AlreRen.DataMinerRecipe.Core.ObjectWithKey)e.Value).key, m.ModelName, m.PercentageTrainingError, m.PercentageValidationError));
            }
            if (!mbModel.IsValidated) return false;

            // Evaluation: the models compared on the testing cases.
            NodeTag evaluation = building.NextSibling;
            view.SelectNode(evaluation);
            ((AlreRen.DataMinerRecipe.Interfaces.EvaluationView)view.StepViewInterface(evaluation)).EvaluateModels();
            view.RunAndValidate();
            var evModel = (AlreRen.DataMinerRecipe.Model.Evaluation)view.ProjectProperties.get_StepModel(evaluation);
            Console.WriteLine("evaluation validated: " + evModel.IsValidated + ", models for deployment: " + string.Join(" ", (evModel.SelectedModelIDForDeployment ?? new System.Collections.ArrayList()).Cast<object>()));
            foreach (System.Collections.DictionaryEntry e in mbModel.Models)
            {
                var m = (SingleModel)((AlreRen.DataMinerRecipe.Core.ObjectWithKey)e.Value).Value;
                Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "evaluated model {0}: testing error {1:0.###}, testing correlation {2:0.###}", ((AlreRen.DataMinerRecipe.Core.ObjectWithKey)e.Value).key, m.PercentageValidationError, m.ValidationCorrelationCoeff));
            }
            if (!evModel.IsValidated) return false;

            // Deployment: the models chosen in the evaluation score a new data file (5 cases, no target).
            string scoring = RecipeData(app, Path.Combine(dir, "new.sta"), 5, 11);
            NodeTag deployment = evaluation.NextSibling;
            view.SelectNode(deployment);
            ((AlreRen.DataMinerRecipe.Interfaces.DeploymentView)view.StepViewInterface(deployment)).DeployFile = scoring;
            view.RunAndValidate();
            var dpModel = (StepModelBase)view.ProjectProperties.get_StepModel(deployment);
            Console.WriteLine("deployment validated: " + dpModel.IsValidated);
            var newData = (StatisticaHost.SpreadsheetClass)app.Spreadsheets.Open(scoring);
            StatisticaHost.SpreadsheetClass predictions = null;
            // The predictions are in the recipe's results workbook, which the host keeps open.
            foreach (StatisticaHost.WorkbookClass results in app.Workbooks)
                for (STATISTICA.WorkbookItem item = results.Root.Child; item != null; item = results.get_NextItem(item))
                    if (item.Object is StatisticaHost.SpreadsheetClass sheet && sheet.Name == "Predictions" && sheet.NumberOfCases == newData.NumberOfCases)
                        predictions = sheet;
            for (int c = 1; predictions != null && c <= predictions.NumberOfCases; c++)
                Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "deployed case {0}: X2 {1}, X3 {2}, prediction {3}",
                    c, newData.get_Text(c, 2), newData.get_Text(c, 3), predictions.get_Text(c, 2)));
            return dpModel.IsValidated && predictions != null;
        }

        /// <summary>
        /// The data definition, data cleaning, data redundancy and feature selection steps of the recipe
        /// on recipe.sta; then the model building step applies the results of a neural network job that
        /// the server ran, as the job dialog hands them over, and evaluates the network.
        /// </summary>
        static bool ServerResults(ApplicationClass app, ApplicationView view, string dir)
        {
            string data = RecipeData(app, Path.Combine(dir, "recipe.sta"), 60, 7);
            DefineData(view, data, "5||1 2 3 4||");
            view.RunAndValidate();
            DataCleaning(view, QuarterForTesting);
            NodeTag redundancy = Step(view, 2);
            view.SelectNode(redundancy);
            var dr = (AlreRen.DataMinerRecipe.Interfaces.DataRedundancyView)view.StepViewInterface(redundancy);
            dr.CorrelationCoefficient = true;
            dr.ApplyRedundancy(true);
            view.RunAndValidate();
            NodeTag selection = ((NodeTag)view.TabPageSteps.StepsTree.Nodes[3].Nodes[0].Tag).FirstChild;
            view.SelectNode(selection);
            ((AlreRen.DataMinerRecipe.Interfaces.FeatureSelectionView)view.StepViewInterface(selection)).FeatureSelection = true;
            view.RunAndValidate();
            NodeTag building = selection.NextSibling;
            view.SelectNode(building);

            // The job submitted for a neural network, with the model it was submitted for.
            var mbModel = (AlreRen.DataMinerRecipe.Model.ModelBuilding)view.ProjectProperties.get_StepModel(building);
            SingleModel network = null;
            string id = mbModel.NewModel(AnalysisIdentifier.STA_SANN, ref network);
            mbModel.WebSTATISTICAJobs = new System.Collections.ArrayList { new WebSTATISTICAJobDescription { ID = "job1", Key = AnalysisIdentifier.STA_SANN, AdditionalInfo = id } };

            // The job's results as downloaded: the summary of the network and its PMML report.
            var results = (StatisticaHost.WorkbookClass)app.Workbooks.New();
            var summary = new StatisticaHost.SpreadsheetClass(app, "Summary of active networks");
            summary.SetSize(1, 2);
            summary.set_Value(1, 1, 1.0);
            summary.set_Value(1, 2, "Linear");
            results.InsertObject(summary, null);
            var report = new StatisticaHost.ReportClass
            {
                Name = "PMML",
                SelectionText = "<PMML xmlns=\"http://www.dmg.org/PMML-4_1\" version=\"4.1\"><RegressionModel functionName=\"regression\">"
                    + "<MiningSchema><MiningField name=\"Y\" usageType=\"predicted\"/><MiningField name=\"X2\"/><MiningField name=\"X3\"/></MiningSchema>"
                    + "<RegressionTable intercept=\"0\"><NumericPredictor name=\"X2\" coefficient=\"2\"/><NumericPredictor name=\"X3\" coefficient=\"3\"/></RegressionTable></RegressionModel></PMML>"
            };
            var reportDictionary = (StatisticaHost.DictionaryClass)(object)((StatisticaHost.WindowClass)report.Window).Dictionary;
            reportDictionary.Set("VALUE_DEPLOYMENT", "PMML");
            reportDictionary.Set("ModelId", "1");
            results.InsertObject(report, null);
            string file = Path.Combine(dir, "job1.stw");
            results.SaveAs(file, true);
            results.Close(false, null);

            var engine = (AlreRen.DataMinerRecipe.Engine.ModelBuilding)view.ProjectProperties.get_StepEngine(building);
            System.Collections.ArrayList applied = null;
            bool ok = engine.PrepareResults(new System.Collections.ArrayList { file }, new System.Collections.ArrayList { "job1" }, ref applied);
            Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "server results applied: {0}, model {1}: {2}, training error {3:0.###}",
                ok, id, network.ModelName, network.PercentageTrainingError));
            return ok;
        }

        static bool Project(ApplicationView view, string data, string file)
        {
            DefineData(view, data);
            view.SaveProjectAs(file);
            Console.WriteLine("saved: " + file + " (" + new FileInfo(file).Length + " bytes)");
            // The open project keeps its file locked; the host closes the recipe first (the
            // project is saved, so nothing is asked).
            view.CloseObjectWithoutCancel();
            var fromFile = new AlreRen.DataMinerRecipe.Interfaces.Project();
            fromFile.CreateProject(file);
            Console.WriteLine("from file: " + Describe(fromFile));
            var fromXml = new AlreRen.DataMinerRecipe.Interfaces.Project();
            fromXml.CreateProjectFromXML(File.ReadAllText(file));
            Console.WriteLine("from XML: " + Describe(fromXml));
            var fromBytes = new AlreRen.DataMinerRecipe.Interfaces.Project();
            fromBytes.CreateProjectFromByteArray(Encoding.Unicode.GetBytes(File.ReadAllText(file)));
            Console.WriteLine("from bytes: " + Describe(fromBytes));
            return Describe(fromFile) == Describe(fromXml) && Describe(fromXml) == Describe(fromBytes);
        }

        static string Describe(AlreRen.DataMinerRecipe.Interfaces.Project p)
        {
            return "project " + p.ProjectIdentifier + ", " + p.ProjectVersionName + " " + p.ProjectVersionNumber
                + ", targets: " + string.Join(" ", p.TargetVariablesList ?? new string[0])
                + ", deployed models: " + (string.IsNullOrEmpty(p.DeployModels()) ? "none" : p.DeployModels())
                + ", transformations: " + (p.TransformationFunctions() ?? "none");
        }
    }
}

