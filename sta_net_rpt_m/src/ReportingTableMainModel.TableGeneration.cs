/*
 * Builds the reporting-table spreadsheets for one analysis run. The variables bound to the layer,
 * row, column and statistics axes of the view model configure m_Breakdown: grouping and measured
 * variable lists, recoding functions, multi-value groups, statistic flags and the aggregate
 * patterns. A BresProxy over that breakdown then feeds layout trees, one layer tree plus, for each
 * layer leaf, a row tree and a column tree. Each layer leaf yields one spreadsheet, either a flat
 * downstream table or a formatted cross table. Because the method is an iterator, none of this
 * runs until the caller starts enumerating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using STABasicStatistics;
using STATISTICA;

using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using Range = STATISTICA.Range;


namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {

    /// <summary>
    /// Реализация интерфейса <see cref="ReportingTableMainModel">IModel</see>
    /// </summary>
    public partial class ReportingTableMainModel : ModelBase, IModel {

        #region Публичные методы

        /// <summary>
        /// Строит итоговые таблицы и возвращает их по одной на каждый слой
        /// </summary>
        /// <param name="notused"><see cref="ModelParameters">IModel.EmptyParameters</see></param>
        [DispId((int)(ModelFunctions.executeCode))]
        public IEnumerable<Spreadsheet> executeCode(ModelParameters notused) {

            BresProxy bp;
            IEnumerable<BresProxy.ChipProxy> chips;
            LayoutNodeBase xlayout;

            // Maps every grouping variable to its axis tree nodes and stamps its axis on the key;
            // a variable bound on more than one of these axes makes Dictionary.Add throw.
            var pretmp = new Dictionary<VariableDescriptor, HashSet<VariableAxisTreeNode>>();
            foreach (var cell in vm.Layers.Root.BindingMap) {
                cell.Key.m_Axis = AxisTreeType.Layer;
                pretmp.Add(cell.Key, cell.Value);
            }
            foreach (var cell in vm.Rows.Root.BindingMap) {
                cell.Key.m_Axis = AxisTreeType.Row;
                pretmp.Add(cell.Key, cell.Value);
            }
            foreach (var cell in vm.Columns.Root.BindingMap) {
                cell.Key.m_Axis = AxisTreeType.Column;
                pretmp.Add(cell.Key, cell.Value);
            }

            // Called before any recoding function or named multi-value group is added to the
            // breakdown.
            m_Breakdown.AddMultiValueGroup(null, Type.Missing, Type.Missing);

            // если задано перекодирование данных переменной
            foreach (VariableDescriptor vd in vm.VariableItemCollections) {
                // Only input variables with a Codes set take part; CodeFilter may still return
                // null, and then nothing is registered for that variable.
                if (vd is InputVariableDescriptor && ((InputVariableDescriptor)vd).Codes != null) {
                    // это задание может ничего не содержать 
                    DoubleFunc ft = ((InputVariableDescriptor)vd).CodeFilter();
                    if (ft != null)
                        m_Breakdown.AddRecodingFunction(vd.number, Marshal.GetFunctionPointerForDelegate(ft));
                }
            }

            // pretmp - словарь всех переменных, размещённых по слоям, строкам и столбцам.
            var multigrouped = pretmp.Where((x) => (x.Key is MultivalueGroup)).Select(x => ((MultivalueGroup)x.Key));

            foreach (MultivalueGroup group in multigrouped) {
                // Joins the member names with "|", so members A, B and C give "A|B|C" and a single
                // member gives just its name.
                string name = group.GroupVariables.Aggregate<InputVariableDescriptor, string>("", (a, b) => a + (!string.IsNullOrEmpty(a) ? "|" : "") + b.name);
                // A dichotomy group passes its dichotomy code as the second argument; any other
                // group passes its unique-responses setting as the third. The returned
                // pseudo-variable number is stored on the group.
                if (group.Dichotomy == true)
                    group.m_pseudoVarNo = m_Breakdown.AddMultiValueGroup(name, group.MultipleDichotomyCode, Type.Missing);
                else
                    group.m_pseudoVarNo = m_Breakdown.AddMultiValueGroup(name, Type.Missing, group.UniqueResponses);
            }

            // Gives each grouping variable a zero-based slot in the order layers, rows, columns,
            // so two layer variables and one row variable get 0, 1 and 2; these slots index posof
            // and are handed to BresProxy.
            var indices = new Dictionary<VariableDescriptor, int>();

            foreach (var cell in vm.Layers.Root.BindingMap) {
                indices.Add(cell.Key, indices.Count);
            }

            foreach (var cell in vm.Rows.Root.BindingMap) {
                indices.Add(cell.Key, indices.Count);
            }

            foreach (var cell in vm.Columns.Root.BindingMap) {
                indices.Add(cell.Key, indices.Count);
            }

            // Space-separated numbers of the grouping variables in index order, for example " 4 1 2".
            string T = "";
            foreach (var x in indices.OrderBy((w) => w.Value))
                T += " " + x.Key.number;

            // First clears every known statistic flag property on the breakdown by reflection, so
            // only the statistics bound below end up switched on; flag names with no matching
            // public property are ignored.
            foreach (StatGetter stat in OutputParametersSettings.StatisticsValue)
                if (stat.flagname != null) {
                    PropertyInfo pi = typeof(BasUniqueCombinationBreakdown).GetProperty(stat.flagname,
                BindingFlags.Public | BindingFlags.Instance);

                    if (pi != null)
                        pi.SetValue(m_Breakdown, 0);
                }

            // Gives each measured variable on the statistics axis a zero-based order, skipping the
            // cases pseudo-variable, and switches on the flag of every statistic selected on its
            // nodes.
            var pretmp2 = new Dictionary<VariableDescriptor, int>();
            foreach (var cell in vm.Statistics.Root.BindingMap) {
                cell.Key.m_Axis = AxisTreeType.Statistics;
                // инициализация интересных статистик
                if (!(cell.Key is CasesPseudoVariable)) {
                    pretmp2.Add(cell.Key, pretmp2.Count);
                    foreach (VariableAxisTreeNode node in cell.Value) {
                        string flagname = ((OutputParametersSettings)node.NodeDetails).SelectedStatistics.flagname;
                        if (flagname != null) {
                            PropertyInfo pi = typeof(BasUniqueCombinationBreakdown).GetProperty
                                                    (flagname, BindingFlags.Public | BindingFlags.Instance);
                            if (pi != null)
                                pi.SetValue(m_Breakdown, 1);
                        }
                    }
                }
            }
            // The extra statistic parameters are copied only when the flag that uses them was
            // switched on above.
            if (m_Breakdown.ConfLimitsForMeans != 0)
                m_Breakdown.ConfidenceLevel = m_vm.ConfidenceLevel;
            if (m_Breakdown.ConfLimitsForSD != 0)
                m_Breakdown.ConfidenceLevelSD = m_vm.ConfidenceLevelSD;
            if (m_Breakdown.UserDefinedPercentiles != 0) {
                m_Breakdown.FirstPercentile = m_vm.FirstPercentile;
                m_Breakdown.SecondPercentile = m_vm.SecondPercentile;
            }
            if (m_Breakdown.TrimmedMean != 0)
                m_Breakdown.TrimPercentCasesForTrimmedMean = m_vm.TrimPercentCasesForTrimmedMean;
            if (m_Breakdown.WinsorizedMean != 0)
                m_Breakdown.TrimPercentCasesForWinsorizedMean = m_vm.TrimPercentCasesForWinsorizedMean;

            string measuredvars = "";
            foreach (var x in pretmp2.OrderBy((w) => w.Value))
                measuredvars += " " + x.Key.number;

            // Validation runs only after the breakdown has already been partly configured, and
            // because this is an iterator its exceptions surface on the first enumeration step.
            if (!indices.Any())
                throw new ModelValidationException(Resource.ID_ERROR_NOSIGMAVARIABLE);
            if (!vm.Statistics.Root.ChildNodes.Any())
                throw new ModelValidationException(Resource.ErrorBreakdownVarsRequired);

            // Format is "<measured variables>|<grouping variables>", for example " 3 5| 4 1 2".
            this.m_Breakdown.set_Variables(measuredvars + "|" + T);

            // For each grouping variable, takes the largest position over all of its axis tree
            // nodes.
            var localPositions = from cell in pretmp
                                 from v in cell.Value
                                 from pos in v.Positions
                                 group pos by cell.Key into grp
                                 select new { Variable = grp.Key, LocalPos = grp.Max() };

            // posof is indexed by the slots in indices, so entry i holds the position of the
            // variable in slot i.
            int[] posof = new int[indices.Count];

            foreach (var x in localPositions)
                posof[indices[x.Variable]] = x.LocalPos;

            // нужно, если присутствуют переменные, которые не размещены в осевом модальном выводе
            for (int i = 0; i < posof.Length; i++)
                if (posof[i] == 0)
                    posof[i] = 7;

            // One set of pattern strings per axis, built from the same posof and slot map.
            IEnumerable<string> layerpats = WildCodes(posof, indices, vm.Layers);
            IEnumerable<string> rowpats = WildCodes(posof, indices, vm.Rows);
            IEnumerable<string> colpats = WildCodes(posof, indices, vm.Columns);

            // Concatenates every layer, row and column pattern. Each orderby is a stable sort of
            // the whole sequence built so far, so the result is ordered by column pattern first,
            // then row pattern, then layer pattern.
            IEnumerable<string> allCombinations = from layerpat in layerpats
                                                  orderby layerpat
                                                  from rowpat in rowpats
                                                  orderby rowpat
                                                  from colpat in colpats
                                                  orderby colpat
                                                  select layerpat + rowpat + colpat;

            // Every combination except the first in that order is registered as an aggregate.
            foreach (string pattern in allCombinations.Skip(1))
                m_Breakdown.AddAggregateString(pattern);

            var intermediateData = m_Breakdown.IntermediateData;
            // BresProxy reads results from the configured breakdown, using the slot map,
            // measured-variable order and positions to locate values.
            bp = new BresProxy(this, m_Breakdown, indices, pretmp2, posof);

            chips = bp.Chips;
            // The layer tree is built from all chips; its leaves each carry the chips for one
            // layer.
            xlayout =
                    new LevelLayoutNode(null, vm.Layers.Root, bp, chips, null, null, null);

            foreach (var xleafLayout in xlayout.LeafNodes) {
                // Dummy layer leaves produce no spreadsheet.
                if (xleafLayout is DummyLayoutNode)
                    continue;
                // Row and column trees are built only from the chips of the current layer leaf.
                // The statistics axis is passed only to the axis chosen to hold the values,
                // otherwise null.
                var yleafRowLayout = new LevelLayoutNode(null, vm.Rows.Root, bp, xleafLayout.Chips,
                                                         null, null, vm.SelectRowForPlacingValues ? vm.Statistics : null);

                var zleafColLayout = new LevelLayoutNode(null, vm.Columns.Root, bp, xleafLayout.Chips,
                                                         null, null, vm.SelectColumnForPlacingValues ? vm.Statistics : null);

                Spreadsheet result = ReportingTableAnalysisContainer.Application.Spreadsheets.New() as Spreadsheet;

                // Downstream mode writes a flat table: one leading column per row variable holding
                // its level codes, followed by one column per column-layout leaf.
                if (vm.DownstreamMode) {

                    var rowVars = new Dictionary<VariableDescriptor, int>();
                    foreach (var cell in vm.Rows.Root.BindingMap)
                        rowVars.Add(cell.Key, rowVars.Count);

                    yleafRowLayout.FirstHeaderBreadthUnit = 1;
                    // Column headers start after the row-variable columns, so with two row
                    // variables they start at 3.
                    zleafColLayout.FirstHeaderBreadthUnit = rowVars.Count + 1;

                    xleafLayout.BottomUpVisit(new LayerHeaderLayoutVisitor(result));

                    InputSpreadsheet insrc = (InputSpreadsheet)((_Analysis)m_bsa).DataFile;
                    result.Name = string.Format(Resource.ID_STATISTICAREPORTINGTABLES, insrc.Name, result.Header.Value);

                    int xmax = yleafRowLayout.Breadth;
                    int ymax = zleafColLayout.Breadth, xmin = rowVars.Count;
                    // Sized as row-layout breadth by row-variable count plus column breadth; for
                    // example, 2 row variables and a column breadth of 5 give 7 columns.
                    result.SetSize(xmax, xmin + ymax);
                    
                    // Row-variable columns are 1-based, hence the +1. A named multi-value group
                    // uses its own name; any other variable takes the source spreadsheet's value
                    // at its variable number, along with its long name, format and missing-data
                    // code.
                    foreach (VariableDescriptor vd in rowVars.Keys) {
                        if (vd is MultivalueGroup && !String.IsNullOrEmpty(vd.name))
                            result[rowVars[vd] + 1] = vd.name;
                        else
                            result[rowVars[vd] + 1] = insrc[vd.number];

                        result.set_VariableLongName(rowVars[vd] + 1, insrc.get_VariableLongName(vd.number));
                        result.set_VariableFormatString(rowVars[vd] + 1, insrc.get_VariableFormatString(vd.number));
                        result.set_VariableMissingData(rowVars[vd] + 1, insrc.get_VariableMissingData(vd.number));
                    }
                    
                    int tmp = rowVars.Count;
                    // tmp starts at the row-variable count, so the first statistic column is that
                    // count plus one.
                    foreach (var leafLayout in zleafColLayout.LeafNodes) {
                        tmp++;
                        var visitor = new DownstreamStatisticVisitor();
                        leafLayout.BottomUpVisit(visitor
                            );

                        // The header comes from the visitor's Label when either statlabel or Label
                        // is set, and otherwise from the total label of a total leaf; a leaf
                        // matching none of these keeps an unset header.
                        if (!string.IsNullOrEmpty(visitor.statlabel))
                            result[tmp] = visitor.Label;
                        else if (!string.IsNullOrEmpty(visitor.Label))
                            result[tmp] = visitor.Label;
                        else if (leafLayout is TotalLayoutNode) {
                            result[tmp] = ((TotalLayoutNode)leafLayout).TotalLabel;
                        }
                        if (!string.IsNullOrEmpty(visitor.columnformat))
                            result.set_VariableFormatString(tmp, visitor.columnformat);
                    }

                    int jmax = 0;
                    // jmax is the 1-based case number of the current row leaf, and each case is
                    // cleared before it is filled.
                    foreach (var yleafRowLayout_ in yleafRowLayout.LeafNodes) {
                        jmax++;
                        result.get_Case(jmax).Clear();

                        var layoutnode = yleafRowLayout_;
                        // Walks from the leaf up through its parents until m_parent is null.
                        while (layoutnode != null) {
                            if (layoutnode is StatisticLayoutNode)
                            {
                                result.set_CaseName(jmax, ((StatisticLayoutNode)layoutnode).StatSpec.Name
                                    );
                            }

                            if (layoutnode is TotalLayoutNode)
                            {
                                // Total nodes are reached after the nodes below them, so their
                                // label is appended to any case name already set, for example
                                // "Mean (Total)".
                                result.set_CaseName(jmax, result.get_CaseName(jmax) + " (" + ((TotalLayoutNode)layoutnode).TotalLabel + ")");
                            }

                            if (layoutnode is LevelLayoutNode) {
                                LevelDescriptor level_descr = ((LevelLayoutNode)layoutnode).m_ldesc;

                                if (level_descr != null && level_descr.m_value.HasValue) {
                                    double varcode = level_descr.m_value.Value;
                                    // A level with a numeric code writes that code into its row
                                    // variable's column and attaches the variable's text label for
                                    // it when one exists. A level with only a label writes the
                                    // label text instead.
                                    result.set_Value(jmax, rowVars[level_descr.m_var] + 1, varcode);
                                    string level_descriptor_label = level_descr.m_var.Label(varcode);

                                    if (!string.IsNullOrEmpty(level_descriptor_label))
                                        result.SetTextLabel(rowVars[level_descr.m_var] + 1, varcode, level_descriptor_label, "");
                                }
                                else if (level_descr != null && !string.IsNullOrEmpty(level_descr.m_label))
                                    result.set_Value(jmax, rowVars[level_descr.m_var] + 1, (level_descr.m_label));
                            }

                            layoutnode = layoutnode.m_parent;
                        }
                        // Each row leaf is combined with every column leaf, and each pair writes
                        // its own cell.
                        foreach (var zleafColLayout_ in zleafColLayout.LeafNodes) {
                            var writer = new ReportingTableMetadata(bp, zleafColLayout_, yleafRowLayout_, xleafLayout);
                            writer.SetValue(result, vm.SelectRowForPlacingValues);
                        }
                    }
                    result.AutoFitCase();
                    result.AutoFitVariables(true, true, true);
                    result.EntireRange.AutoFit();
                } else {
                    // Cross-table mode: a single metadata object covers the whole layer and
                    // collects the cells written later. The pre-layout hook sees it before any
                    // sizing is done.
                    var right = new ReportingTableMetadata(bp, zleafColLayout, yleafRowLayout, xleafLayout);
                    vm.CallPreLayout(right);
                    zleafColLayout.LastHeaderDepthUnit = zleafColLayout.MinDepth;
                    yleafRowLayout.LastHeaderDepthUnit = yleafRowLayout.MinDepth;
                    zleafColLayout.FirstHeaderDepthUnit = 1;
                    yleafRowLayout.FirstHeaderBreadthUnit = 1;
                    yleafRowLayout.FirstHeaderDepthUnit = 1;
                    zleafColLayout.FirstHeaderBreadthUnit = 1;
                    int xmax = yleafRowLayout.Breadth;
                    int ymax = zleafColLayout.Breadth;
                    // A layer with no rows or no columns is skipped without being yielded.
                    if (xmax == 0 || ymax == 0) continue;

                    result.SetSize(xmax, ymax);
                    result.ApplyLayout(this.SelectedLayout);
                    result.set_DisplayAttribute((SpreadsheetDisplayType.AutoExpandCases), (true));
                    result.set_DisplayAttribute(SpreadsheetDisplayType.InfoBox, (false));
                    result.set_DisplayAttribute(SpreadsheetDisplayType.AutoLabels, (false));
                    result.set_DisplayAttribute(SpreadsheetDisplayType.CaseGroupNames, (false));
                    result.set_DisplayAttribute(SpreadsheetDisplayType.WarningSigns, (false));
                    result.set_DisplayAttribute(SpreadsheetDisplayType.CaseNames, true);

                    // Clears every column name and gives every column the "0.00" format before
                    // cells are written.
                    for (int i = 1; i <= ymax; i++) {
                        result[i] = "";
                        result.set_VariableFormatString(i, "0.00");
                    }

                    result.MaxHeaders(zleafColLayout.MinDepth, yleafRowLayout.MinDepth);

                    // Layer header units are reset before the layer visitor writes into the sheet.
                    xleafLayout.FirstHeaderDepthUnit = 1;
                    xleafLayout.FirstHeaderBreadthUnit = 1;
                    xleafLayout.BottomUpVisit(new LayerHeaderLayoutVisitor(result));
                    
                    result.Name = string.Format(Resource.ID_STATISTICAREPORTINGTABLES, ((InputSpreadsheet)((_Analysis)m_bsa).DataFile).Name, result.Header.Value);

                    // The COM range obtained here is released once its value is set.
                    Range infobox = result.InfoBox;
                    infobox.Value = m_vm.InfoBoxText;
                    ComHelper.Release(infobox);

                    // Row and column trees each get the same passes in turn: bold totals and
                    // headers pre-order, then borders post-order. Each pass uses a row or column
                    // space built from both header depths and the sheet size.
                    yleafRowLayout.PreOrderVisit(new BoldTotalVisitor(result, new LayoutNodeBase.RowSpace(zleafColLayout.MinDepth, yleafRowLayout.MinDepth,
                                                                                    ymax, xmax), this));
                    zleafColLayout.PreOrderVisit(new BoldTotalVisitor(result, new LayoutNodeBase.ColSpace(zleafColLayout.MinDepth, yleafRowLayout.MinDepth,
                                                                                ymax, xmax), this));
                    yleafRowLayout.PreOrderVisit(new RCHeaderLayoutVisitor(result, new LayoutNodeBase.RowSpace(zleafColLayout.MinDepth, yleafRowLayout.MinDepth,
                                                                                          ymax, xmax), this));
                    zleafColLayout.PreOrderVisit(new RCHeaderLayoutVisitor(result, new LayoutNodeBase.ColSpace(zleafColLayout.MinDepth, yleafRowLayout.MinDepth, ymax,
                                                                           xmax), this));

                    yleafRowLayout.PostOrderVisit(new BordersLayoutVisitor(result, new LayoutNodeBase.RowSpace(zleafColLayout.MinDepth, yleafRowLayout.MinDepth, ymax,
                                                                           xmax), this));
                    zleafColLayout.PostOrderVisit(new BordersLayoutVisitor(result, new LayoutNodeBase.ColSpace(zleafColLayout.MinDepth, yleafRowLayout.MinDepth,
                                                                                              ymax, xmax), this));

                    // Every collected cell writes its value and then passes through the
                    // cell-layout hook, so the hook sees the final value.
                    foreach (ReportingTableMetadata meta in right.allcells) {
                        meta.SetValue(result, false);
                        vm.CallCellLayout(result, meta);
                    }

                    Range full = result.get_CellsRange(1, 1, xmax, ymax);
                    full.AutoFit();
                    ComHelper.Release(full);

                    result.InputSpreadsheet = false;

                    Range CaseHeader = result.get_CaseHeaderCell(1);
                    // The header cell of case 1 is written and then emptied, so it ends with an
                    // empty value.
                    CaseHeader.Value = "X";
                    CaseHeader.Value = "";
                    ComHelper.Release(CaseHeader);

                    // The post-layout hook runs after all cells, sizing and flags are in place.
                    vm.CallPostLayout(result, right);

                    // Logging is switched on only when the application's spreadsheet option
                    // enables it, and reasons are prompted for only when that option is also set.
                    if (result.Application.Option.Spreadsheet.LoggingEnabled) {
                        result.LoggingEnabled = true;
                        result.Log(0, 65, false, "", "", "", ReportingTableAnalysisContainer.ContainerAnalysis.Name, -1, -1, -1, -1);

                        if (result.Application.Option.Spreadsheet.LoggingPromptComments)
                            result.LoggingPromptForReason = true;
                    }
                }

                // Each spreadsheet is handed out as soon as its layer is finished, and the next
                // layer is built only when the caller asks for it.
                yield return result;
            }
        }
        #endregion
    }

}
