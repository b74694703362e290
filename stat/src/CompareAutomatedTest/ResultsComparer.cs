/*
 * Compares a baseline workbook with a current workbook item by item and accumulates the outcome as
 * bit flags in CompareResults. Compare runs two passes, each starting from both workbooks' roots.
 * CompareNamesAndStructures walks both item sequences in lockstep, checking counts, types and
 * names. CompareValues then walks them again and hands each same-typed pair to a type-specific
 * method, which builds a spreadsheet, graph or text comparer. Findings are ORed in through
 * SetResults, reported through the shared CompareHelper and logged with Serilog; when the helper
 * supplies a difference workbook, differing items are copied into folders there with any error
 * text, and a log report is added at the end.
 */
using System;

using Statistica.Engine.Application;

using ApplicationException = System.ApplicationException;

namespace CompareAutomatedTest
{
    /// <summary>
    ///     The compare workbook.
    /// </summary>
    internal class ResultsComparer
    {
        /// <summary>
        ///     The baseline workbook.
        /// </summary>
        private STATISTICA.Workbook BaselineWorkbook;

        /// <summary>
        ///     The current workbook.
        /// </summary>
        private STATISTICA.Workbook CurrentWorkbook;

        /// <summary>
        ///     Accumulate the results of this comparison
        /// </summary>
        public CompareResults CompareResults;

