// Stand-in for the STATISTICA host application: the model building, evaluation and deployment
// analyses of the Data Miner Recipe (AlreRen.DataMinerRecipe), run by the stand-in's data miner. Every model workspace
// (trees, boosting, random forest, neural networks, support vector machines, standard regression;
// classification and regression) builds the same plainest model from its input cases: for a
// continuous target the least-squares linear regression on the continuous predictors (cases with
// missing data left out), for a categorical target the most frequent class. Its result is a
// workbook node holding the model's PMML in a report whose window dictionary says VALUE_DEPLOYMENT
// = PMML; a neural network search also writes the PMML to the file its parameter
// SaveCodeForDeploymentPMMLFileName names (with "-1.xml" appended) and puts a summary spreadsheet of
// its one network first. The rapid deployment workspaces read the PMML files that a parameter lists
// (separated by |) and score the input cases with each: a workbook whose first spreadsheet holds the
// observed target (when the data have it) and, per model, the prediction and the residual (for a
// categorical target: whether the prediction is right, 1 or 0), and whose second spreadsheet holds
// each model's error: the mean squared error, or the fraction misclassified. The validity check
// (DMRRapidDeploymentCheckPMMLValidity.dmi) reads each PMML: a report names the models it reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public static partial class DataMinerAnalyses
    {
        private static readonly XNamespace Pmml = "http://www.dmg.org/PMML-4_1";

        private static readonly string[] ModelWorkspaces =
        {
            "DMRAdvanceClassificationTreesWithDeployment.dmi", "DMRAdvanceRegressionTreesWithDeployment.dmi",
            "DMRBoostingClassificationTreesWithDeployment.dmi", "DMRBoostingRegressionTreesWithDeployment.dmi",
            "DMRRandomForestClassificationTreesWithDeployment.dmi", "DMRRandomForestRegressionTreesWithDeployment.dmi",
            "DMRSANNClassificationAutomaticNetworkSearchWithDeployment.dmi", "DMRSANNRegressionAutomaticNetworkSearchWithDeployment.dmi",
            "StandardRegressionWithDeployment.dmi", "DMRSVMWithDeployment.dmi", "DMRREGSVMWithDeployment.dmi"
        };

        private static readonly string[] DeploymentWorkspaces =
        {
            "DMRRapidDeployment.dmi", "DMRRapidDeploymentMultipleModels.dmi", "DMRComputeOverlayedLiftChartsFromAllModels.dmi"
        };

        /// <summary>Runs a model, deployment or validity workspace; nothing when the DMI is none of them.</summary>
        private static void RunModel(DataMinerClass workspace, DataMinerNodeClass analysis, string dmi, InputDescriptorClass input, SpreadsheetClass data)
        {
            if (ModelWorkspaces.Contains(dmi, StringComparer.OrdinalIgnoreCase))
            {
                var documents = new List<object>();
                string pmml = BuildModel(data, input).ToString();
                if (dmi.IndexOf("SANN", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    var summary = new SpreadsheetClass(workspace.Application, "Summary of active networks");
                    summary.SetSize(1, 2);
                    summary[1] = "Index";
                    summary[2] = "Net. name";
                    summary.set_Value(1, 1, 1.0);
                    summary.set_Value(1, 2, "Linear");
                    documents.Add(summary);
                    string file = Convert.ToString(Parameter(analysis, "SaveCodeForDeploymentPMMLFileName"));
                    int cut = file.LastIndexOfAny(new[] { '\\', '/' });
                    if (cut > 0)
                        File.WriteAllText(Path.Combine(file.Substring(0, cut), file.Substring(cut + 1) + "-1.xml"), pmml);
                }
                var report = new ReportClass { Name = "PMML", SelectionText = pmml };
                var dictionary = ((WindowClass)report.Window).TypedDictionary;
                dictionary.Set("VALUE_DEPLOYMENT", "PMML");
                dictionary.Set("ModelId", "1");
                documents.Add(report);
                WorkbookResult(workspace, analysis, Path.GetFileNameWithoutExtension(dmi), documents.ToArray());
            }
            else if (DeploymentWorkspaces.Contains(dmi, StringComparer.OrdinalIgnoreCase))
            {
                var (predictions, errors) = Deploy(workspace.Application, data, PmmlFiles(analysis).Select(XElement.Load).ToArray());
                WorkbookResult(workspace, analysis, Path.GetFileNameWithoutExtension(dmi), predictions, errors);
            }
            else if (dmi.Equals("DMRRapidDeploymentCheckPMMLValidity.dmi", StringComparison.OrdinalIgnoreCase))
            {
                var report = new ReportClass { Name = "PMML validity" };
                report.SelectionText = string.Join("\n", PmmlFiles(analysis).Select(f => Path.GetFileName(f) + ": " + Model(XElement.Load(f)).Name.LocalName));
                WorkbookResult(workspace, analysis, Path.GetFileNameWithoutExtension(dmi), report);
            }
        }

        /// <summary>The files that a parameter of the node lists, separated by |, where they all exist.</summary>
        private static string[] PmmlFiles(DataMinerNodeClass analysis)
        {
            var parameters = analysis.ParameterDictionary;
            for (int i = 1; i <= parameters.Count; i++)
            {
                string[] files = Convert.ToString(parameters.get_ItemAt(i), CultureInfo.InvariantCulture).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (files.Length > 0 && files.All(f => f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) && File.Exists(f)))
                    return files;
            }
            return new string[0];
        }

        private static string Number(double d) => d.ToString("R", CultureInfo.InvariantCulture);

        /// <summary>The model of the input cases, as PMML.</summary>
        public static XElement BuildModel(SpreadsheetClass data, InputDescriptorClass input)
        {
            int[] continuousTarget = InputDescriptorClass.Numbers(input.get_ContinuousDependentVariables()), categoricalTarget = InputDescriptorClass.Numbers(input.get_CategoricalDependentVariables());
            int[] predictors = InputDescriptorClass.Numbers(input.get_ContinuousPredictors());
            int target = continuousTarget.Length > 0 ? continuousTarget[0] : categoricalTarget[0];
            var fields = new List<XElement> { new XElement(Pmml + "MiningField", new XAttribute("name", data[target]), new XAttribute("usageType", "predicted")) };
            var dictionary = new XElement(Pmml + "DataDictionary");
            XElement model;
            if (continuousTarget.Length > 0)
            {
                dictionary.Add(new XElement(Pmml + "DataField", new XAttribute("name", data[target]), new XAttribute("optype", "continuous"), new XAttribute("dataType", "double")));
                foreach (int v in predictors)
                {
                    dictionary.Add(new XElement(Pmml + "DataField", new XAttribute("name", data[v]), new XAttribute("optype", "continuous"), new XAttribute("dataType", "double")));
                    fields.Add(new XElement(Pmml + "MiningField", new XAttribute("name", data[v])));
                }
                double[] b = LeastSquares(data, target, predictors);
                model = new XElement(Pmml + "RegressionModel", new XAttribute("functionName", "regression"),
                    new XElement(Pmml + "MiningSchema", fields),
                    new XElement(Pmml + "RegressionTable", new XAttribute("intercept", Number(b[0])),
                        predictors.Select((v, i) => new XElement(Pmml + "NumericPredictor", new XAttribute("name", data[v]), new XAttribute("coefficient", Number(b[i + 1]))))));
            }
            else
            {
                string[] classes = Texts(data, target).Where(t => t != null).ToArray();
                IGrouping<string, string>[] counts = classes.GroupBy(t => t).ToArray();
                string mode = counts.OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault() ?? "";
                dictionary.Add(new XElement(Pmml + "DataField", new XAttribute("name", data[target]), new XAttribute("optype", "categorical"), new XAttribute("dataType", "string"),
                    counts.Select(g => new XElement(Pmml + "Value", new XAttribute("value", g.Key)))));
                model = new XElement(Pmml + "TreeModel", new XAttribute("functionName", "classification"),
                    new XElement(Pmml + "MiningSchema", fields),
                    new XElement(Pmml + "Node", new XAttribute("score", mode), new XElement(Pmml + "True"),
                        counts.Select(g => new XElement(Pmml + "ScoreDistribution", new XAttribute("value", g.Key), new XAttribute("recordCount", g.Count())))));
            }
            dictionary.Add(new XAttribute("numberOfFields", dictionary.Elements().Count()));
            return new XElement(Pmml + "PMML", new XAttribute("version", "4.1"), new XElement(Pmml + "Header", new XAttribute("description", "Linear model of " + data[target])), dictionary, model);
        }

        /// <summary>Intercept and coefficients of y on the predictors, from the cases where all are valid.</summary>
        private static double[] LeastSquares(SpreadsheetClass data, int y, int[] predictors)
        {
            int p = predictors.Length + 1;
            var xtx = new double[p, p + 1];
            for (int c = 1; c <= data.NumberOfCases; c++)
            {
                if (data.get_MissingData(c, y) || predictors.Any(v => data.get_MissingData(c, v))) continue;
                double[] x = new[] { 1.0 }.Concat(predictors.Select(v => data.get_Value(c, v))).ToArray();
                for (int i = 0; i < p; i++)
                {
                    for (int j = 0; j < p; j++) xtx[i, j] += x[i] * x[j];
                    xtx[i, p] += x[i] * data.get_Value(c, y);
                }
            }
            // Gauss-Jordan elimination with partial pivoting; a predictor that adds nothing gets 0.
            for (int col = 0; col < p; col++)
            {
                int pivot = Enumerable.Range(col, p - col).OrderByDescending(r => Math.Abs(xtx[r, col])).First();
                for (int k = 0; k <= p; k++) { double t = xtx[col, k]; xtx[col, k] = xtx[pivot, k]; xtx[pivot, k] = t; }
                if (Math.Abs(xtx[col, col]) < 1e-12) continue;
                for (int r = 0; r < p; r++)
                {
                    if (r == col) continue;
                    double f = xtx[r, col] / xtx[col, col];
                    for (int k = col; k <= p; k++) xtx[r, k] -= f * xtx[col, k];
                }
            }
            return Enumerable.Range(0, p).Select(i => Math.Abs(xtx[i, i]) < 1e-12 ? 0 : xtx[i, p] / xtx[i, i]).ToArray();
        }

        private static XElement Model(XElement pmml) => pmml.Elements().First(e => e.Name.LocalName == "RegressionModel" || e.Name.LocalName == "TreeModel");

        /// <summary>The target the PMML predicts.</summary>
        public static string Target(XElement pmml) =>
            (string)Model(pmml).Element(Pmml + "MiningSchema").Elements(Pmml + "MiningField").First(f => (string)f.Attribute("usageType") == "predicted").Attribute("name");

        /// <summary>The PMML's prediction for a case of the data: a number, a class (text), or null where an input is missing.</summary>
        public static Func<int, object> Predictor(XElement pmml, SpreadsheetClass data)
        {
            XElement model = Model(pmml);
            if (model.Name.LocalName == "TreeModel")
            {
                string score = (string)model.Element(Pmml + "Node").Attribute("score");
                return c => score;
            }
            XElement table = model.Element(Pmml + "RegressionTable");
            double intercept = double.Parse((string)table.Attribute("intercept"), CultureInfo.InvariantCulture);
            var terms = table.Elements(Pmml + "NumericPredictor")
                .Select(p => (Variable: data.VariableNumber((string)p.Attribute("name")), Coefficient: double.Parse((string)p.Attribute("coefficient"), CultureInfo.InvariantCulture))).ToArray();
            return c =>
            {
                double y = intercept;
                foreach (var (v, coefficient) in terms)
                {
                    if (v == 0 || data.get_MissingData(c, v)) return null;
                    y += coefficient * data.get_Value(c, v);
                }
                return y;
            };
        }

        /// <summary>The predictions of each model for the cases, and each model's error where the target is in the data.</summary>
        public static (SpreadsheetClass Predictions, SpreadsheetClass Errors) Deploy(_Application application, SpreadsheetClass data, XElement[] models)
        {
            var predictions = new SpreadsheetClass(application, "Predictions");
            var errors = new SpreadsheetClass(application, "Summary");
            int n = data.NumberOfCases;
            predictions.SetSize(n, 1 + 2 * models.Length);
            errors.SetSize(1, Math.Max(models.Length, 1));
            int observed = models.Length > 0 ? data.VariableNumber(Target(models[0])) : 0;
            predictions[1] = models.Length > 0 ? Target(models[0]) : "Observed";
            bool categorical = models.Length > 0 && Model(models[0]).Name.LocalName == "TreeModel";
            if (categorical)
                foreach (int v in new[] { 1 }.Concat(Enumerable.Range(0, models.Length).Select(m => 2 + 2 * m))) predictions.set_VariableType(v, VariableType.scText);
            for (int c = 1; c <= n; c++)
            {
                predictions.set_CaseName(c, data.get_CaseName(c));
                if (observed > 0 && !data.get_MissingData(c, observed))
                    predictions.set_Value(c, 1, categorical ? (object)data.get_Text(c, observed) : data.get_Value(c, observed));
            }
            for (int m = 0; m < models.Length; m++)
            {
                predictions[2 + 2 * m] = "Prediction " + (m + 1);
                predictions[3 + 2 * m] = categorical ? "Correct " + (m + 1) : "Residual " + (m + 1);
                errors[m + 1] = "Error " + (m + 1);
                double sum = 0;
                int counted = 0;
                Func<int, object> predict = Predictor(models[m], data);
                for (int c = 1; c <= n; c++)
                {
                    object p = predict(c);
                    predictions.set_Value(c, 2 + 2 * m, p);
                    if (p == null || predictions.get_MissingData(c, 1)) continue;
                    double e = categorical ? (predictions.get_Text(c, 1) == (string)p ? 0 : 1) : predictions.get_Value(c, 1) - (double)p;
                    predictions.set_Value(c, 3 + 2 * m, categorical ? 1 - e : e);
                    sum += categorical ? e : e * e;
                    counted++;
                }
                errors.set_Value(1, m + 1, counted > 0 ? sum / counted : (double?)null);
            }
            return (predictions, errors);
        }
    }
}
