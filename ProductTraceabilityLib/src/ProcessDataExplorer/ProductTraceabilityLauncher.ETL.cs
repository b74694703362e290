using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using STATISTICA;
using TalreRix;
using BatchGenealogy.Web;
using ProcessDataExplorer.Helpers;
using PTResourceLib;

namespace ProcessDataExplorer
{
    /// <summary>
    /// The aggregation steps of a run, done by the host's ID-based ETL analysis: the cases of each
    /// data set are grouped by their class id variables and every output variable is reduced with
    /// its aggregation statistic.
    /// </summary>
    public partial class ProductTraceabilityLauncher
    {
        /// <summary>
        /// Unweighted mode: every profile's data, already merged with the batch relationships, is
        /// aggregated per primary batch, with the aggregation type chosen for each variable, and the
        /// profiles are joined on the primary batch into one spreadsheet. The profile spreadsheets go
        /// to the processed output. Returns null when no profile has data.
        /// </summary>
        private _Spreadsheet RunETL(STATISTICA.Application app, List<RawData> raw_data, List<Dictionary<int, AggregationType>> profiles_agg_var_map,
                                    bool debugMode, List<_Spreadsheet> output_spreadsheets)
        {
            if (raw_data.Count == 0)
            {
                return null;
            }

            var datasets = new List<_Spreadsheet>();
            var class_id_vars = new List<string>();
            var var_specs = new List<Dictionary<int, STAETL.AggregationStatisticsType>>();

            for (int idx = 0; idx < raw_data.Count; idx++)
            {
                RawData raw = raw_data[idx];

                output_spreadsheets.Add(raw._ss_data);

                if (debugMode && app.Visible)
                {
                    raw._ss_data.CloneVirtual().Visible = true;
                }

                datasets.Add(raw._ss_data);
                // The merge with the batch relationships put the primary batch id last; its
                // variable number was kept in the window dictionary.
                class_id_vars.Add(Convert.ToString(raw._ss_data.Window.Dictionary.Get("_PRIMARY_BATCH_ID_COLUMN", "")));
                var_specs.Add(profiles_agg_var_map[idx].ToDictionary(p => p.Key, p => GetETLAggregationType(p.Value)));
            }

            return RunETLAggregation(app, datasets, class_id_vars, var_specs);
        }

        /// <summary>
        /// Weighted mode, one profile: its cases are aggregated per batch id and previous batch id,
        /// measurements by their mean and the weight by its sum. Right after the weight a variable
        /// gets the batch's total weight over all its previous batches, which the weighted formula
        /// divides by.
        /// </summary>
        private _Spreadsheet RunETLForWeightedIntermediate(STATISTICA.Application app, ObjectManager om, RawData raw)
        {
            _Spreadsheet ss = raw._ss_data;

            var class_vns = new List<int>();
            class_vns.Add(ss.VariableNumber(raw._batch_id_column_name));
            if (null != raw._prev_batch_id_column_name)
            {
                class_vns.Add(ss.VariableNumber(raw._prev_batch_id_column_name));
            }

            var specs = new Dictionary<int, STAETL.AggregationStatisticsType>();

            foreach (var col_item in raw._prof_desc.ColumnItems)
            {
                if (col_item.TraceabilityRole == BatchGenealogy.Web.TraceabilityRole.Measurement)
                {
                    int vn = ss.VariableNumber(string.Format("{0}.{1}", raw._prof_name, GetColumnName(om, col_item)));
                    if (vn > 0)
                    {
                        specs[vn] = GetETLAggregationType(AggregationType.Mean);
                    }
                }
            }

            int weight_vn = null != raw._weight_column_name ? ss.VariableNumber(raw._weight_column_name) : 0;
            if (weight_vn > 0)
            {
                specs[weight_vn] = STAETL.AggregationStatisticsType.scAggregateSum;
            }

            _Spreadsheet result = RunETLAggregation(app, new List<_Spreadsheet> { ss }, new List<string> { Support.VarListToString(class_vns) },
                                                    new List<Dictionary<int, STAETL.AggregationStatisticsType>> { specs });
            result.LoggingReason = PTLib.ProcessDataExplorer;

            if (weight_vn > 0)
            {
                AddBatchTotalWeight(result, result.VariableNumber(raw._batch_id_column_name), result.VariableNumber(raw._weight_column_name));
            }

            return result;
        }

        /// <summary>
        /// Weighted mode, last step: the fractional contributions are summed per batch of the most
        /// downstream profile, which gives the weighted averages.
        /// </summary>
        private _Spreadsheet RunETLForWeightedFinal(STATISTICA.Application app, _Spreadsheet ss, int id_vn, List<int> key_vns)
        {
            var specs = key_vns.ToDictionary(vn => vn, vn => STAETL.AggregationStatisticsType.scAggregateSum);

            return RunETLAggregation(app, new List<_Spreadsheet> { ss }, new List<string> { Support.VarListToString(new List<int> { id_vn }) },
                                     new List<Dictionary<int, STAETL.AggregationStatisticsType>> { specs });
        }

        /// <summary>
        /// Adds, after the weight variable, each case's batch total: the sum of the weights of all
        /// cases with the same batch id. Cases with a missing weight add nothing.
        /// </summary>
        private static void AddBatchTotalWeight(_Spreadsheet ss, int batch_id_vn, int weight_vn)
        {
            var totals = new Dictionary<string, double>();

            for (int c = 1; c <= ss.NumberOfCases; c++)
            {
                if (ss.get_MissingData(c, weight_vn))
                {
                    continue;
                }

                string batch_id = ss.get_Text(c, batch_id_vn);
                double total;
                totals.TryGetValue(batch_id, out total);
                totals[batch_id] = total + ss.get_Value(c, weight_vn);
            }

            ss.AddVariables(string.Format("{0}_total", ss[weight_vn]), weight_vn, 1, VariableType.scDouble, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            for (int c = 1; c <= ss.NumberOfCases; c++)
            {
                double total;
                if (totals.TryGetValue(ss.get_Text(c, batch_id_vn), out total))
                {
                    ss.set_Value(c, weight_vn + 1, total);
                }
            }
        }

        /// <summary>
        /// One run of the host's ID-based ETL analysis over the data sets: each is grouped by its
        /// class id variables, its output variables are the keys of its specs, each reduced with its
        /// statistic. Cases of different data sets are matched on the class ids; an id missing in one
        /// data set gets missing data there.
        /// </summary>
        private _Spreadsheet RunETLAggregation(STATISTICA.Application app, List<_Spreadsheet> datasets, List<string> class_id_vars,
                                               List<Dictionary<int, STAETL.AggregationStatisticsType>> var_specs)
        {
            Analysis etl = app.Analysis(AnalysisIdentifier.scETLIDBased, Missing.Value);
            STAETL.ETLStartup dlg = (STAETL.ETLStartup)etl.Dialog;

            dlg.UnmatchedCasesFillWithMD = 1;

            for (int idx = 0; idx < datasets.Count; idx++)
            {
                _Spreadsheet ss = datasets[idx];
                int id = dlg.AddDataset(ss);

                dlg.set_ClassIDVariable(id, class_id_vars[idx]);
                dlg.set_OutputVariables(id, Support.VarListToString(var_specs[idx].Keys.OrderBy(vn => vn).ToList()));

                foreach (var spec in var_specs[idx])
                {
                    dlg.set_VariableSpecs(id, ss[spec.Key], spec.Value);
                }
            }

            CheckProgressBarCancelled();

            etl.Run();

            return (_Spreadsheet)dlg.Results;
        }
    }
}