        /// <summary>
        /// Supplies the report sink, workbook name, difference workbook, difference-image path and
        /// item counter that every comparison step below uses.
        /// </summary>
        public CompareHelper Helper { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultsComparer"/> class.
        /// </summary>
        public ResultsComparer(CompareHelper CompareHelper, STATISTICA.Workbook BaselineWorkbook, STATISTICA.Workbook CurrentWorkbook)
        {
            // Only stores references; the workbooks are not read until Compare runs.
            // CompareResults is never reset in this class, only ORed into, so repeated Compare
            // calls on one instance accumulate flags.
            this.BaselineWorkbook = BaselineWorkbook;
            this.CurrentWorkbook = CurrentWorkbook;
            Helper = CompareHelper;
        }

        /// <summary>
        /// Computed on each read, so Compare has to read it after both passes for the message to
        /// include every flag they set.
        /// </summary>
        private string ResultsString
        {
            get { return string.Format("Compare results of {0}: {1}", Helper.CurrentWorkbookName, SimpleResultsString); }
        }

        private string SimpleResultsString
        {
            get { return CompareHelper.ResultsString(CompareResults); }
        }

        /// <summary>
        /// This is the main comparison method used to start comparison
        /// between two workbooks. It compares the name and structure of elements
        /// along with the content of those elements.
        /// </summary>
        public bool Compare()
        {
            //
            // first compare the names and structure of the workbooks
            //
            CompareNamesAndStructures();
            //
            // now compare the items
            //
            CompareValues();
            // The bool results of both passes are discarded, and the values pass runs even when
            // the structure pass stopped early; the verdict comes only from the accumulated flags.
            var message = ResultsString;
            // Only the exact Ok value takes this branch; any other flag, even a graph render
            // difference alone, sends the run to the error branch and an Error-level log entry.
            if (CompareResults == CompareResults.Ok)
            {
                Report(message);
                Serilog.Log.Information("Compare results of {CurrentWorkbook}: {CompareErrorCodes}", Helper.CurrentWorkbookName, SimpleResultsString);
            }
            else
            {
                Helper.Report(message);
                Serilog.Log.Error("Compare results of {CurrentWorkbook}: {CompareErrorCodes}", Helper.CurrentWorkbookName, SimpleResultsString);
            }
            // The log report is added once per Compare call, after all item comparisons.
            // wpInsideLastElement puts the Logs folder at the end of the root, while
            // InsertDifference puts difference folders at the front.
            var workbook = Helper.DifferenceWorkbook;
            if (workbook != null)
            {
                var folder = workbook.InsertFolder(workbook.Root, STATISTICA.WorkbookPlacement.wpInsideLastElement);
                folder.Name = "Logs";
                var log = Helper.GetLogReport();
                InsertReport(workbook, folder, log).Name = "Results Log";
            }
            // Returns true on every path that completes, so callers must read CompareResults for
            // the outcome.
            return true;
        }

        private void SetResults(CompareResults results)
        {
            // Bitwise OR means a flag once set stays set, and setting the same flag twice changes
            // nothing.
            CompareResults |= results;
        }

        /// <summary>
        /// Marks the run aborted before forwarding; Exception.ToString passes the message and stack
        /// trace to Program.ReportErrors.
        /// </summary>
        private void ReportException(string message, Exception Ex)
        {
            SetResults(CompareResults.abortedComparison);
            Program.ReportErrors(message, "", Ex.ToString());
        }

        private void Report(string message)
        {
            Helper.Report(message);
        }

        private void Report(string message, object o)
        {
            Helper.Report(message, o);
        }

        private void LogError(string message)
        {
            Serilog.Log.Error(message);
            Helper.Report(message);
        }

        /// <summary>
        /// Document differences are logged at Warning level, unlike LogError's Error level; both
        /// also go to the helper report.
        /// </summary>
        private void LogDocumentDifference(string message)
        {
            Serilog.Log.Warning(message);
            Helper.Report(message);
        }

        private void LogError(string message, Exception ex)
        {
            Helper.LogException(message, ex);
        }

        /// <summary>
        /// Goes to Serilog only, not to the helper report.
        /// </summary>
        private void LogInfo(string message)
        {
            Serilog.Log.Information(message);
        }

        private void ProcessError(string message)
        {
            // Logs at Information level and reports the same text, so each structural finding
            // reaches both sinks.
            Serilog.Log.Information(message);
            Helper.Report(message);
        }

        private void ProcessError(string message, object obj)
        {
            // Serilog treats the message as a template with obj as its argument; a "{0}"
            // placeholder, as in the type-mismatch message, is filled positionally.
            Serilog.Log.Information(message, obj);
            Helper.Report(message, obj);
        }

        private bool CompareNamesAndStructures()
        {
            // Each side advances with get_NextItem from its own Root, and the method returns false
            // as soon as the two sequences stop lining up.
            Serilog.Log.Debug("StaCLI: ResultsComparer.CompareNamesAndStructures()");
            STATISTICA.WorkbookItem itemBaseline = null;
            STATISTICA.WorkbookItem itemCurrent = null;
            try
            {
                itemBaseline = BaselineWorkbook.get_NextItem(BaselineWorkbook.Root);
                itemCurrent = CurrentWorkbook.get_NextItem(CurrentWorkbook.Root);
                // Both-empty is recorded as emptyResults without an exception. CompareValues still
                // runs afterwards and adds abortedComparison, because it throws on the same empty
                // start.
                if (itemBaseline == null && itemCurrent == null)
                {
                    SetResults(CompareResults.emptyResults);
                    ProcessError("Both workbooks empty: " + Resources.WorkbookGetNextItemError);
                    return false;
                }
                // Exactly one empty side is routed through the catch, so it is reported like a
                // library failure and then classified by which side is null.
                if (itemBaseline == null || itemCurrent == null)
                {
                    throw new ApplicationException(Resources.WorkbookGetNextItemError);
                }
            }
            catch (Exception Ex)
            {
                // ReportException has already set abortedComparison, and the flags below record
                // which side was missing. If get_NextItem threw on the baseline call, itemBaseline
                // is still null, so that failure is also classed as emptyResults.
                ReportException("Error Workbook Empty or StatLib Problem", Ex);
                if (itemBaseline == null)
                {
                    SetResults(CompareResults.emptyResults);
                }
                else if (itemCurrent == null)
                {
                    SetResults(CompareResults.noResults);
                }
                ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                return false;
            }


            // Continues while either side has items, so a length mismatch shows up on the first
            // step where only one side is null.
            while (itemBaseline != null || itemCurrent != null)
            {
                // For example, with three baseline items and four current items, the fourth step
                // finds itemBaseline null, sets moreResultsItems and names the fourth current
                // item.
                if (itemBaseline == null || itemCurrent == null)
                {
                    if (itemBaseline == null)
                    {
                        SetResults(CompareResults.moreResultsItems);
                        ProcessError("Current Workbook has more items in it");
                        ProcessError("\tFirst Extra Item:" + itemCurrent.Name);
                    }
                    else
                    {
                        SetResults(CompareResults.lessResultsItems);
                        ProcessError("Baseline Workbook has more items in it");
                        ProcessError("\tFirst Missing Item:" + itemBaseline.Name);
                    }
                    ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                    ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                    return false;
                }
                // A type mismatch ends the walk at the first differing position without setting a
                // flag here. The values pass sets abortedComparison when it reaches a pair whose
                // types differ.
                if (itemBaseline.Type != itemCurrent.Type)
                {
                    ProcessError("Workbook structure is different starting at: {0}", itemBaseline.Name);
                    ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                    ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                    return false;
                }
                // Name mismatches do not stop the walk: every mismatched pair is reported, while
                // the flag itself is a single bit. string.CompareTo compares using the current
                // culture, and only a nonzero result counts as a mismatch.
                if (itemBaseline.Name.CompareTo(itemCurrent.Name) != 0)
                {
                    SetResults(CompareResults.differentNames);
                    // The "scWorkbookItemType" prefix (18 characters) of the enum name is dropped so only
                    // the item kind remains in the message; a name without it is shown whole.
                    string kind = itemBaseline.Type.ToString();
                    // For example, scWorkbookItemTypeGraph produces "Graph Names Don't Match:".
                    ProcessError((kind.StartsWith("scWorkbookItemType") ? kind.Substring(18) : kind) + " Names Don't Match:");
                    ProcessError("\tBaseline:" + itemBaseline.Name);
                    ProcessError("\tCurrent :" + itemCurrent.Name);
                }
                // Each side advances from its own current item, so the positions stay paired step
                // by step.
                itemBaseline = BaselineWorkbook.get_NextItem(itemBaseline);
                itemCurrent = CurrentWorkbook.get_NextItem(itemCurrent);
            }
            // Reached only when both sides ran out together, so both references are null here.
            ComHelper.ComHelper.SafeRelease(ref itemBaseline);
            ComHelper.ComHelper.SafeRelease(ref itemCurrent);
            return true;
        }

        private bool CompareValues()
        {
            // A second walk from the roots that ignores the structure pass's result. It compares
            // contents and stops where either side runs out.
            Serilog.Log.Debug("StaCLI: ResultsComparer.CompareValues()");
            STATISTICA.WorkbookItem itemBaseline;
            STATISTICA.WorkbookItem itemCurrent;
            try
            {
                itemBaseline = BaselineWorkbook.get_NextItem(BaselineWorkbook.Root);
                itemCurrent = CurrentWorkbook.get_NextItem(CurrentWorkbook.Root);
                // Either side empty throws into the catch, which flags abortedComparison and
                // compares no values.
                if (itemBaseline == null || itemCurrent == null)
                {
                    throw new ApplicationException(Resources.WorkbookGetNextItemError);
                }
            }
            catch (Exception Ex)
            {
                ReportException("Error Workbook Empty or StatLib Problem", Ex);
                return false;
            }


            // compare according to workbook item type
            var retVal = true;
            try
            {
                // Requires items on both sides; a length mismatch is flagged at the bottom of the
                // loop, and this test then ends the loop.
                while (itemBaseline != null && itemCurrent != null)
                {
                    // Project items are walked but not counted; every other item type adds one to
                    // Helper.CurrentCount, including types the switch does not compare.
                    if (itemBaseline.Type != STATISTICA.WorkbookItemType.scWorkbookItemTypeProject)
                    {
                        Helper.CurrentCount++;
                    }
                    // The current item's lock state is saved so it can be put back. On every path
                    // out of this iteration except an exception, the baseline item is left
                    // unlocked whatever its earlier state.
                    var currentLock = itemCurrent.Lock;
                    // Unlike the structure pass, a type mismatch here is flagged
                    // abortedComparison.
                    if (itemBaseline.Type != itemCurrent.Type)
                    {
                        Serilog.Log.Warning("Item types do not match: " + itemBaseline.Name);
                        // we are done
                        retVal = false;
                        SetResults(CompareResults.abortedComparison);

                        itemCurrent.Lock = currentLock;
                        itemBaseline.Lock = false;
                        ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                        ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                        // The loop test stops only on null references, so whether the walk ends
                        // after this continue depends on SafeRelease leaving both references null.
                        continue;
                    }
                    else
                    {
                        // Only spreadsheets, graphs, reports and macros are compared. Foreign
                        // documents are only reported, and any other type, such as a project,
                        // passes through with nothing compared.
                        switch (itemBaseline.Type)
                        {
                            case STATISTICA.WorkbookItemType.scWorkbookItemTypeSpreadsheet:
                                // A false return, from the spreadsheet comparer or from an
                                // exception, counts as an aborted comparison; the locks are
                                // restored and the items released before leaving.
                                if (!CompareSpreadsheetValues(itemBaseline, itemCurrent))
                                {
                                    // we are done
                                    retVal = false;
                                    SetResults(CompareResults.abortedComparison);

                                    itemCurrent.Lock = currentLock;
                                    itemBaseline.Lock = false;
                                    ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                                    ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                                    continue;
                                }
                                break;

                            case STATISTICA.WorkbookItemType.scWorkbookItemTypeGraph:
                                // The graph, report and macro methods return false only from their
                                // catch blocks, so differences they find still let the walk
                                // continue.
                                if (!CompareGraphValues(itemBaseline, itemCurrent))
                                {
                                    // we are done
                                    retVal = false;
                                    SetResults(CompareResults.abortedComparison);

                                    itemCurrent.Lock = currentLock;
                                    itemBaseline.Lock = false;
                                    ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                                    ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                                    continue;
                                }
                                break;


                            case STATISTICA.WorkbookItemType.scWorkbookItemTypeReport:
                                if (!CompareReportValues(itemBaseline, itemCurrent))
                                {
                                    // we are done
                                    retVal = false;
                                    SetResults(CompareResults.abortedComparison);

                                    itemCurrent.Lock = currentLock;
                                    itemBaseline.Lock = false;
                                    ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                                    ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                                    continue;
                                }
                                break;

                            case STATISTICA.WorkbookItemType.scWorkbookItemTypeMacro:
                                if (!CompareMacroValues(itemBaseline, itemCurrent))
                                {
                                    // we are done
                                    retVal = false;
                                    SetResults(CompareResults.abortedComparison);

                                    itemCurrent.Lock = currentLock;
                                    itemBaseline.Lock = false;
                                    ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                                    ComHelper.ComHelper.SafeRelease(ref itemCurrent);
                                    continue;
                                }
                                break;

                            case STATISTICA.WorkbookItemType.scWorkbookItemTypeForeignDocument:
                                Helper.Report("Not comparing non-STA document: " + itemBaseline.Name);
                                break;
                        }
                    }
                    // Locks are restored before advancing, so the current item keeps its original
                    // state and the baseline item ends unlocked.
                    itemBaseline.Lock = false;
                    itemCurrent.Lock = currentLock;
                    // done with this item
                    // get the next item pair to compare
                    itemBaseline = BaselineWorkbook.get_NextItem(itemBaseline);
                    itemCurrent = CurrentWorkbook.get_NextItem(itemCurrent);

                    // check for mismatched workbooks
                    if ((itemBaseline == null && itemCurrent != null) || (itemBaseline != null && itemCurrent == null))
                    {
                        SetResults(CompareResults.abortedComparison);
                    }
                }
            }
            catch (Exception Ex)
            {
                // An exception at any step ends the walk. SetResults repeats a flag
                // ReportException already set, which is harmless under OR.
                ReportException("Error iterating items in CompareValues()", Ex);
                retVal = false;
                SetResults(CompareResults.abortedComparison);
            }
            finally
            {
                // Runs on every exit from the try, including the exception path.
                ComHelper.ComHelper.SafeRelease(ref itemBaseline);
                ComHelper.ComHelper.SafeRelease(ref itemCurrent);
            }
            return retVal;
        }

        private bool CompareSpreadsheetValues(STATISTICA.WorkbookItem BaselineItem, STATISTICA.WorkbookItem CurrentItem)
        {
            Serilog.Log.Debug("StaCLI: Comparing Spreadsheets: " + BaselineItem.Name);
            object baselineObject = null;
            object currentObject = null;
            STATISTICA.Spreadsheet baselineSpreadsheet = null;
            STATISTICA.Spreadsheet currentSpreadsheet = null;
            try
            {
                // Reading Object or casting can fail; an item whose object is not a Spreadsheet
                // raises InvalidCastException, which the catch turns into abortedComparison.
                baselineObject = BaselineItem.Object;
                currentObject = CurrentItem.Object;
                baselineSpreadsheet = (STATISTICA.Spreadsheet)baselineObject;
                currentSpreadsheet = (STATISTICA.Spreadsheet)currentObject;
                var comp = new SpreadsheetComparer(Helper,baselineSpreadsheet, currentSpreadsheet);
                var retVal = comp.Compare();
                // The comparer's flags are merged whatever it returned, and its return value
                // becomes this method's, which CompareValues treats as continue or abort.
                SetResults(comp.Results);
                // Only the spreadsheetDifferences bits trigger the FAILED report and the
                // difference folder. Other non-Ok flags without those bits are merged above but
                // not reported here.
                if ((comp.Results & CompareResults.spreadsheetDifferences) != 0)
                {
                    Report("Spreadsheet FAILED: " + BaselineItem.Name);
                    Serilog.Log.Warning("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                    var workbook = Helper.DifferenceWorkbook;
                    if (workbook != null)
                    {
                        var folder = InsertDifference(workbook, BaselineItem, CurrentItem);
                        var errors = comp.GetErrorsReport();
                        // An empty error report is not inserted, so the difference folder then
                        // holds only the two copied items.
                        if (!String.IsNullOrEmpty(errors))
                        {
                            InsertReport(workbook, folder, errors).Name = "Errors";
                        }
                    }
                }
                else if (comp.Results == CompareResults.Ok)
                {
                    Report("Spreadsheet OK: " + BaselineItem.Name);
                    Serilog.Log.Information("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                }
                return retVal;
            }
            catch (Exception Ex)
            {
                SetResults(CompareResults.abortedComparison);
                ReportException("Error Spreadsheet.Object: " + BaselineItem.Name, Ex);
                return false;
            }
            finally
            {
                // Done in finally so the spreadsheet and object references are released on the
                // exception path as well.
                ComHelper.ComHelper.SafeRelease(ref currentSpreadsheet);
                ComHelper.ComHelper.SafeRelease(ref baselineSpreadsheet);
                ComHelper.ComHelper.SafeRelease(ref currentObject);
                ComHelper.ComHelper.SafeRelease(ref baselineObject);
            }
        }

        private bool CompareGraphValues(STATISTICA.WorkbookItem BaselineItem, STATISTICA.WorkbookItem CurrentItem)
        {
            Serilog.Log.Debug("StaCLI: Comparing Graphs: " + BaselineItem.Name);
            object baselineObject = null;
            object currentObject = null;
            SolteNor.Graph baselineGraph = null;
            SolteNor.Graph currentGraph = null;
            try
            {
                baselineObject = BaselineItem.Object;
                currentObject = CurrentItem.Object;
                baselineGraph = (SolteNor.Graph)baselineObject;
                currentGraph = (SolteNor.Graph)currentObject;
                var comp = new GraphComparer(Helper, baselineGraph, currentGraph);
                // The return value of Compare is ignored; comp.Results alone decides which branch
                // runs, and the method returns true whenever no exception occurs.
                comp.Compare();
                if (comp.Results == CompareResults.Ok)
                {
                    var message = string.Format("In {0},  Graph OK: {1}", Helper.CurrentWorkbookName, CurrentItem.Name);
                    Report(message);
                    Serilog.Log.Information("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareResults.Ok);
                }
                else
                {
                    SetResults(comp.Results);
                    // The checks are ordered: a result with both graphDifferences and
                    // graphRenderDifferences bits is reported as DIFFERENT, and a non-Ok result
                    // with neither bit is reported as aborted.
                    if ((comp.Results & CompareResults.graphDifferences) != 0)
                    {
                        var message = string.Format("In {0}, Graph DIFFERENT: {1}", Helper.CurrentWorkbookName, CurrentItem.Name);
                        Report(message);
                        Serilog.Log.Warning("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                    }
                    else if ((comp.Results & CompareResults.graphRenderDifferences) != 0)
                    {
                        var message = string.Format("In {0}, Graph RENDER difference: {1}", Helper.CurrentWorkbookName, CurrentItem.Name);
                        Report(message);
                        Serilog.Log.Warning("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                    }
                    else
                    {
                        var message = string.Format("In {0}, Graph comparison aborted: {1}", Helper.CurrentWorkbookName, CurrentItem.Name);
                        Report(message);
                        Serilog.Log.Warning("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                    }
                    // When the comparer produced a difference image, it is saved as PNG to the
                    // helper's path first, because the embedding step below reads it from disk.
                    var DiffImagePath = Helper.DiffImagePath;
                    var diff = comp.DifferenceGraph;
                    if (diff != null)
                    {
                        diff.Save(DiffImagePath, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    var workbook = Helper.DifferenceWorkbook;
                    if (workbook != null)
                    {
                        var folder = InsertDifference(workbook, BaselineItem, CurrentItem);
                        // The image is embedded only if a file exists at that path; otherwise the
                        // folder holds just the two copied graphs.
                        if (folder != null && DiffImagePath != null && System.IO.File.Exists(DiffImagePath))
                        {
                            // A new native graph serves as a container, with the PNG added as a
                            // fixed OLE object. wpAfter places it after the folder, not inside it.
                            SolteNor.Graph grfx = new SolteNor.GraphClass();
                            grfx.GraphObject.CreateContent(SolteNor.GraphicsContentType.gctNative);
                            grfx.GraphObject.ExtraObjects.AddFixedOLEObject(DiffImagePath, false, false, 0, 0, 1, 1, -1);
                            var item = Helper.DifferenceWorkbook.InsertObject(grfx, folder, STATISTICA.WorkbookPlacement.wpAfter);
                            item.Name = "Difference";
                            ComHelper.ComHelper.SafeRelease(ref item);
                            ComHelper.ComHelper.SafeRelease(ref grfx);
                            ComHelper.ComHelper.SafeRelease(ref folder);
                        }
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                ReportException("Exception comparing graph: " + BaselineItem.Name, Ex);
                return false;
            }
            finally
            {
                ComHelper.ComHelper.SafeRelease(ref currentGraph);
                ComHelper.ComHelper.SafeRelease(ref baselineGraph);
                ComHelper.ComHelper.SafeRelease(ref currentObject);
                ComHelper.ComHelper.SafeRelease(ref baselineObject);
            }
        }

        private bool CompareReportValues(STATISTICA.WorkbookItem BaselineItem, STATISTICA.WorkbookItem CurrentItem)
        {
            Serilog.Log.Debug("StaCLI: Comparing Reports: " + BaselineItem.Name);
            object baselineObject = null;
            object currentObject = null;
            STATISTICA.Report baselineReport = null;
            STATISTICA.Report currentReport = null;
            try
            {
                baselineObject = BaselineItem.Object;
                currentObject = CurrentItem.Object;
                baselineReport = (STATISTICA.Report)baselineObject;
                currentReport = (STATISTICA.Report)currentObject;
                // Reports use TextComparer, as macros do. The return value of Compare is ignored,
                // and only Results decides between the OK and difference branches.
                var comp = new TextComparer(Helper, baselineReport, currentReport);
                comp.Compare();
                if (comp.Results == CompareResults.Ok)
                {
                    var message = "Report Ok: " + BaselineItem.Name;
                    Report(message);
                    Serilog.Log.Information("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                }
                else
                {
                    SetResults(comp.Results);
                    var message = "Report difference: " + BaselineItem.Name;
                    Report(message);
                    Serilog.Log.Warning("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                    var workbook = Helper.DifferenceWorkbook;
                    if (workbook != null)
                    {
                        var folder = InsertDifference(workbook, BaselineItem, CurrentItem);
                        var errors = comp.GetErrorsReport();
                        if (!String.IsNullOrEmpty(errors))
                        {
                            InsertReport(workbook, folder, errors).Name = "Errors";
                        }
                    }
                }
                // Returns true whether the reports match or differ; only the catch returns false.
                return true;
            }
            catch (Exception Ex)
            {
                ReportException("Error getting Reports for comparison.", Ex);
                return false;
            }
            finally
            {
                ComHelper.ComHelper.SafeRelease(ref currentReport);
                ComHelper.ComHelper.SafeRelease(ref baselineReport);
                ComHelper.ComHelper.SafeRelease(ref currentObject);
                ComHelper.ComHelper.SafeRelease(ref baselineObject);
            }
        }

        private bool CompareMacroValues(STATISTICA.WorkbookItem BaselineItem, STATISTICA.WorkbookItem CurrentItem)
        {
            Serilog.Log.Debug("StaCLI: Comparing Macros: " + BaselineItem.Name);
            object baselineObject = null;
            object currentObject = null;
            STATISTICA.Macro baselineMacro = null;
            STATISTICA.Macro currentMacro = null;
            try
            {
                baselineObject = BaselineItem.Object;
                currentObject = CurrentItem.Object;
                baselineMacro = (STATISTICA.Macro)baselineObject;
                currentMacro = (STATISTICA.Macro)currentObject;
                // Same flow as report comparison; only the cast, the messages and the exception
                // text differ.
                var comp = new TextComparer(Helper, baselineMacro, currentMacro);
                comp.Compare();
                if (comp.Results == CompareResults.Ok)
                {
                    var message = "Macro OK: " + BaselineItem.Name;
                    Report(message);
                    Serilog.Log.Information("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                }
                else
                {
                    SetResults(comp.Results);
                    var message = "Macro difference: " + BaselineItem.Name;
                    Report(message);
                    Serilog.Log.Warning("In {CurrentWorkbook}, {CurrentItemName}: {CompareErrorCodes}", Helper.CurrentWorkbookName, CurrentItem.Name, CompareHelper.ResultsString(comp.Results));
                    var workbook = Helper.DifferenceWorkbook;
                    if (workbook != null)
                    {
                        var folder = InsertDifference(workbook, BaselineItem, CurrentItem);
                        var errors = comp.GetErrorsReport();
                        if (!String.IsNullOrEmpty(errors))
                        {
                            InsertReport(workbook, folder, errors).Name = "Errors";
                        }
                    }
                }
                // True for both matching and differing macros; false only when an exception was
                // caught.
                return true;
            }
            catch (Exception Ex)
            {
                ReportException("Error getting Macro for comparison", Ex);
                return false;
            }
            finally
            {
                ComHelper.ComHelper.SafeRelease(ref currentMacro);
                ComHelper.ComHelper.SafeRelease(ref baselineMacro);
                ComHelper.ComHelper.SafeRelease(ref currentObject);
                ComHelper.ComHelper.SafeRelease(ref baselineObject);
            }
        }



        private STATISTICA.WorkbookItem InsertDifference(STATISTICA.Workbook workbook,
            STATISTICA.WorkbookItem BaselineItem, STATISTICA.WorkbookItem CurrentItem)
        {
            // Each difference folder is inserted as the first element of the root, so the most
            // recently found difference appears first.
            var folder = workbook.InsertFolder(workbook.Root, STATISTICA.WorkbookPlacement.wpInsideFirstElement);
            folder.Name = BaselineItem.Name;
            var baseline = workbook.InsertObject(BaselineItem.Object, folder, STATISTICA.WorkbookPlacement.wpInsideFirstElement);
            baseline.Name = "Baseline: " + BaselineItem.Name;
            // Each insert goes in as the first element, so the current copy ends up above the
            // baseline copy, and an Errors report added later by InsertReport goes above both.
            var current = workbook.InsertObject(CurrentItem.Object, folder, STATISTICA.WorkbookPlacement.wpInsideFirstElement);
            current.Name = "Current : " + CurrentItem.Name;
            // Callers use the returned folder as the parent for the Errors report.
            return folder;
        }

        /// <summary>
        /// Static, so it works with any workbook. The local report reference is released once it is
        /// inserted; the returned workbook item is left for the caller, which names it.
        /// </summary>
        public static STATISTICA.WorkbookItem InsertReport(STATISTICA.Workbook workbook, STATISTICA.WorkbookItem wbItemFolder, string text)
        {
            STATISTICA.Report rpt = (STATISTICA.Report)new STATISTICA.ReportClass();
            rpt.SelectionText = text;
            var item = workbook.InsertObject(rpt, wbItemFolder, STATISTICA.WorkbookPlacement.wpInsideFirstElement);
            ComHelper.ComHelper.SafeRelease(ref rpt);
            return item;
        }
    }
}
