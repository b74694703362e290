/*
 * Turns the rows of query spreadsheets into AF and PI data requests and writes the results back as
 * spreadsheets in the host application. GetEventFrameData runs one event frame search per query
 * row and emits an 18-column asset query sheet plus a metadata sheet. The query sheet holds one
 * row per frame and attribute, or one '*' row per frame when frames are combined.
 * GetAssetFrameData reads sheets with that layout, resolves each row to a PI point mask, an AF
 * element or an event frame, fetches values with the requested data method, and flattens every
 * AFValue into a 23-column result row. Both methods share the PISystems collection, record most
 * per-row failures as warnings in a two-column sheet and carry on with the next row. They throw
 * PIHelperException only when no row yields anything, after handing the warning sheet to the
 * caller's collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Data;
using OSIsoft.AF.EventFrame;
using OSIsoft.AF.PI;
using OSIsoft.AF.Search;
using OSIsoft.AF.Time;
using OSIsoft.AF.UnitsOfMeasure;
using STATISTICA;

namespace StatPIHelper
{
    /// <summary>
    /// Exposed to COM with an auto-dispatch class interface, so late-bound callers can create the
    /// class and call its public methods by name; the fixed Guid gives the COM class a stable
    /// identity.
    /// </summary>
    [Guid("EAAC2A30-8856-41B7-B950-BCDB15D1D724")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class StatPIHelper : IDisposable
    {

        #region ========[ Private Members ]========

        /// <summary>
        /// Host application object; every spreadsheet, progress bar, log entry and analysis warning
        /// goes through it. Dispose sets it to null, after which AddLogEntry silently does nothing.
        /// </summary>
        private _Application statistica;
        /// <summary>
        /// One PISystems collection per helper, indexed by name for every query row, so connection
        /// state set up for an earlier row or call stays on the same PISystem object for later
        /// ones.
        /// </summary>
        private readonly PISystems piSystems = new PISystems();
        /// <summary>
        /// Used only to resolve the Server cell of PI point rows (blank Database and Asset);
        /// element and event frame rows go through piSystems instead.
        /// </summary>
        private readonly PIServers piServers = new PIServers();
        /// <summary>
        /// Built once from EF_PATH_REGEX; ProcessAFQueryForAttribute uses it to decide whether an
        /// Asset value should first be tried as an event frame path.
        /// </summary>
        private readonly Regex efPathRegex = new Regex(EF_PATH_REGEX);
        /// <summary>
        /// Passed once to SetApplicationIdentity in the constructor, before any PISystem is looked
        /// up.
        /// </summary>
        private const string TRUSTED_APP_GUID = "00000000-0000-0000-0000-000000000000";

        #endregion

        #region ========[ Constructors ]========

        /// <summary>
        /// Stores the host application and registers the application identity on the PISystems
        /// collection; no server is contacted until a query method looks one up.
        /// </summary>
        public StatPIHelper(_Application application)
        {
            statistica = application;

            // When the first PISystem object is created, we want to announce ourselves.   
            piSystems.SetApplicationIdentity(TRUSTED_APP_GUID);
        }

        /// <summary>
        /// Looks up a generic credential saved under the PISystem's name and, failing that, under
        /// its connection host, and calls Connect with it when one is found. Lookup errors are
        /// logged and treated as no credentials. When nothing is found, or the explicit connect
        /// leaves the system disconnected, the method returns without further action, and callers
        /// continue with the PISystem in whatever state it is in.
        /// </summary>
        private void TryConnectWithSavedCredentials(PISystem piSystem)
        {
            AddLogEntry("Entering StatPIHelper::TryConnectWithSavedCredentials()", DebugLog.LogLevel.scLogLevelInformational);

            // Take a peek inside the local credential store to see if there are any credentials saved against the 
            // name of the current PI Asset Server (or, failing that, its connection host).
            // If credentials are found: try explicit connection as that user, else, just let OSIsoft.AF handle the connection.


            NetworkCredential credentials = null;

            // Only the credential lookups are guarded; an exception here leaves credentials null,
            // so the method falls through to the no-saved-credentials branch.
            try
            {
                AddLogEntry("StatPIHelper::TryConnectWithSavedCredentials: piSystem.Name = " + piSystem.Name, DebugLog.LogLevel.scLogLevelLow);
                credentials = Win32CredMan.GetCredentials(piSystem.Name, Win32CredMan.CredentialType.Generic);

                if (credentials == null)
                {
                    AddLogEntry("StatPIHelper::TryConnectWithSavedCredentials: piSystem.ConnectionInfo.Host = " + piSystem.ConnectionInfo.Host, DebugLog.LogLevel.scLogLevelLow);
                    // Second lookup key: the host name from the connection info, tried only when
                    // nothing is stored under the PISystem name.
                    credentials = Win32CredMan.GetCredentials(piSystem.ConnectionInfo.Host, Win32CredMan.CredentialType.Generic);
                }
            }
            catch (Exception ex)
            {
                AddLogEntry("StatPIHelper::TryConnectWithSavedCredentials: An error occured while attempting to lookup saved credentials: " + ex.ToString(), DebugLog.LogLevel.scLogLevelCritical);
                credentials = null;
            }


            if (credentials != null)
            {
                string userDisplay = string.IsNullOrEmpty(credentials.Domain) ? credentials.UserName : $"{credentials.Domain}\\{credentials.UserName}";
                AddLogEntry("StatPIHelper::TryConnectWithSavedCredentials: Found saved credentials in credential store. Attempting login as " + userDisplay, DebugLog.LogLevel.scLogLevelLow);

                // Connect sits outside the try above, so any exception it throws propagates to the
                // caller of this method.
                piSystem.Connect(credentials);

                // A successful explicit login returns at once; a connect that leaves IsConnected
                // false reaches the end of the method with no log entry and no retry.
                if (piSystem.ConnectionInfo.IsConnected)
                {
                    // with saved credentials
                    AddLogEntry($"StatPIHelper::TryConnectWithSavedCredentials: explicit login as {userDisplay} successful", DebugLog.LogLevel.scLogLevelInformational);
                    return;
                }
            }
            else
            {
                AddLogEntry("StatPIHelper::TryConnectWithSavedCredentials: No saved credentials were found", DebugLog.LogLevel.scLogLevelLow);
            }
        }
        #endregion

        #region ========[ Primary Methods ]========

        /// <summary>
        /// Builds an event frame's full AF path by walking up its parents recursively, prefixing
        /// each ancestor name and finishing at the root with the server, the database and the
        /// EventFrames[...] segment. Example: frame C whose parent is B, whose parent is the root
        /// A, in server srv and database db: Path goes '' to 'C' to 'B\C' to
        /// '\\srv\db\EventFrames[A]\B\C'. Path must start as string.Empty; the ref parameter
        /// accumulates the result across the recursion.
        /// </summary>
        private static void GetFullPath(string ServerName, string DatabaseName, string Name, AFEventFrame Parent, ref string Path)
        {
            if (Parent == null)
            {
                // At the root, any accumulated child segments are appended after the
                // EventFrames[root] segment; a root frame on its own gives just
                // '\\server\database\EventFrames[name]'.
                if (Path != string.Empty)
                    Path = @"\\" + ServerName + @"\" + DatabaseName + @"\EventFrames[" + Name + "]" + @"\" + Path;
                else
                    Path = @"\\" + ServerName + @"\" + DatabaseName + @"\EventFrames[" + Name + "]";

                return;
            }

            // Not yet at the root: prepend this frame's name; the first call, for the frame
            // itself, finds Path empty and so adds no leading separator.
            if (Path != string.Empty)
                Path = Name + @"\" + Path;
            else
                Path = Name;

            // Recursion depth equals the frame's nesting depth; each step moves one level up
            // through Parent.Parent.
            GetFullPath(ServerName, DatabaseName, Parent.Name, Parent.Parent, ref Path);
        }

        /// <summary>
        /// Runs an event frame search for each row of efQuerySS and turns the matches into an
        /// 18-column asset query sheet, method Generic, that GetAssetFrameData can consume. Rows
        /// with a bad server, database, search mode or time are skipped with a warning. The query
        /// clone, metadata, query and warning sheets go into docCollectionSpreadsheets when it is
        /// not null. Throws PIHelperException on user cancel, or after adding the warning sheet
        /// when no row produced a frame. bIncludeChildEventFrames is only the starting value; a
        /// row's 'Include Child Event Frames' cell overrides it.
        /// </summary>
        public _Spreadsheet GetEventFrameData(_Spreadsheet efQuerySS, List<object> docCollectionSpreadsheets, bool bIncludeChildEventFrames = true)
        {
            AddLogEntry("Entering StatPIHelper::GetEventFrameData()", DebugLog.LogLevel.scLogLevelDetailed);

            AddLogEntry("StatPIHelper::GetEventFrameData(): infer extra variables in the query spreadsheet.", DebugLog.LogLevel.scLogLevelDetailed);
            // Columns outside efQueryRequiredColNames, other than the two optional flag columns,
            // count as user extras; their 1-based indices are collected before validation runs.
            IEnumerable<int> extraCols = GetExtraVariablesinQuerySpreadsheet(efQuerySS, efQueryRequiredColNames);
            bool bExtraCols = extraCols.Count() > 0;
            // Subset holding only the extra columns; its first case is merged into the result
            // later so the result sheet carries the same extra variables.
            _Spreadsheet extraColData = bExtraCols ? efQuerySS.get_Subset(string.Join(",", extraCols), "", "", "", "") : null;

            AddLogEntry("StatPIHelper::GetEventFrameData(): validate event frame query spreadsheet.", DebugLog.LogLevel.scLogLevelDetailed);
            // Throws on a null or empty sheet, too few cases or variables, or missing required
            // names; nothing has been fetched yet at this point.
            ValidateEFQuerySpreadsheet(efQuerySS);


            // Totals across all query rows: allMetaDataRows takes 15-value frame rows,
            // allInformation takes [severity token, message] pairs for the warning sheet, and
            // allAfQueries takes 18-value asset query rows.
            List<List<string>> allMetaDataRows = new List<List<string>>();
            List<List<string>> allInformation = new List<List<string>>();
            List<List<string>> allAfQueries = new List<List<string>>();

            _Spreadsheet datasetSS = null;

            // The bar runs from 1 to a fixed 100 and moves by one per query row, so it counts rows
            // processed rather than a percentage.
            const int PROGRESSBAR_OFFSET = 1;
            int iProgressBarUpperBound = 100;
            ProgressBar progressBar = statistica.AddProgressBar(StatAFLib.Properties.Resources.STR_PI_FETCHING_EVENT_FRAME_DATA, PROGRESSBAR_OFFSET, iProgressBarUpperBound, true, true);
            progressBar.EnablePumpPolling(true);
            try
            {
                AddLogEntry("StatPIHelper::GetEventFrameData(): Processing query spreadsheet rows", DebugLog.LogLevel.scLogLevelDetailed);
                // Spreadsheet cases are 1-based, so rows run from 1 to NumberOfCases inclusive.
                for (int iQueryRowNumber = 1; iQueryRowNumber <= efQuerySS.NumberOfCases; iQueryRowNumber++)
                {

                    // The cancel check sits outside the per-row try, so its PIHelperException is
                    // not turned into a row warning: it leaves the loop, the finally block removes
                    // the bar, and the exception reaches the caller.
                    if (progressBar.Cancelled)
                    {
                        AddLogEntry("StatPIHelper::GetEventFrameData(): User cancelled operation via ProgressBar.", DebugLog.LogLevel.scLogLevelWarning);
                        throw new PIHelperException(StatAFLib.Properties.Resources.STR_PI_USER_CANCELLED_OPERATION);
                    }
                    progressBar.IncreaseCounter(1);

                    try
                    {
                        // Keys are the column names compared case-insensitively, so a header
                        // written 'server' still satisfies the lookups below; duplicate header
                        // names make the dictionary throw, which the row catch records as a
                        // warning.
                        Dictionary<string, string> queryDictionary = GetSpreadsheetRowAsDictionary(efQuerySS, iQueryRowNumber);
                        AddLogEntry($"StatPIHelper::GetEventFrameData(): Processing row: {string.Join(" ", queryDictionary.Where(x => efQueryRequiredColNames.Contains(x.Key)).Select(x => string.Format("{0}: {1}", x.Key, x.Value)))}", DebugLog.LogLevel.scLogLevelDetailed);

                        string sServerName = queryDictionary["Server"];
                        string sDatabaseName = queryDictionary["Database"];
                        // Normalised to lower case without spaces before the searchModeMap lookup
                        // and the 'before' checks below; for example 'Starting Before' becomes
                        // 'startingbefore'.
                        string sSearchMode = queryDictionary["Search"].ToLowerInvariant().Replace(" ", "");
                        string sStartTime = queryDictionary["Start"];
                        string sEndTime = queryDictionary["End"];
                        string sMax = queryDictionary["Max"];
                        // Regex.Unescape turns escape sequences written in the cell, such as \t or
                        // \\, into their literal characters before the text becomes the AF search
                        // query.
                        string sSearchQuery = Regex.Unescape(queryDictionary["Query"]);
                        bool bCombineEventFrames = false;

                        // A failed TryParse leaves bCombineEventFrames false, so any text other
                        // than true or false, in any case, means the frames are not combined.
                        if (queryDictionary.ContainsKey("Combine Event Frames"))
                        {
                            Boolean.TryParse(queryDictionary["Combine Event Frames"], out bCombineEventFrames);
                        }
                        if (queryDictionary.ContainsKey("Include Child Event Frames"))
                        {
                            bool includeChildEventFrames;
                            if (Boolean.TryParse(queryDictionary["Include Child Event Frames"], out includeChildEventFrames))
                            {
                                // This assigns the method parameter itself, so once a row sets the
                                // flag the value carries into later rows whose cell is missing or
                                // not parsable.
                                bIncludeChildEventFrames = includeChildEventFrames;
                            }
                        }

                        // A null lookup result is reported as an invalid-server warning and the
                        // row is skipped; the same pattern follows for the database, search mode
                        // and both times.
                        PISystem piSystem = piSystems[sServerName];
                        if (piSystem == null)
                        {
                            string sWarning = string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_SERVER, sServerName);
                            AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_EF_QUERY);
                            AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                            allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, sWarning });
                            continue;
                        }
                        // Saved credentials are tried only for a system that is not yet connected;
                        // a system connected for an earlier row is used as is.
                        if (!piSystem.ConnectionInfo.IsConnected)
                        {
                            TryConnectWithSavedCredentials(piSystem);
                        }

                        AFDatabase piDatabase = piSystem.Databases[sDatabaseName];
                        if (piDatabase == null)
                        {
                            string sWarning = string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_DATABASE, sDatabaseName);
                            AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_EF_QUERY);
                            AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                            allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, sWarning });
                            continue;
                        }
                        // The empty key is valid and maps to AFSearchMode.None, so a blank Search
                        // cell passes this check.
                        if (!searchModeMap.ContainsKey(sSearchMode))
                        {
                            string sWarning = string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_EFSEARCHTYPE, sSearchMode);
                            AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_EF_QUERY);
                            AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                            allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, sWarning });
                            continue;
                        }
                        AFSearchMode afSearchMode = searchModeMap[sSearchMode];

                        AFTime afStartTime;
                        if (!AFTime.TryParse(sStartTime, out afStartTime))
                        {
                            string sWarning = string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_EFSTARTTIME, sStartTime);
                            AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_EF_QUERY);
                            AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                            allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, sWarning });
                            continue;
                        }
                        AFTime afEndTime;
                        if (!AFTime.TryParse(sEndTime, out afEndTime))
                        {
                            string sWarning = string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_EFENDTIME, sEndTime);
                            AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_EF_QUERY);
                            AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                            allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, sWarning });
                            continue;
                        }

                        // For the 'before' modes the single given time becomes the upper bound and
                        // the range starts at AFTime.MinValue. Example: Search 'Ending before'
                        // with Start '*-1d' searches EndInclusive from MinValue to *-1d; the End
                        // cell must still parse but is then not used.
                        if (sSearchMode == "startingbefore" || sSearchMode == "endingbefore")
                        {
                            afEndTime = afStartTime;
                            afStartTime = AFTime.MinValue;
                        }

                        AddLogEntry("StatPIHelper::GetEventFrameData(): Finding event frames.", DebugLog.LogLevel.scLogLevelDetailed);
                        // Per-row accumulators: this row's frames are collected here and added to
                        // the totals only after the row completes, so a row that fails partway
                        // through contributes nothing.
                        List<List<string>> informationFromMetaData = new List<List<string>>();
                        progressBar.Name = "Gathering Event Frame Metadata";
                        string sEventFrameName = string.Empty;
                        string sModeParameter = string.Empty;
                        string sTypeParameter = string.Empty;
                        string sFullPath = string.Empty;
                        List<List<string>> afQueries = new List<List<string>>();

                        // The search object is disposed at the end of the block; the ten-minute
                        // CacheTimeout covers the enumeration of its results below.
                        using (AFEventFrameSearch search = new AFEventFrameSearch(piDatabase, string.Empty, afSearchMode, afStartTime, afEndTime, sSearchQuery)
                            { CacheTimeout = TimeSpan.FromMinutes(10) })

                        {
                            // searchResult is enumerated twice below: once to collect the IDs and
                            // once in the foreach over the frames.
                            IEnumerable<EventFrameFields> searchResult = search.FindObjectFields<EventFrameFields>();
                            List<AFEventFrame> searchResultFull = null;
                            // Full AFEventFrame objects are needed to read attributes in
                            // non-combined mode and to walk children; when combining without
                            // children only the field records are used and searchResultFull stays
                            // null.
                            if (!bCombineEventFrames || bIncludeChildEventFrames)
                            {
                                List<Guid> SearchIDList = searchResult.Select(x => x.ID).ToList();
                                // Fetches all matched frames by ID in one call and loads them as a
                                // batch before the per-frame loops read their attributes and
                                // children.
                                searchResultFull = AFEventFrame.FindEventFrames(piSystem, SearchIDList.ToArray(), null).ToList();
                                AFEventFrame.LoadEventFrames(searchResultFull);
                            }

                            foreach (var eventFrame in searchResult)
                            {
                                try
                                {

                                    AddLogEntry($"StatPIHelper::GetEventFrameData(): Event Frame:{eventFrame.Name}", DebugLog.LogLevel.scLogLevelDetailed);

                                    // reset variables
                                    string sServer = sServerName;
                                    string sDatabase = sDatabaseName;
                                    sEventFrameName = eventFrame.Name;
                                    sFullPath = string.Empty;
                                    // sFullPath is reset to empty before each call because
                                    // GetFullPath prepends to whatever the ref string already
                                    // holds.
                                    GetFullPath(sServer, sDatabase, sEventFrameName, eventFrame.Parent, ref sFullPath);

                                    string sEventFrameId = eventFrame.ID.ToString();
                                    string sEventFrameStartTime = eventFrame.StartTime.ToString();
                                    // An end time equal to AFTime.MaxValue is written as an empty
                                    // cell; the metadata row and IncludeEventFrameChildren use the
                                    // same rule.
                                    string sEventFrameEndTime = eventFrame.EndTime.CompareTo(AFTime.MaxValue) == 0 ? string.Empty : eventFrame.EndTime.ToString();


                                    List<string> tmpResultSet = null;

                                    if (bCombineEventFrames)
                                    {
                                        // Combined row: the Attribute cell holds '*', which
                                        // ProcessAFQueryForAttribute expands to every attribute of
                                        // the frame. The 18 values follow AF_QUERY columns 1-18:
                                        // server, database, frame path, attribute, start, end,
                                        // method Generic, nine parameter cells that are always
                                        // empty here, then frame name and ID.
                                        tmpResultSet = new List<string>(AF_QUERY_NCOLS + 1)
                                            {sServer, sDatabase, sFullPath, "*", sEventFrameStartTime, sEventFrameEndTime, "Generic", string.Empty, sModeParameter, sTypeParameter, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, sEventFrameName, sEventFrameId};
                                        afQueries.Add(tmpResultSet);
                                    }
                                    else
                                        foreach (AFAttribute attr in searchResultFull.FirstOrDefault(k => k.ID == eventFrame.ID).Attributes)
                                        {
                                            // Non-combined: one query row per attribute of the
                                            // full frame, found by matching ID in
                                            // searchResultFull; a frame without attributes
                                            // contributes no query rows but still gets a metadata
                                            // row.
                                            tmpResultSet = new List<string>(AF_QUERY_NCOLS + 1)
                                                {sServer, sDatabase, sFullPath, attr.Name, sEventFrameStartTime, sEventFrameEndTime, "Generic", string.Empty, sModeParameter, sTypeParameter, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, sEventFrameName, sEventFrameId};
                                            afQueries.Add(tmpResultSet);
                                        }

                                    // Metadata row in EF_METADATA column order 1-15; a null
                                    // parent, template, default attribute or primary element
                                    // becomes an empty string, and referenced element names are
                                    // joined with '; '.
                                    List<string> allInfo = new List<string>(15)
                                    {
                                        sServer,
                                        sDatabase,
                                        eventFrame.Name,
                                        eventFrame.ID.ToString(),
                                        eventFrame.Description,
                                        eventFrame.Parent != null ? eventFrame.Parent.Name : string.Empty,
                                        eventFrame.Parent != null ? eventFrame.Parent.ID.ToString() : string.Empty,
                                        eventFrame.Template != null ? eventFrame.Template.Name : string.Empty,
                                        eventFrame.StartTime.ToString(),
                                        eventFrame.EndTime.CompareTo(AFTime.MaxValue) == 0 ? string.Empty : eventFrame.EndTime.ToString(),
                                        eventFrame.DefaultAttribute != null ? eventFrame.DefaultAttribute.Name : string.Empty,
                                        eventFrame.PrimaryReferencedElement != null ? eventFrame.PrimaryReferencedElement.Name : string.Empty,
                                        eventFrame.ReferencedElements != null ? string.Join("; ", eventFrame.ReferencedElements.Select(y => y.Name).ToList()) : string.Empty,
                                        eventFrame.Severity.ToString(),
                                        eventFrame.CategoriesString
                                    };

                                    informationFromMetaData.Add(allInfo);

                                }
                                catch (PIException ex)
                                {
                                    // A PIException for one frame skips only that frame; rows
                                    // already added for it stay in afQueries, and the loop moves
                                    // on to the next search result.
                                    AddAnalysisWarning(ex.Message, StatAFLib.Properties.Resources.WARNING_EF_QUERY);
                                    AddLogEntry(ex.Message, DebugLog.LogLevel.scLogLevelWarning);
                                    allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, ex.Message });
                                    continue;
                                }

                            }

                            // Children are appended after all direct matches; the top-level call
                            // passes addchild false, so the matched frames are not added twice and
                            // only their descendants produce new rows.
                            if (bIncludeChildEventFrames)
                                IncludeEventFrameChildren(searchResultFull, afQueries, informationFromMetaData, bCombineEventFrames);
                        }

                        AddLogEntry($"StatPIHelper::GetEventFrameData(): Appending EF metadata results", DebugLog.LogLevel.scLogLevelDetailed);
                        // Grows the capacity once to the exact size needed before AddRange,
                        // instead of letting the list double repeatedly for large result sets.
                        if (allMetaDataRows.Capacity < allMetaDataRows.Count + informationFromMetaData.Count)
                        {
                            allMetaDataRows.Capacity = allMetaDataRows.Count + informationFromMetaData.Count;
                        }
                        allMetaDataRows.AddRange(informationFromMetaData);
                        if (afQueries.Count() > 0)
                            allAfQueries.AddRange(afQueries);

                    }
                    catch (Exception ex)
                    {

                        // Any other failure in a row, such as a lookup, connection or search
                        // error, becomes a warning entry and processing moves on to the next row.
                        AddAnalysisWarning(ex.Message, StatAFLib.Properties.Resources.WARNING_EF_QUERY);
                        AddLogEntry(ex.Message, DebugLog.LogLevel.scLogLevelWarning);
                        allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, ex.Message });
                        continue;
                    }
                }
            }
            finally
            {
                // Removing the bar in finally covers cancellation and unexpected exceptions as
                // well as normal completion.
                progressBar.Remove();
            }

            if (allAfQueries.Count > 0)
            {
                // Converts all collected query rows into the 18-column asset query sheet; with no
                // rows datasetSS stays null and the empty-result branch below throws.
                datasetSS = AFQueryListToSpreadsheet(allAfQueries);
                if (bExtraCols)
                {
                    // Extra columns: merging with the first query row's extras adds their
                    // variables to the result sheet; the merged contents are then cleared and the
                    // query rows copied in again from row 1 and column 1.
                    _Spreadsheet firstExtraColRow = extraColData.get_Subset("*", "", "1", "", "");
                    datasetSS = datasetSS.MergeVariablesCartesian(firstExtraColRow);
                    datasetSS.EntireRange.Clear();
                    CopyDataListToSpreadsheet(allAfQueries, ref datasetSS);
                }
            }

            // clear af query collection
            foreach (var query in allAfQueries)
                query.Clear();

            _Spreadsheet allAFQueryResultsSS = null;


            // No query rows is fatal for the whole call: the collected warnings plus an
            // empty-query error row become a sheet, that sheet is handed to the caller's
            // collection, and a PIHelperException is thrown.
            if (datasetSS == null || datasetSS.get_IsEmpty(true))
            {
                allInformation.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_ERROR, StatAFLib.Properties.Resources.ERROR_EMPTY_AF_QUERY_SS });

                allAFQueryResultsSS = ErrorWarningListToSpreadsheet(allInformation);

                if (docCollectionSpreadsheets != null)
                {
                    docCollectionSpreadsheets.Add(allAFQueryResultsSS);
                }

                throw new PIHelperException(StatAFLib.Properties.Resources.ERROR_EMPTY_AF_QUERY_SS);
            }

            AddLogEntry("StatPIHelper::GetEventFrameData(): Prepare results for return", DebugLog.LogLevel.scLogLevelDetailed);
            // The metadata sheet holds every frame row, including child frames added by
            // IncludeEventFrameChildren.
            _Spreadsheet eventFrameMetaDataSS = EFMetaDataListToSpreadsheet(allMetaDataRows);

            // The caller's collection receives a virtual clone of the input sheet, retitled as the
            // event frame query.
            _Spreadsheet eventFrameQuerySS = efQuerySS.CloneVirtual();
            eventFrameQuerySS.Header.Value = StatAFLib.Properties.Resources.STR_PI_EFQUERY;
            eventFrameQuerySS.Name = StatAFLib.Properties.Resources.STR_PI_EFQUERY;
            eventFrameQuerySS.AutoFitCase();
            eventFrameQuerySS.AutoFitVariables();
            eventFrameQuerySS.EntireRange.AutoFit();

            // The warning sheet is built and returned only when at least one warning or error was
            // recorded, even though the call as a whole succeeds.
            bool bDisplayTagQueryWarnings = allInformation.Count > 0;
            allAFQueryResultsSS = bDisplayTagQueryWarnings ? ErrorWarningListToSpreadsheet(allInformation) : null;

            if (docCollectionSpreadsheets != null)
            {
                // Sending Event Frame Metadata back to the client
                docCollectionSpreadsheets.Add(eventFrameQuerySS);
                // Order in the collection: query clone, metadata, asset query dataset, then
                // warnings when there are any.
                docCollectionSpreadsheets.Add(eventFrameMetaDataSS);
                docCollectionSpreadsheets.Add(datasetSS);
                if (bDisplayTagQueryWarnings)
                    docCollectionSpreadsheets.Add(allAFQueryResultsSS);
            }

            // clear all metadata
            foreach (var information in allMetaDataRows)
                information.Clear();

            // The metadata row lists were cleared just above, only after
            // EFMetaDataListToSpreadsheet had copied them; clearing them earlier would have
            // written empty rows.
            return datasetSS;
        }

        /// <summary>
        /// Walks the children of each frame depth-first and appends query and metadata rows for
        /// every descendant. At the top call addchild is false, so the frames in Ef add nothing
        /// themselves; the recursion below them runs with addchild true and appends rows. Each
        /// candidate row is compared element by element with every existing row and skipped when
        /// identical, so a frame reached twice adds its rows once. Here the Asset cell holds
        /// eventFrame.GetPath() and the EventFrame Name cell holds the frame's own name.
        /// </summary>
        public void IncludeEventFrameChildren(List<AFEventFrame> Ef, List<List<string>> afQueryData, List<List<string>> efMetaDataResultsBatch, bool bCombineEF, bool addchild = false)
        {
            // A null or empty list returns with nothing added.
            if (Ef == null || Ef.Count() == 0)
                return;

            foreach (var eventFrame in Ef)
            {

                string sServer = eventFrame.PISystem.Name;
                string sDatabase = eventFrame.Database.Name;
                string sEventFrameName = eventFrame.GetPath();
                string sEventFrameParent = eventFrame.Name;
                string sEventFrameId = eventFrame.ID.ToString();
                string sEventFrameStartTime = eventFrame.StartTime.ToString();
                string sEventFrameEndTime = eventFrame.EndTime.CompareTo(AFTime.MaxValue) == 0 ? string.Empty : eventFrame.EndTime.ToString();


                List<string> tmpResultSet = null;

                if (bCombineEF)
                {
                    tmpResultSet = new List<string>(AF_QUERY_NCOLS + 1) { sServer, sDatabase, sEventFrameName, "*", sEventFrameStartTime, sEventFrameEndTime, "Generic", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, sEventFrameParent, sEventFrameId };
                    // Combined mode emits one '*' row per child frame; the duplicate check scans
                    // afQueryData linearly, so its cost grows with the square of the row count.
                    if (addchild && (afQueryData.FirstOrDefault(x => x.SequenceEqual(tmpResultSet)) == null))
                        afQueryData.Add(tmpResultSet);
                }
                else
                    foreach (AFAttribute attr in eventFrame.Attributes)
                    {
                        tmpResultSet = new List<string>(AF_QUERY_NCOLS + 1)
                            {sServer, sDatabase, sEventFrameName, attr.Name, sEventFrameStartTime, sEventFrameEndTime, "Generic", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, sEventFrameParent, sEventFrameId};
                        // The nested ifs add a row only below the top level and only when no
                        // identical row exists yet.
                        if(addchild)
                        if (afQueryData.FirstOrDefault(x => x.SequenceEqual(tmpResultSet)) == null)
                            afQueryData.Add(tmpResultSet);
                    }

                // Same 15-value metadata layout as in GetEventFrameData, so rows from both sources
                // fit the same sheet.
                List<string> result = new List<string>(15)
                {
                    sServer,
                    sDatabase,
                    eventFrame.Name,
                    eventFrame.ID.ToString(),
                    eventFrame.Description,
                    eventFrame.Parent != null ? eventFrame.Parent.Name : string.Empty,
                    eventFrame.Parent != null ? eventFrame.Parent.ID.ToString() : string.Empty,
                    eventFrame.Template != null ? eventFrame.Template.Name : string.Empty,
                    eventFrame.StartTime.ToString(),
                    eventFrame.EndTime.CompareTo(AFTime.MaxValue) == 0 ? string.Empty : eventFrame.EndTime.ToString(),
                    eventFrame.DefaultAttribute != null ? eventFrame.DefaultAttribute.Name : string.Empty,
                    eventFrame.PrimaryReferencedElement != null ? eventFrame.PrimaryReferencedElement.Name : string.Empty,
                    eventFrame.ReferencedElements != null ? string.Join("; ", eventFrame.ReferencedElements.Select(y => y.Name).ToList()) : string.Empty,
                    eventFrame.Severity.ToString(),
                    eventFrame.CategoriesString
                 };

                if (addchild && ( efMetaDataResultsBatch.FirstOrDefault(x => x.SequenceEqual(result)) == null))
                    efMetaDataResultsBatch.Add(result);
                // Recurses into the children with addchild true; the depth of recursion equals the
                // depth of the frame hierarchy.
                if (eventFrame.EventFrames != null && eventFrame.EventFrames.Count() > 0)
                    IncludeEventFrameChildren(eventFrame.EventFrames.ToList(), afQueryData, efMetaDataResultsBatch, bCombineEF, true);
            }
        }

        /// <summary>
        /// Breadth-first expansion of a list of frames into the frames plus all their descendants,
        /// originals first and then each deeper level. Example: input [A], where A has children B
        /// and C and B has child D, returns A, B, C, D. alreadyExamined keeps a frame reachable
        /// along two routes from being returned twice.
        /// </summary>
        private IEnumerable<AFEventFrame> IncludeEventFrameChildren(IEnumerable<AFEventFrame> origEventFrameList)
        {
            AddLogEntry($"Entering StatPIHelper::IncludeEventFrameChildren().", DebugLog.LogLevel.scLogLevelDetailed);

            List<AFEventFrame> retList = new List<AFEventFrame>();
            HashSet<AFEventFrame> alreadyExamined = new HashSet<AFEventFrame>();
            Queue<AFEventFrame> queue = new Queue<AFEventFrame>();

            AddLogEntry($"StatPIHelper::IncludeEventFrameChildren(): adding original list", DebugLog.LogLevel.scLogLevelDetailed);
            // only load each subsequent level after original list
            foreach (var origList in origEventFrameList)
            {
                // Originals are marked as seen before any child is examined, so an original that
                // is also another frame's child keeps its original position.
                queue.Enqueue(origList);
                alreadyExamined.Add(origList);
            }
            while (queue.Count > 0)
            {
                var element = queue.Dequeue();
                AddLogEntry($"StatPIHelper::IncludeEventFrameChildren(): Processing: " + element.Name, DebugLog.LogLevel.scLogLevelDetailed);
                retList.Add(element);
                foreach (var eventFrameChild in element.EventFrames)
                {
                    if (!alreadyExamined.Contains(eventFrameChild))
                    {
                        queue.Enqueue(eventFrameChild);
                        alreadyExamined.Add(eventFrameChild);
                    }
                }
            }
            AddLogEntry($"StatPIHelper::IncludeEventFrameChildren(): returning results", DebugLog.LogLevel.scLogLevelDetailed);

            return retList;
        }

        /// <summary>
        /// Fetches data for every row of an asset query sheet, whether produced by
        /// GetEventFrameData or built by hand, and returns a 23-column result sheet. A first pass
        /// reads all rows, gathers event frame IDs and checks that each row's server exists and is
        /// connected. The referenced event frames are then loaded in one batch before the rows are
        /// processed one by one. Per-row failures become warnings, but an unknown server in the
        /// first pass throws at once. When no row yields data, the warning sheet goes to
        /// docCollectionSpreadsheets and PIHelperException is thrown.
        /// </summary>
        public _Spreadsheet GetAssetFrameData(_Spreadsheet afQuerySS, List<object> docCollectionSpreadsheets)
        {
            AddLogEntry("Entering StatPIHelper::GetAssetFrameData().", DebugLog.LogLevel.scLogLevelDetailed);



            AddLogEntry("StatPIHelper::GetAssetFrameData(): infer extra variables in the query spreadsheet.", DebugLog.LogLevel.scLogLevelDetailed);
            #region Infer Extra Variables in Query Spreadsheet
            // Extras are any columns beyond the 16 required names and the two flag columns, so in
            // a sheet from GetEventFrameData the EventFrame Name and EventFrame ID cells count as
            // extras and are carried into each result row.
            IEnumerable<int> extraCols = GetExtraVariablesinQuerySpreadsheet(afQuerySS, afQueryRequiredColNames);
            bool bExtraCols = extraCols.Count() > 0;
            _Spreadsheet extraColData = bExtraCols ? afQuerySS.get_Subset(string.Join(",", extraCols), "", "", "", "") : null;
            #endregion

            AddLogEntry("StatPIHelper::GetAssetFrameData(): validate asset frame query spreadsheet.", DebugLog.LogLevel.scLogLevelDetailed);
            ValidateAFQuerySpreadsheet(afQuerySS);

            // Cache shared by all rows and passed to the row processors. Its keys are lower-case
            // event frame IDs, 'server\mask' strings for PI points and Asset values for elements
            // or frames. Its values are AFEventFrame, AFElement or IEnumerable<PIPoint>. Keys
            // compare case-insensitively, so two Asset paths that differ only in case share one
            // entry.
            Dictionary<string, object> afQueryObjectMap = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            List<List<string>> warningsAndErrors = new List<List<string>>();
            List<List<string>> allRowResults = new List<List<string>>();

            _Spreadsheet datasetSS = null;
            const int MIN_PROGRESSBAR_COUNT_ONE_ROW = 2;
            // The bar's upper bound is at least 2: with one query row the bound is 2 and the
            // counter stops at 1.
            int totalAFQueryRows = Math.Max(MIN_PROGRESSBAR_COUNT_ONE_ROW, afQuerySS.NumberOfCases);
            const int PROGRESSBAR_OFFSET = 1;
            ProgressBar progressBar = statistica.AddProgressBar(StatAFLib.Properties.Resources.STR_PI_EFQUERY, PROGRESSBAR_OFFSET, totalAFQueryRows, true, false);
            progressBar.EnablePumpPolling(true);

            // Get AF Server Object outside of loop, along with the PI Tag and PI Attribute Object map (to be repeatedly used in the next for loop and inside the query's respective methods)
            List<Guid> attributesToLookUp = new List<Guid>();
            PISystem sampleServer = null;

            List<Dictionary<string, string>> queryRowsAsList = new List<Dictionary<string, string>>();

            // Collect list of attributes to lookup from AF directly
            for (int iQueryRowNumber = 1; iQueryRowNumber <= afQuerySS.NumberOfCases; iQueryRowNumber++)
            {
                Dictionary<string, string> queryDictionary = null;
                // First pass: every row is copied into a dictionary up front, and the second pass
                // works from these copies.
                queryDictionary = GetSpreadsheetRowAsDictionary(afQuerySS, iQueryRowNumber);
                queryRowsAsList.Add(queryDictionary);
                Guid tmpResult;

                // Only rows whose EventFrame ID parses as a GUID are queued for the batch load;
                // other rows are resolved later from the Asset cell.
                if (queryDictionary.ContainsKey("EventFrame ID") && Guid.TryParse(queryDictionary["EventFrame ID"], out tmpResult))
                {
                    
                    attributesToLookUp.Add(tmpResult);
                }

                string sServerName = queryDictionary["Server"];

                // sampleServer ends up holding the PISystem of the last row read, and the batch
                // event frame lookup below runs against that system.
                sampleServer = piSystems[sServerName];
                if (sampleServer == null)
                {
                    // Unlike the second pass, an unknown server here is not a row warning; the
                    // exception ends the whole call.
                    throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_SERVER, sServerName));
                }

                if (!sampleServer.ConnectionInfo.IsConnected)
                {
                    TryConnectWithSavedCredentials(sampleServer);
                }
            }
            if (attributesToLookUp.Count > 0)
            {
                // Loads all referenced event frames in one call and stores each under its
                // lower-case ID string, the key ProcessAFQueryForAttribute checks first.
                var attributesToSearch = AFEventFrame.FindEventFrames(sampleServer, attributesToLookUp.ToArray(), null);
                AFEventFrame.LoadEventFrames(attributesToSearch);
                foreach(var attribute in attributesToSearch)
                {
                    afQueryObjectMap[attribute.ID.ToString().ToLower()] = attribute;

                }

            }
            try
            {
                AddLogEntry("StatPIHelper::GetAssetFrameData(): Processing query spreadsheet rows.", DebugLog.LogLevel.scLogLevelDetailed);
                int iQueryRowNumber = 0;
                foreach (var queryDictionary in queryRowsAsList)
                {

                    if (progressBar.Cancelled)
                    {
                        AddLogEntry("StatPIHelper::GetEventFrameData(): User cancelled operation via ProgressBar.", DebugLog.LogLevel.scLogLevelWarning);
                        throw new PIHelperException(StatAFLib.Properties.Resources.STR_PI_USER_CANCELLED_OPERATION);
                    }

                    // The pre-increment makes the counter 1-based and keeps iQueryRowNumber equal
                    // to the spreadsheet case number used for the extra-column lookup below.
                    progressBar.CurrentCounter = ++iQueryRowNumber;

                    try
                    {
                        AddLogEntry($"StatPIHelper::GetAssetFrameData(): Processing row: {string.Join(" ", queryDictionary.Where(x => afQueryRequiredColNames.Contains(x.Key)).Select(x => string.Format("{0}: {1}", x.Key, x.Value)))}", DebugLog.LogLevel.scLogLevelDetailed);
                        // Returns the flattened value rows for this query row or throws; a throw
                        // is caught below and recorded as a warning together with the row's
                        // required parameters.
                        IEnumerable<List<string>> rowResults = ProcessAFQueryRow(queryDictionary, afQueryObjectMap);

                        AddLogEntry("StatPIHelper::GetAssetFrameData(): Adding row results to spreadsheet.", DebugLog.LogLevel.scLogLevelDetailed);
                        if (bExtraCols)
                        {
                            AddLogEntry("StatPIHelper::GetAssetFrameData(): Merging data from extra columns.", DebugLog.LogLevel.scLogLevelDetailed);
                            // Values are read from the original query sheet at this case, in
                            // extra-column order, and appended after the 23 result values so they
                            // line up with the extra variables merged onto the result sheet.
                            IEnumerable<string> extraColValues = extraCols.Select(extraCol => afQuerySS.get_Text(iQueryRowNumber, extraCol));
                            foreach (var rowResult in rowResults)
                            {
                                rowResult.AddRange(extraColValues);
                            }
                        }
                        if (rowResults.Count() > 0)
                        {
                            allRowResults.AddRange(rowResults);

                        }
                    }
                    catch (Exception ex)
                    {
                        // The warning names the failing row by its required cells after the
                        // exception message, for example 'message: Server: srv Database: db Asset:
                        // Unit1 ...'.
                        string afQueryParameters = queryDictionary != null ? string.Join(" ", queryDictionary.Where(x => afQueryRequiredColNames.Contains(x.Key)).Select(x => string.Format("{0}: {1}", x.Key, x.Value))) : string.Empty;
                        string sWarning = $"{ex.Message}: {afQueryParameters}";
                        AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_AF_QUERY);
                        AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                        warningsAndErrors.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_WARNING, sWarning });
                    }

                }
            }
            finally
            {
                progressBar.Remove();
            }

            if (allRowResults.Count > 0)
            {
                // The result sheet starts with one placeholder case; AddAFResultsDataToSpreadsheet
                // resizes it to the collected rows before copying.
                datasetSS = EmptyAFResultDataSpreadsheet();
                if (bExtraCols)
                {
                    // As in GetEventFrameData, the first query row's extras are merged in to add
                    // their variables, and the contents are cleared before the real rows are
                    // written.
                    _Spreadsheet firstExtraColRow = extraColData.get_Subset("*", "", "1", "", "");
                    datasetSS = datasetSS.MergeVariablesCartesian(firstExtraColRow);
                    datasetSS.EntireRange.Clear();
                }
                AddAFResultsDataToSpreadsheet(allRowResults, ref datasetSS);
            }

            _Spreadsheet warningsAndErrorsSS = null;

            if (datasetSS == null || datasetSS.get_IsEmpty(false))
            {
                warningsAndErrors.Add(new List<string>() { StatAFLib.Properties.Resources.TOKEN_ERROR, StatAFLib.Properties.Resources.ERROR_EMPTY_AF_RESULTSET });

                warningsAndErrorsSS = ErrorWarningListToSpreadsheet(warningsAndErrors);

                if (docCollectionSpreadsheets != null)
                {
                    docCollectionSpreadsheets.Add(warningsAndErrorsSS);
                }

                AddLogEntry("StatPIHelper::GetAssetFrameData(): Query spreadsheet did not produce any results.", DebugLog.LogLevel.scLogLevelDetailed);
                throw new PIHelperException(StatAFLib.Properties.Resources.ERROR_EMPTY_AF_RESULTSET);
            }

            AddLogEntry("StatPIHelper::GetAssetFrameData(): Prepare results for return.", DebugLog.LogLevel.scLogLevelDetailed);
            datasetSS.Header.Value = StatAFLib.Properties.Resources.STR_PI_AF_DATA;
            datasetSS.Name = StatAFLib.Properties.Resources.STR_PI_AF_DATA;
            datasetSS.AutoFitCase();
            datasetSS.AutoFitVariables();
            datasetSS.EntireRange.AutoFit();

            // Warnings are returned alongside the data when any row failed, even though the call
            // as a whole succeeded.
            bool bDisplayWarnings = warningsAndErrors.Count > 0;
            warningsAndErrorsSS = bDisplayWarnings ? ErrorWarningListToSpreadsheet(warningsAndErrors) : null;

            if (docCollectionSpreadsheets != null)
            {
                docCollectionSpreadsheets.Add(datasetSS);
                if (bDisplayWarnings)
                    docCollectionSpreadsheets.Add(warningsAndErrorsSS);
            }

            return datasetSS;

        }

        /// <summary>
        /// Routes a query row to PI point or AF attribute processing. A row counts as a PI point
        /// query only when Database and Asset are blank and Server and Attribute are not. For
        /// example, Server 'srv', Database '', Asset '', Attribute 'sinus*' searches PI points on
        /// srv whose names match that mask. Every other row, including one with a blank Server,
        /// goes to ProcessAFQueryForAttribute.
        /// </summary>
        private IEnumerable<List<string>> ProcessAFQueryRow(Dictionary<string, string> queryDictionary, Dictionary<string, object> piObjectMap)
        {
            AddLogEntry("Entering StatPIHelper::ProcessAFQueryRow().", DebugLog.LogLevel.scLogLevelDetailed);

            string sServerName = queryDictionary["Server"];
            string sDatabaseName = queryDictionary["Database"];
            string sAssetName = queryDictionary["Asset"];
            string sAttributeNames = queryDictionary["Attribute"];

            AddLogEntry("StatPIHelper::ProcessAFQueryRow(): Does the row represent a PI Tag or Attribute?", DebugLog.LogLevel.scLogLevelDetailed);
            bool bIsPITag = string.IsNullOrWhiteSpace(sDatabaseName)
                && string.IsNullOrWhiteSpace(sAssetName)
                && !string.IsNullOrWhiteSpace(sServerName)
                && !string.IsNullOrWhiteSpace(sAttributeNames);
            AddLogEntry($"StatPIHelper::ProcessAFQueryRow(): Processing {(bIsPITag ? AF_RESULT_PITAG_COLNAME : "PI Attribute")}", DebugLog.LogLevel.scLogLevelDetailed);

            if (!bIsPITag)
            {
                return ProcessAFQueryForAttribute(queryDictionary, piObjectMap);
            }
            else
            {
                return ProcessQueryForPIPoint(queryDictionary, piObjectMap);
            }
        }


        /// <summary>
        /// Resolves the Attribute cell as a PI point name mask on the named PI server, caches the
        /// matches in piObjectMap under 'server\mask', and fetches data for each matching point.
        /// Points that return nothing produce a warning and are skipped; when none returns anything
        /// the row throws.
        /// </summary>
        private IEnumerable<List<string>> ProcessQueryForPIPoint(Dictionary<string, string> queryDictionary, Dictionary<string, object> piObjectMap)
        {
            AddLogEntry("Entering StatPIHelper::ProcessQueryForPIPoint().", DebugLog.LogLevel.scLogLevelDetailed);

            AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): validate parameters specified in row", DebugLog.LogLevel.scLogLevelDetailed);
            // Validation runs before any server lookup, so a row with bad times, method or
            // interval count fails without touching the server.
            ValidateAFQueryParams(queryDictionary);

            string sServerName = queryDictionary["Server"];
            string sAttributeNames = queryDictionary["Attribute"];

            PIServer piServer = piServers[sServerName];
            if (piServer == null)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_SERVER, sServerName));
            }

            AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): Have we encountered this PI tag before?", DebugLog.LogLevel.scLogLevelDetailed);
            object rawResult = null;
            string attribute = sServerName + @"\" + sAttributeNames;
            if (piObjectMap.ContainsKey(attribute))
            {
                AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): Encountered PI tag before.", DebugLog.LogLevel.scLogLevelDetailed);
                rawResult = piObjectMap[attribute];
            }
            else
            {
                AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): Did not encounter PI tag before.", DebugLog.LogLevel.scLogLevelDetailed);
                // An empty match list throws for this row before anything is cached, so a later
                // row with the same mask searches again.
                IEnumerable<PIPoint> searchResults = PIPoint.FindPIPoints(piServer, sAttributeNames);
                if (searchResults.Count() == 0)
                {
                    throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_NO_MATCHING_TAGS, sAttributeNames));
                }
                rawResult = searchResults;
                // Caching the sequence lets later rows with the same server and mask reuse these
                // points without a new search.
                piObjectMap.Add(attribute, rawResult);
            }

            List<List<string>> dataList = new List<List<string>>();
            IEnumerable<PIPoint> piPoints = rawResult as IEnumerable<PIPoint>;
            // Guards the cast: a cached object under this key that is not a PIPoint sequence ends
            // the row with a no-matching-tags error.
            if (rawResult as IEnumerable<PIPoint> == null)
            {
                string msg = string.Format(StatAFLib.Properties.Resources.ERROR_NO_MATCHING_TAGS, attribute);
                AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): " + msg, DebugLog.LogLevel.scLogLevelDetailed);
                throw new PIHelperException(msg);
            }

            AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): Processing tag list.", DebugLog.LogLevel.scLogLevelDetailed);
            foreach (PIPoint piPoint in piPoints)
            {
                AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): Processing " + piPoint.Name, DebugLog.LogLevel.scLogLevelDetailed);
                IEnumerable<List<string>> piPointData = FetchTagData(piPoint, queryDictionary);

                // Each point's data is checked on its own, so one empty point only produces a
                // warning while the others still contribute rows.
                if (piPointData.Count() == 0)
                {
                    string afQueryParameters = queryDictionary != null ? string.Join(" ", queryDictionary.Where(x => afQueryRequiredColNames.Contains(x.Key)).Select(x => string.Format("{0}: {1}", x.Key, x.Value))) : string.Empty;
                    string sWarningSub = string.Format(StatAFLib.Properties.Resources.ERROR_PIPOINT_NORESULTS, piPoint.Name);
                    string sWarning = $"{sWarningSub}: {afQueryParameters}";
                    AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_AF_QUERY);
                    AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                    continue;
                }

                AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): adding data from tag.", DebugLog.LogLevel.scLogLevelDetailed);
                dataList.AddRange(piPointData);
            }

            if (dataList.Count == 0)
            {
                AddLogEntry("StatPIHelper::ProcessQueryForPIPoint(): " + StatAFLib.Properties.Resources.ERROR_AFQUERYROW_NORESULTS, DebugLog.LogLevel.scLogLevelDetailed);
                throw new PIHelperException(StatAFLib.Properties.Resources.ERROR_AFQUERYROW_NORESULTS);
            }

            return dataList;
        }

        /// <summary>
        /// Resolves the Asset cell to an AF element or event frame and fetches data for the
        /// requested attributes. Lookup order: a preloaded event frame under the row's EventFrame
        /// ID, then a cached object under the Asset value, then an event frame by path for an
        /// EventFrames[...] path, then a database element; anything else throws. The Attribute cell
        /// is '*' for all attributes or a '|'-separated list of names, and any unknown name fails
        /// the whole row.
        /// </summary>
        private IEnumerable<List<string>> ProcessAFQueryForAttribute(Dictionary<string, string> queryDictionary, Dictionary<string, object> piObjectMap)
        {
            AddLogEntry("Entering StatPIHelper::ProcessAFQueryForAttribute().", DebugLog.LogLevel.scLogLevelDetailed);

            AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): validate parameters specified in row", DebugLog.LogLevel.scLogLevelDetailed);
            ValidateAFQueryParams(queryDictionary);

            string sServerName = queryDictionary["Server"];
            string sDatabaseName = queryDictionary["Database"];

            PISystem piSystem = piSystems[sServerName];
            if (piSystem == null)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_SERVER, sServerName));
            }
            if (!piSystem.ConnectionInfo.IsConnected)
            {
                TryConnectWithSavedCredentials(piSystem);
            }

            // Checked before the object lookup, so a row with a bad Database fails even when its
            // EventFrame ID alone would have found the frame.
            AFDatabase piDatabase = piSystem.Databases[sDatabaseName];
            if (piDatabase == null)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_DATABASE, sDatabaseName));
            }

            string sAssetName = queryDictionary["Asset"];
            string sAttributeNames = queryDictionary["Attribute"];

            AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Have we encountered this PI element before?", DebugLog.LogLevel.scLogLevelDetailed);

            object rawResult = null;

            string attribute = sAssetName;

            string sQueryRowEventFrameId;
            // The ID is lower-cased to match the keys written during the batch load; a row whose
            // ID was not loaded falls through to the Asset-based lookups.
            if(queryDictionary.TryGetValue("EventFrame ID", out sQueryRowEventFrameId)
            && piObjectMap.ContainsKey(sQueryRowEventFrameId.ToLower()))
            {
                AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Encountered PI Element before.", DebugLog.LogLevel.scLogLevelDetailed);
                rawResult = piObjectMap[sQueryRowEventFrameId.ToLower()];
            }
            else if (attribute != string.Empty && piObjectMap.ContainsKey(attribute))
            {
                AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Encountered PI Element before.", DebugLog.LogLevel.scLogLevelDetailed);
                rawResult = piObjectMap[attribute];
            }
            else
            {
                AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Did not encounter PI Element before.", DebugLog.LogLevel.scLogLevelDetailed);
                AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Asset/Element Attribute or Event Frame Attribute?", DebugLog.LogLevel.scLogLevelDetailed);
                bool foundElement = false;

                // Matches text containing '\EventFrames[' followed by at least one character other
                // than ']' and a later ']', as in '\\srv\db\EventFrames[Batch1]\Phase2'; a plain
                // element path such as 'Area\Unit1' fails the test and goes straight to the
                // element lookup.
                bool bEFLikePath = efPathRegex.IsMatch(sAssetName);
                AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): EventFrame-like Path?" + bEFLikePath, DebugLog.LogLevel.scLogLevelDetailed);

                if (bEFLikePath && !foundElement)
                {
                    // FindEventFramesByPath takes a list of paths and returns results indexed by
                    // path, so the single result is read back with the same string; a hit is
                    // cached under the Asset value.
                    var eventFrame = AFEventFrame.FindEventFramesByPath(new[] { attribute }, piDatabase)[attribute];
                    if (eventFrame != null)
                    {
                        AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Event Frame Attribute -- from Path.", DebugLog.LogLevel.scLogLevelDetailed);
                        rawResult = eventFrame;
                        piObjectMap.Add(attribute, rawResult);
                        foundElement = true;
                    }
                }


                if (!foundElement)
                {
                    // Reached when the path test fails or no frame was found; the element is
                    // looked up in the database by the Asset value and a hit is cached under it.
                    AFElement AfElement = piDatabase.Elements[attribute];
                    if (AfElement != null)
                    {
                        AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Asset/Element Attribute.", DebugLog.LogLevel.scLogLevelDetailed);
                        rawResult = AfElement;
                        piObjectMap.Add(attribute, rawResult);
                        foundElement = true;
                    }
                }

                // Neither an event frame nor an element was found, so the row fails with an
                // unknown-element error that names the Asset value.
                if (!foundElement)
                {
                    throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_UNKNOWN_ELEMENT_TYPE, sAssetName));
                }
            }

            List<List<string>> dataList = new List<List<string>>();

            // Distinguish between an Element and an Event Frame
            Type rawResultType = rawResult.GetType();
            // The exact runtime type selects how attributes are read; only AFElement and
            // AFEventFrame objects are accepted.
            if (rawResultType == typeAFElement || rawResultType == typeAFEventFrame)
            {
                AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Processing attributes.", DebugLog.LogLevel.scLogLevelDetailed);
                bool isElement = (rawResultType == typeAFElement);

                List<AFAttribute> selectedAttributesList = new List<AFAttribute>();
                // Exactly '*' selects every attribute of the object; any other text is split on
                // '|', so 'Temperature|Pressure' gives two lookups.
                if (string.Compare("*", sAttributeNames) == 0)
                {
                    selectedAttributesList.AddRange(isElement ? (rawResult as AFElement).Attributes : (rawResult as AFEventFrame).Attributes);
                }
                else
                {
                    foreach (string sAttribute in sAttributeNames.Split('|'))
                    {
                        // A missing name aborts the whole row, so a list with one misspelt name
                        // returns no data for the valid names either.
                        AFAttribute attr = isElement ? (rawResult as AFElement).Attributes[sAttribute] : (rawResult as AFEventFrame).Attributes[sAttribute];
                        if (attr == null)
                        {
                            throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_ATTRIBUTE, sAttribute));
                        }
                        AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Found attribute: " + attr.Name, DebugLog.LogLevel.scLogLevelDetailed);
                        selectedAttributesList.Add(attr);
                    }
                }

                foreach (AFAttribute selectedAttribute in selectedAttributesList)
                {
                    AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): Processing attribute: " + selectedAttribute.Name, DebugLog.LogLevel.scLogLevelDetailed);
                    IEnumerable<List<string>> attributeData =  FetchAttributeData(selectedAttribute, queryDictionary);

                    if (attributeData.Count() == 0)
                    {
                        string afQueryParameters = queryDictionary != null ? string.Join(" ", queryDictionary.Where(x => afQueryRequiredColNames.Contains(x.Key)).Select(x => string.Format("{0}: {1}", x.Key, x.Value))) : string.Empty;
                        string sWarningSub = string.Format(StatAFLib.Properties.Resources.ERROR_ATTR_NORESULTS, selectedAttribute.Name);
                        string sWarning = $"{sWarningSub}: {afQueryParameters}";
                        AddAnalysisWarning(sWarning, StatAFLib.Properties.Resources.WARNING_AF_QUERY);
                        AddLogEntry(sWarning, DebugLog.LogLevel.scLogLevelWarning);
                        continue;
                    }

                    AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): adding data from attribute.", DebugLog.LogLevel.scLogLevelDetailed);
                    dataList.AddRange(attributeData);
                }
            }
            else
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_UNKNOWN_ELEMENT_TYPE, sAssetName));
            }

            // Thrown when every selected attribute returned nothing, including the case where none
            // of them supports the requested data method.
            if (dataList.Count == 0)
            {
                AddLogEntry("StatPIHelper::ProcessAFQueryForAttribute(): " + StatAFLib.Properties.Resources.ERROR_AFQUERYROW_NORESULTS, DebugLog.LogLevel.scLogLevelDetailed);
                throw new PIHelperException(StatAFLib.Properties.Resources.ERROR_AFQUERYROW_NORESULTS);
            }

            return dataList;
        }

        /// <summary>
        /// Reads one PI point's data with the method named in the row and turns the values into
        /// result rows through PopulateResultList. Method names match ignoring case and spaces.
        /// Unrecognised mode, boundary, summary type, basis and timestamp texts fall back to Auto,
        /// Inside, All, EventWeighted and Auto. Generic has no branch for PI points, so a Generic
        /// row yields an empty list, as do InterpolatedValues with an empty Span and any row whose
        /// times do not parse.
        /// </summary>
        private IEnumerable<List<string>> FetchTagData(PIPoint piPoint, Dictionary<string, string> queryDictionary)
        {
            AddLogEntry("Entering StatPIHelper::FetchTagData().", DebugLog.LogLevel.scLogLevelDetailed);

            AFValue tagValue = null;
            AFValues tagValues = null;
            IDictionary<AFSummaryTypes, AFValue> tagSummaryDictionary = null;
            IDictionary<AFSummaryTypes, AFValues> tagSummariesDictionary = null;
            bool bDateTimeParsed = false;

            string sStartTime = queryDictionary["Start Time"];
            string sEndTime = queryDictionary["End Time"];
            string sSpan = queryDictionary["Span"];
            string sUOM = queryDictionary["UOM"];
            string sMethod = queryDictionary["Method"];
            string sMode = queryDictionary["Mode"];
            string sType = queryDictionary["Type"];
            string sNB = queryDictionary["NB"];
            string sSummaryType = queryDictionary["Summary Type"];
            string sBasis = queryDictionary["Basis"];
            string sTime = queryDictionary["Time"];
            string sFilter = queryDictionary["Filter"];            

            AFTimeRange af_TimeRange = default(AFTimeRange);

            // Both time strings are parsed again here; the single-value methods use only the start
            // time, while the others use the full range.
            if (AFTime.TryParse(sStartTime, out AFTime af_StartTime) && AFTime.TryParse(sEndTime, out AFTime af_EndTime))
            {
                bDateTimeParsed = true;
                af_TimeRange = new AFTimeRange(af_StartTime, af_EndTime);

                if (ParameterMatches(sMethod, AF_DATA_METHOD_RECORDEDVALUE))
                {
                    AddLogEntry("StatPIHelper::FetchTagData(): RecordedValue.", DebugLog.LogLevel.scLogLevelDetailed);
                    // RecordedValue uses only the start time; the Mode cell with spaces removed
                    // picks the retrieval mode, so 'At Or Before' becomes AtOrBefore, and a blank
                    // or unknown mode means Auto.
                    AFRetrievalMode afRetrievalMode = retrievalModeMap.GetValueOrDefault<string, AFRetrievalMode>(RemoveSpacesFromString(sMode), AFRetrievalMode.Auto);
                    tagValue = piPoint.RecordedValue(af_StartTime, afRetrievalMode);
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_RECORDEDVALUES))
                {
                    AddLogEntry("StatPIHelper::FetchTagData(): RecordedValues", DebugLog.LogLevel.scLogLevelDetailed);
                    AFBoundaryType afBoundaryType = boundaryTypeMap.GetValueOrDefault<string, AFBoundaryType>(RemoveSpacesFromString(sType), AFBoundaryType.Inside);
                    // The Filter cell is passed as the filter expression and the Type cell picks
                    // the boundary type; filtered-out values are not included and 0 is passed as
                    // the maximum count.
                    tagValues = piPoint.RecordedValues(af_TimeRange, afBoundaryType, sFilter, false, 0);
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_INTERPOLATEDVALUE))
                {
                    AddLogEntry("StatPIHelper::FetchTagData(): InterpolatedValue", DebugLog.LogLevel.scLogLevelDetailed);
                    tagValue = piPoint.InterpolatedValue(af_StartTime);
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_INTERPOLATEDVALUES))
                {
                    AddLogEntry("StatPIHelper::FetchTagData(): InterpolatedValues", DebugLog.LogLevel.scLogLevelDetailed);
                    string sSpan_pt = sSpan;
                    // With an empty Span no interpolation is attempted and the point yields no
                    // rows; a malformed span makes AFTimeSpan.Parse throw, which fails the whole
                    // query row.
                    if (!string.IsNullOrEmpty(sSpan_pt))
                    {
                        AddLogEntry("StatPIHelper::FetchTagData(): Non-empty time-span", DebugLog.LogLevel.scLogLevelDetailed);
                        tagValues = piPoint.InterpolatedValues(af_TimeRange, AFTimeSpan.Parse(sSpan_pt), sFilter, false);
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_SUMMARYVALUE))
                {
                    AddLogEntry("StatPIHelper::FetchTagData(): SummaryValue", DebugLog.LogLevel.scLogLevelDetailed);
                    AFSummaryTypes afSummaryTypes = summaryTypesMap.GetValueOrDefault<string, AFSummaryTypes>(RemoveSpacesFromString(sSummaryType), AFSummaryTypes.All);
                    AFCalculationBasis afCalculationBasis = calculationBasisMap.GetValueOrDefault<string, AFCalculationBasis>(RemoveSpacesFromString(sBasis), AFCalculationBasis.EventWeighted);
                    AFTimestampCalculation aFTimestampCalculation = timeStampCalculationMap.GetValueOrDefault<string, AFTimestampCalculation>(RemoveSpacesFromString(sTime), AFTimestampCalculation.Auto);
                    tagSummaryDictionary = piPoint.Summary(af_TimeRange, afSummaryTypes, afCalculationBasis, aFTimestampCalculation);
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_SUMMARYVALUES))
                {
                    AddLogEntry("StatPIHelper::FetchTagData(): SummaryValues", DebugLog.LogLevel.scLogLevelDetailed);
                    string sSpan_st = sSpan;
                    // SummaryValues defaults the interval to five minutes when Span is empty,
                    // unlike InterpolatedValues, which then fetches nothing.
                    if (string.IsNullOrEmpty(sSpan_st))
                    {
                        sSpan_st = "5m";
                    }
                    AFSummaryTypes afSummaryTypes = summaryTypesMap.GetValueOrDefault<string, AFSummaryTypes>(RemoveSpacesFromString(sSummaryType), AFSummaryTypes.All);
                    AFCalculationBasis afCalculationBasis = calculationBasisMap.GetValueOrDefault<string, AFCalculationBasis>(RemoveSpacesFromString(sBasis), AFCalculationBasis.EventWeighted);
                    AFTimestampCalculation aFTimestampCalculation = timeStampCalculationMap.GetValueOrDefault<string, AFTimestampCalculation>(RemoveSpacesFromString(sTime), AFTimestampCalculation.Auto);
                    tagSummariesDictionary = piPoint.Summaries(af_TimeRange, AFTimeSpan.Parse(sSpan_st), afSummaryTypes, afCalculationBasis, aFTimestampCalculation);
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_PLOTVALUES))
                {
                    AddLogEntry("StatPIHelper::FetchTagData(): PlotValues", DebugLog.LogLevel.scLogLevelDetailed);
                    // A missing or non-numeric NB leaves nIntervals at 0 for the PlotValues call.
                    int.TryParse(sNB, out int nIntervals);
                    tagValues = piPoint.PlotValues(af_TimeRange, nIntervals);
                }
            }

            List<List<string>> dataList = new List<List<string>>();
            // Only an unparsable time range returns early; when the times parse,
            // PopulateResultList is still called and adds nothing if the method produced no
            // values.
            if (!bDateTimeParsed && tagValue == null && tagValues == null && tagSummaryDictionary == null && tagSummariesDictionary == null)
            {
                AddLogEntry("StatPIHelper::FetchTagData(): Returning empty list.", DebugLog.LogLevel.scLogLevelDetailed);
                return dataList;
            }

            PopulateResultList(queryDictionary, tagValue, tagValues, tagSummaryDictionary, tagSummariesDictionary, dataList);

            AddLogEntry("StatPIHelper::FetchTagData(): Returning tag data.", DebugLog.LogLevel.scLogLevelDetailed);
            return dataList;
        }

        /// <summary>
        /// Throws PIHelperException for the first problem found in a row: an unparsable Start Time
        /// or End Time, or a Method matching none of the eight known names ignoring case and
        /// spaces. It also throws for a PlotValues row without an integer NB, an NB outside
        /// NB_MIN_VALUE..NB_MAX_VALUE for Generic or PlotValues, and a Total summary without an
        /// event- or time-weighted basis. Span, Mode, Type, Filter and UOM are not checked here.
        /// </summary>
        private void ValidateAFQueryParams(Dictionary<string, string> queryDictionary)
        {
            AddLogEntry("Entering StatPIHelper::ValidateAFQueryParams().", DebugLog.LogLevel.scLogLevelDetailed);

            string sStartTime = queryDictionary["Start Time"];
            string sEndTime = queryDictionary["End Time"];
            string sDataMethod = queryDictionary["Method"];
            string sNB = queryDictionary["NB"];
            string sSummaryType = queryDictionary["Summary Type"];
            string sBasis = queryDictionary["Basis"];

            AddLogEntry("StatPIHelper::ValidateAFQueryParams(): validate start time.", DebugLog.LogLevel.scLogLevelDetailed);
            AFTime af_StartTime;
            if (!AFTime.TryParse(sStartTime, out af_StartTime))
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_START_TIME, sStartTime));
            }

            AddLogEntry("StatPIHelper::ValidateAFQueryParams(): validate end time.", DebugLog.LogLevel.scLogLevelDetailed);
            AFTime af_EndTime;
            if (!AFTime.TryParse(sEndTime, out af_EndTime))
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_END_TIME, sEndTime));
            }

            AddLogEntry("StatPIHelper::ValidateAFQueryParams(): validate method.", DebugLog.LogLevel.scLogLevelDetailed);
            bool bDataMethodIsKnown = new List<string>() { AF_DATA_METHOD_RECORDEDVALUE,
                    AF_DATA_METHOD_RECORDEDVALUES, AF_DATA_METHOD_INTERPOLATEDVALUE,
                    AF_DATA_METHOD_INTERPOLATEDVALUES, AF_DATA_METHOD_SUMMARYVALUE,
                    AF_DATA_METHOD_SUMMARYVALUES, AF_DATA_METHOD_PLOTVALUES, AF_DATA_METHOD_GENERIC }.Any(x => ParameterMatches(sDataMethod, x));

            if (!bDataMethodIsKnown)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_METHOD, sDataMethod));
            }

            AddLogEntry("StatPIHelper::ValidateAFQueryParams(): validate intervals.", DebugLog.LogLevel.scLogLevelDetailed);
            int intervalValue = 0;
            bool isPlotMethod = string.Compare(sDataMethod, AF_DATA_METHOD_PLOTVALUES, true) == 0;
            if (string.Compare(sDataMethod, AF_DATA_METHOD_GENERIC, true) == 0 | isPlotMethod)
            {
                bool bNBParsed = !string.IsNullOrWhiteSpace(sNB) && int.TryParse(sNB, out intervalValue);
                // Example: NB '1' or '200000' throws, NB '500' passes, and a blank NB passes for
                // Generic but throws for PlotValues.
                bool bNBInBounds = (bNBParsed) ? (intervalValue >= NB_MIN_VALUE && intervalValue <= NB_MAX_VALUE) : false;
                if (isPlotMethod && !bNBParsed)
                {
                    throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_INTERVALS, sNB, NB_MIN_VALUE, NB_MAX_VALUE));
                }

                if (bNBParsed && !bNBInBounds)
                {
                    throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_INTERVALS, sNB, NB_MIN_VALUE, NB_MAX_VALUE));
                }
            }

            AddLogEntry("StatPIHelper::ValidateAFQueryParams(): validate summary types.", DebugLog.LogLevel.scLogLevelDetailed);
            // These comparisons ignore case and use the spaced spellings: Summary Type 'total'
            // with Basis 'Time Weighted' passes, while 'Total' with a blank Basis throws.
            bool isTotal = (string.Compare(sSummaryType, AF_SUMMARYTYPE_TOTAL, true) == 0);
            bool isEventWeighted = (string.Compare(sBasis, AF_BASIS_EVENTWEIGHTED, true) == 0);
            bool isTimeWeighted = (string.Compare(sBasis, AF_BASIS_TIMEWEIGHTED, true) == 0);
            if (isTotal && !(isEventWeighted || isTimeWeighted))
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_SUMMARYTYPE, sSummaryType, sBasis));
            }
            AddLogEntry("StatPIHelper::ValidateAFQueryParams(): all good.", DebugLog.LogLevel.scLogLevelDetailed);
        }

        /// <summary>
        /// Strips ordinary space characters only, not tabs or other whitespace, before a map
        /// lookup, so 'At Or After' finds the AtOrAfter key.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private string RemoveSpacesFromString(string origString)
        {
            return origString.Replace(" ", "");
        }

        /// <summary>
        /// Compares a row value with a reference name, by default ignoring case and the spaces in
        /// the row value: 'recorded values' matches RecordedValues but not RecordedValue, so the
        /// singular and plural methods stay distinct.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool ParameterMatches(string testParam, string referenceParam, bool removeSpaces = true, bool ignoreCase = true)
        {
            return string.Compare(
                (removeSpaces) ? testParam.Replace(" ", "") : testParam,
                referenceParam,
                ignoreCase) == 0;
        }

        /// <summary>
        /// Attribute counterpart of FetchTagData, with the same method dispatch and fallback
        /// defaults. Each method runs only when the attribute's SupportedDataMethods includes it,
        /// values are converted to the chosen unit of measure, and the filter is passed only to
        /// attributes that support filtering. Generic is handled through GetValues. An unsupported
        /// method leaves every result null, so the attribute yields an empty list and the caller
        /// records a warning.
        /// </summary>
        private IEnumerable<List<string>> FetchAttributeData(AFAttribute selectedAttribute, Dictionary<string, string> queryDictionary)
        {
            AddLogEntry("Entering StatPIHelper::FetchAttributeData().", DebugLog.LogLevel.scLogLevelDetailed);

            AFValue attributeValue = null;
            AFValues attributeValues = null;
            IDictionary<AFSummaryTypes, AFValue> attributeSummaryDictionary = null;
            IDictionary<AFSummaryTypes, AFValues> attributeSummariesDictionary = null;
            bool bDateTimeParsed = false;

            string sStartTime = queryDictionary["Start Time"];
            string sEndTime = queryDictionary["End Time"];
            string sSpan = queryDictionary["Span"];
            string sUOM = queryDictionary["UOM"];
            string sMethod = queryDictionary["Method"];
            string sMode = queryDictionary["Mode"];
            string sType = queryDictionary["Type"];
            string sNB = queryDictionary["NB"];
            string sSummaryType = queryDictionary["Summary Type"];
            string sBasis = queryDictionary["Basis"];
            string sTime = queryDictionary["Time"];
            string sFilter = queryDictionary["Filter"];

            AFTimeRange af_TimeRange = default(AFTimeRange);

            if (AFTime.TryParse(sStartTime, out AFTime af_StartTime) && AFTime.TryParse(sEndTime, out AFTime af_EndTime))
            {
                bDateTimeParsed = true;
                af_TimeRange = new AFTimeRange(af_StartTime, af_EndTime);
                // Starts from the attribute's default UOM; an attribute without one keeps null and
                // the UOM cell is ignored.
                UOM desiredUOM = selectedAttribute.DefaultUOM;
                if (desiredUOM != null)
                {
                    AddLogEntry("StatPIHelper::FetchAttributeData(): DesiredUOM.", DebugLog.LogLevel.scLogLevelDetailed);
                    if (!string.IsNullOrWhiteSpace(sUOM))
                    {
                        // The UOM cell must match exactly, case included, the name of a UOM in the
                        // same class as the default; an unknown name silently keeps the default
                        // unit.
                        var UOMs = desiredUOM.Class.UOMs.ToDictionary(x => x.Name, x => x);
                        if (UOMs.ContainsKey(sUOM))
                        {
                            desiredUOM = UOMs[sUOM];
                        }
                    }
                }

                if (ParameterMatches(sMethod, AF_DATA_METHOD_RECORDEDVALUE))
                {
                    if (selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.RecordedValue))
                    {
                        AddLogEntry("StatPIHelper::FetchAttributeData(): RecordedValue.", DebugLog.LogLevel.scLogLevelDetailed);
                        AFRetrievalMode afRetrievalMode = retrievalModeMap.GetValueOrDefault<string, AFRetrievalMode>(RemoveSpacesFromString(sMode), AFRetrievalMode.Auto);
                        attributeValue = selectedAttribute.Data.RecordedValue(af_StartTime, afRetrievalMode, desiredUOM);
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_RECORDEDVALUES))
                {
                    if (selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.RecordedValues))
                    {
                        AddLogEntry("StatPIHelper::FetchAttributeData(): RecordedValues", DebugLog.LogLevel.scLogLevelDetailed);
                        AFBoundaryType afBoundaryType = boundaryTypeMap.GetValueOrDefault<string, AFBoundaryType>(RemoveSpacesFromString(sType), AFBoundaryType.Inside);
                        string sFilter_attr = string.Empty;
                        // Filtering applies only when a filter is given and the attribute supports
                        // it; otherwise an empty filter string is passed.
                        if ((!string.IsNullOrEmpty(sFilter)) && selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.Filtered))
                        {
                            sFilter_attr = sFilter;
                        }
                        attributeValues = selectedAttribute.Data.RecordedValues(af_TimeRange, afBoundaryType, desiredUOM, sFilter_attr, false, 0);
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_INTERPOLATEDVALUE))
                {
                    if (selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.InterpolatedValue))
                    {
                        AddLogEntry("StatPIHelper::FetchAttributeData(): InterpolatedValue", DebugLog.LogLevel.scLogLevelDetailed);
                        attributeValue = selectedAttribute.Data.InterpolatedValue(af_StartTime, desiredUOM);
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_INTERPOLATEDVALUES))
                {
                    if (selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.InterpolatedValues))
                    {
                        string sSpan_ai = sSpan;
                        if (!string.IsNullOrEmpty(sSpan_ai))
                        {
                            string sFilter_attr = string.Empty;
                            if ((!string.IsNullOrEmpty(sFilter)) && selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.Filtered))
                            {
                                sFilter_attr = sFilter;
                            }

                            AddLogEntry("StatPIHelper::FetchAttributeData(): InterpolatedValues", DebugLog.LogLevel.scLogLevelDetailed);
                            attributeValues = selectedAttribute.Data.InterpolatedValues(af_TimeRange, AFTimeSpan.Parse(sSpan_ai), desiredUOM, sFilter_attr, false);
                        }
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_SUMMARYVALUE))
                {
                    if (selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.Summary))
                    {
                        AddLogEntry("StatPIHelper::FetchAttributeData(): SummaryValue", DebugLog.LogLevel.scLogLevelDetailed);
                        AFSummaryTypes afSummaryTypes = summaryTypesMap.GetValueOrDefault<string, AFSummaryTypes>(RemoveSpacesFromString(sSummaryType), AFSummaryTypes.All);
                        AFCalculationBasis afCalculationBasis = calculationBasisMap.GetValueOrDefault<string, AFCalculationBasis>(RemoveSpacesFromString(sBasis), AFCalculationBasis.EventWeighted);
                        AFTimestampCalculation aFTimestampCalculation = timeStampCalculationMap.GetValueOrDefault<string, AFTimestampCalculation>(RemoveSpacesFromString(sTime), AFTimestampCalculation.Auto);

                        attributeSummaryDictionary = selectedAttribute.Data.Summary(af_TimeRange, afSummaryTypes, afCalculationBasis, aFTimestampCalculation);
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_SUMMARYVALUES))
                {
                    if (selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.Summaries))
                    {
                        string sSpan_ss = sSpan;
                        if (string.IsNullOrEmpty(sSpan_ss))
                        {
                            sSpan_ss = "5m";
                        }
                        AddLogEntry("StatPIHelper::FetchAttributeData(): SummaryValues", DebugLog.LogLevel.scLogLevelDetailed);
                        AFSummaryTypes afSummaryTypes = summaryTypesMap.GetValueOrDefault<string, AFSummaryTypes>(RemoveSpacesFromString(sSummaryType), AFSummaryTypes.All);
                        AFCalculationBasis afCalculationBasis = calculationBasisMap.GetValueOrDefault<string, AFCalculationBasis>(RemoveSpacesFromString(sBasis), AFCalculationBasis.EventWeighted);
                        AFTimestampCalculation aFTimestampCalculation = timeStampCalculationMap.GetValueOrDefault<string, AFTimestampCalculation>(RemoveSpacesFromString(sTime), AFTimestampCalculation.Auto);

                        attributeSummariesDictionary = selectedAttribute.Data.Summaries(af_TimeRange, AFTimeSpan.Parse(sSpan_ss), afSummaryTypes, afCalculationBasis, aFTimestampCalculation);
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_PLOTVALUES))
                {
                    if (selectedAttribute.SupportedDataMethods.HasFlag(AFDataMethods.PlotValues))
                    {
                        AddLogEntry("StatPIHelper::FetchAttributeData(): PlotValues", DebugLog.LogLevel.scLogLevelDetailed);
                        int.TryParse(sNB, out int nIntervals);

                        attributeValues = selectedAttribute.Data.PlotValues(af_TimeRange, nIntervals, desiredUOM);
                    }
                }
                else if (ParameterMatches(sMethod, AF_DATA_METHOD_GENERIC))
                {
                    AddLogEntry("StatPIHelper::FetchAttributeData(): Generic", DebugLog.LogLevel.scLogLevelDetailed);
                    int.TryParse(sNB, out int nIntervals);

                    // Generic, the method written by GetEventFrameData, asks the attribute itself
                    // for values over the range with NB as the interval count, which is 0 when NB
                    // is blank.
                    attributeValues = selectedAttribute.GetValues(af_TimeRange, nIntervals, desiredUOM);
                }
            }

            List<List<string>> dataList = new List<List<string>>();
            if (!bDateTimeParsed && attributeValue == null && attributeValues == null && attributeSummaryDictionary == null && attributeSummariesDictionary == null)
            {
                AddLogEntry("StatPIHelper::FetchAttributeData(): Returning empty list.", DebugLog.LogLevel.scLogLevelDetailed);
                return dataList;
            }

            PopulateResultList(queryDictionary, attributeValue, attributeValues, attributeSummaryDictionary, attributeSummariesDictionary, dataList);

            AddLogEntry("StatPIHelper::FetchAttributeData(): Returning attribute data.", DebugLog.LogLevel.scLogLevelDetailed);
            return dataList;
        }

        /// <summary>
        /// Appends result rows for whichever result is set, checked in the order values, single
        /// value, summaries, single summary; each fetch branch sets at most one of them. Summary
        /// rows carry the summary type name in the Summary Type column, so SummaryValues with type
        /// All produces one row per summary type and interval.
        /// </summary>
        private void PopulateResultList(Dictionary<string, string> queryDictionary, AFValue af_value, AFValues af_values, IDictionary<AFSummaryTypes, AFValue> af_summaryDictionary, IDictionary<AFSummaryTypes, AFValues> af_summariesDictionary, List<List<string>> dataList)
        {
            AddLogEntry("Entering StatPIHelper::PopulateResultList().", DebugLog.LogLevel.scLogLevelDetailed);
            if (af_values != null)
            {
                AddLogEntry("StatPIHelper::PopulateResultList(): Collecting data from AFValues", DebugLog.LogLevel.scLogLevelDetailed);
                foreach (AFValue aFValue in af_values)
                {
                    List<string> aFValueAsList = AFValueToList(aFValue, queryDictionary);
                    dataList.Add(aFValueAsList);
                }
            }
            else if (af_value != null)
            {
                AddLogEntry("StatPIHelper::PopulateResultList(): Collecting data from AFValue", DebugLog.LogLevel.scLogLevelDetailed);
                List<string> aFValueAsList = AFValueToList(af_value, queryDictionary);
                dataList.Add(aFValueAsList);
            }
            else if (af_summariesDictionary != null)
            {
                AddLogEntry("StatPIHelper::PopulateResultList(): Collecting data from SummariesDictionary", DebugLog.LogLevel.scLogLevelDetailed);
                foreach (KeyValuePair<AFSummaryTypes, AFValues> pair in af_summariesDictionary)
                {
                    foreach (AFValue value in pair.Value)
                    {
                        List<string> aFValueAsList = AFValueToList(value, queryDictionary, pair.Key.ToString());
                        dataList.Add(aFValueAsList);
                    }
                }
            }
            else if (af_summaryDictionary != null)
            {
                AddLogEntry("StatPIHelper::PopulateResultList(): Collecting data from SummaryDictionary", DebugLog.LogLevel.scLogLevelDetailed);
                foreach (KeyValuePair<AFSummaryTypes, AFValue> pair in af_summaryDictionary)
                {
                    List<string> aFValueAsList = AFValueToList(pair.Value, queryDictionary, pair.Key.ToString());
                    dataList.Add(aFValueAsList);
                }
            }
        }

        /// <summary>
        /// Flattens one AFValue into the 23 values of the AF_RESULT columns. It adds five identity
        /// cells (server, database, path, name, ID) from the attribute or PI point, then value,
        /// text value, timestamp, timezone, UOM, value type, the row's Method and the summary type.
        /// Then come the PI point path, status, IsGood, description, the attribute's parent name
        /// and ID, and four cells for the owning element or event frame and its parent.
        /// </summary>
        private List<string> AFValueToList(AFValue afValue, Dictionary<string, string> queryDictionary, string sSummaryType = "")
        {
            AddLogEntry("Entering StatPIHelper::AFValueToList().", DebugLog.LogLevel.scLogLevelDetailed);

            List<string> aFValueAsList = new List<string>();

            PIPoint piPoint = afValue.PIPoint;
            AFAttribute aFAttribute = afValue.Attribute;
            // Exact runtime type of the attribute's owner, compared below against AFElement and
            // AFEventFrame to fill the last four columns; a PI point value leaves it null.
            Type aFValueType = aFAttribute != null ? aFAttribute.Element.GetType() : null;

            // When a value carries both an attribute and a PI point, the attribute's identity is
            // used.
            if (aFAttribute != null)
            {
                AddLogEntry("StatPIHelper::AFValueToList(): AFValue represents an Attribute", DebugLog.LogLevel.scLogLevelDetailed);
                aFValueAsList.Add(aFAttribute.Element.PISystem.ToString());
                aFValueAsList.Add(aFAttribute.Element.Database.ToString());
                aFValueAsList.Add(aFAttribute.GetPath());
                aFValueAsList.Add(aFAttribute.Name);
                aFValueAsList.Add(aFAttribute.ID.ToString());
            }
            else if (piPoint != null)
            {
                AddLogEntry("StatPIHelper::AFValueToList(): AFValue represents a PITag", DebugLog.LogLevel.scLogLevelDetailed);
                aFValueAsList.Add(piPoint.Server.ToString());
                // PI point values have no database, so that cell stays empty.
                aFValueAsList.Add(string.Empty);
                aFValueAsList.Add(piPoint.GetPath());
                aFValueAsList.Add(piPoint.Name);
                aFValueAsList.Add(piPoint.ID.ToString());
            }
            else
            {
                AddLogEntry("StatPIHelper::AFValueToList(): Neither Attribute nor a PITag", DebugLog.LogLevel.scLogLevelDetailed);
                // A value tied to neither still fills five empty cells, which keeps the later
                // values in their columns.
                aFValueAsList.AddRange(new List<string>() { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
            }

            // The numeric Value cell is filled only for good values whose text parses as a double:
            // a good 42.5 gives '42.5', while a bad value or non-numeric text leaves the cell
            // empty.
            string sValue = (Double.TryParse(afValue.Value.ToString(), out double itemp) && afValue.IsGood) ? itemp.ToString() : string.Empty;
            // The Text Value cell holds the value's own string for good values and otherwise the
            // TOKEN_STATUS_VALUE text formatted with the status name.
            string sStatus = (afValue.IsGood && afValue.Status == AFValueStatus.Good) ? $"{afValue.ToString()}" : string.Format(StatAFLib.Properties.Resources.TOKEN_STATUS_VALUE, afValue.Status.ToString());

            aFValueAsList.Add(sValue);
            aFValueAsList.Add(sStatus);
            aFValueAsList.Add(afValue.Timestamp.ToString());
            // Every row gets the same constant timezone label.
            aFValueAsList.Add(TIMEZONE_VALUE_TOKEN);
            aFValueAsList.Add(afValue.UOM != null ? afValue.UOM.ToString() : string.Empty);
            aFValueAsList.Add(afValue.IsGood ? afValue.ValueType.ToString() : string.Empty);
            // Method is copied from the query row as written, spaces and case included.
            aFValueAsList.Add(queryDictionary[@"Method"]);
            aFValueAsList.Add(sSummaryType);
            string sPath = string.Empty;
            // Column 14 holds the raw PI point path for attributes and the point's own path for PI
            // point values.
            if (aFAttribute != null)
            {
                sPath = aFAttribute.RawPIPointPath(AFEncodeType.Name);
            }
            else if (piPoint != null)
            {
                sPath = piPoint.GetPath(AFEncodeType.Name);
            }
            aFValueAsList.Add(sPath);
            aFValueAsList.Add(afValue.Status.ToString());
            aFValueAsList.Add(afValue.IsGood.ToString());
            string sDescription = string.Empty;
            if (aFAttribute != null)
            {
                sDescription = aFAttribute.Description;
            }
            aFValueAsList.Add(sDescription);
            // The parent cells stay empty for PI point values and for attributes without a parent
            // attribute.
            bool isAttributeNull = aFAttribute == null || aFAttribute.Parent == null;
            aFValueAsList.Add((isAttributeNull) ? string.Empty : aFAttribute.Parent.Name);
            aFValueAsList.Add((isAttributeNull) ? string.Empty : aFAttribute.Parent.ID.ToString());

            // Element owner: name, ID and the element's parent name and ID, with empty parent
            // cells when Parent is null.
            if (aFValueType == typeAFElement)
            {
                AddLogEntry("StatPIHelper::AFValueToList(): Attribute Element is EventFrame", DebugLog.LogLevel.scLogLevelDetailed);
                AFElement afElement = aFAttribute.Element as AFElement;
                if (afElement != null)
                {
                    aFValueAsList.Add(afElement.Name);
                    aFValueAsList.Add(afElement.ID.ToString());
                    aFValueAsList.Add((afElement.Parent != null) ? afElement.Parent.Name : string.Empty);
                    aFValueAsList.Add((afElement.Parent != null) ? afElement.Parent.ID.ToString() : string.Empty);
                }
                else
                {
                    aFValueAsList.AddRange(new List<string>() { string.Empty, string.Empty, string.Empty, string.Empty });
                }
            }
            else if (aFValueType == typeAFEventFrame)
            {
                AddLogEntry("StatPIHelper::AFValueToList(): Attribute Element is an Asset Element", DebugLog.LogLevel.scLogLevelDetailed);
                // Event frame owner: the same four cells taken from the frame and its parent
                // frame.
                AFEventFrame afEventFrame = aFAttribute.Element as AFEventFrame;
                if (afEventFrame != null)
                {
                    aFValueAsList.Add(afEventFrame.Name);
                    aFValueAsList.Add(afEventFrame.ID.ToString());
                    aFValueAsList.Add(afEventFrame.Parent != null ? afEventFrame.Parent.Name : string.Empty);
                    aFValueAsList.Add(afEventFrame.Parent != null ? afEventFrame.Parent.ID.ToString() : string.Empty);
                }
                else
                {
                    aFValueAsList.AddRange(new List<string>() { string.Empty, string.Empty, string.Empty, string.Empty });
                }
            }
            else
            {
                // Every branch adds exactly four values, so each row reaches 23 entries.
                AddLogEntry("StatPIHelper::AFValueToList(): Element is not from Asset Element or EventFrame", DebugLog.LogLevel.scLogLevelDetailed);
                aFValueAsList.AddRange(new List<string>() { string.Empty, string.Empty, string.Empty, string.Empty });
            }

            return aFValueAsList;
        }

        /// <summary>
        /// Reads the DisplayUOM property through reflection and returns its text; it returns an
        /// empty string when the static lookup found no such property or the value is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private string GetDisplayUOMValueAsString(AFAttribute attribute)
        {
            if (!DisplayUOMPropertyAvailable)
            {
                return String.Empty;
            }
            return (DisplayUOMPropertyInfo.GetValue(attribute) ?? String.Empty).ToString();
        }

        /// <summary>
        /// Grows afResultsDataSS to hold the new rows after any existing ones and copies them in
        /// from the first free case. Example: an empty sheet and 250 rows give 250 cases filled
        /// 1-250; a sheet with 10 cases and 5 new rows gives 15 cases with the new rows at 11-15.
        /// ref is needed because the copy replaces the spreadsheet object.
        /// </summary>
        private void AddAFResultsDataToSpreadsheet(IEnumerable<List<string>> afResultData, ref _Spreadsheet afResultsDataSS)
        {
            AddLogEntry("Entering StatPIHelper::AddAFResultsDataToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            int additionalCaseSize = afResultData.Count();


            int currentCaseSize = ((afResultsDataSS.get_IsEmpty(true)) ? 0 : afResultsDataSS.NumberOfCases);
            int newSizeAfSS = additionalCaseSize + currentCaseSize;

            // SetSize keeps the variable count and changes only the number of cases.
            afResultsDataSS.SetSize(newSizeAfSS, afResultsDataSS.NumberOfVariables);

            CopyDataListToSpreadsheet(afResultData, ref afResultsDataSS, currentCaseSize);
        }

        /// <summary>
        /// Builds the 18-column asset query sheet with one case per list, copies the rows in and
        /// titles the sheet.
        /// </summary>
        private _Spreadsheet AFQueryListToSpreadsheet(IEnumerable<List<string>> afQueryData)
        {
            AddLogEntry("Entering StatPIHelper::AFQueryListToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);

            int rows = afQueryData.Count();
            _Spreadsheet assetQuerySS = EmptyAssetQuerySpreadsheet(rows, true);

            CopyDataListToSpreadsheet(afQueryData, ref assetQuerySS);
            assetQuerySS.Header.Value = StatAFLib.Properties.Resources.STR_PI_AFQUERY;
            assetQuerySS.Name = StatAFLib.Properties.Resources.STR_PI_AFQUERY;
            assetQuerySS.AutoFitCase();
            assetQuerySS.AutoFitVariables();
            assetQuerySS.EntireRange.AutoFit();
            return assetQuerySS;
        }

        /// <summary>
        /// Builds the 15-column metadata sheet with one case per frame row, copies the rows in and
        /// titles the sheet.
        /// </summary>
        private _Spreadsheet EFMetaDataListToSpreadsheet(IEnumerable<List<string>> efMetaDataResults)
        {
            AddLogEntry("Entering StatPIHelper::EFMetaDataListToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);

            int rows = efMetaDataResults.Count();
            _Spreadsheet efMetaDataResultsSS = EmptyEventFrameMetaDataSpreadsheet(rows);

            CopyDataListToSpreadsheet(efMetaDataResults, ref efMetaDataResultsSS);
            efMetaDataResultsSS.Header.Value = StatAFLib.Properties.Resources.STR_PI_EFMETADATA;
            efMetaDataResultsSS.Name = StatAFLib.Properties.Resources.STR_PI_EFMETADATA;
            efMetaDataResultsSS.AutoFitCase();
            efMetaDataResultsSS.AutoFitVariables();
            efMetaDataResultsSS.EntireRange.AutoFit();
            return efMetaDataResultsSS;
        }

        /// <summary>
        /// Builds the two-column warning sheet from [severity token, message] pairs and titles it.
        /// </summary>
        private _Spreadsheet ErrorWarningListToSpreadsheet(IEnumerable<List<string>> ewCollection)
        {
            AddLogEntry("Entering StatPIHelper::ErrorWarningListToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);

            int rows = ewCollection.Count();
            _Spreadsheet warningErrorsResultSS = EmptyErrorWarningSpreadsheet(rows);

            CopyDataListToSpreadsheet(ewCollection, ref warningErrorsResultSS);
            warningErrorsResultSS.Header.Value = StatAFLib.Properties.Resources.STR_PI_EWINFO;
            warningErrorsResultSS.Name = StatAFLib.Properties.Resources.STR_PI_EWINFO;
            warningErrorsResultSS.AutoFitCase();
            warningErrorsResultSS.AutoFitVariables();
            warningErrorsResultSS.EntireRange.AutoFit();
            return warningErrorsResultSS;
        }

        /// <summary>
        /// Writes each inner list as one case, starting at case beginOffset + 1 and column 1,
        /// through the host's scriptable spreadsheet object. Before each write, a text variable
        /// narrower than a value is widened to that value's length. A list longer than the number
        /// of variables throws when its extra entries are checked. The converted object replaces
        /// the caller's reference at the end, which is why spreadsheet is passed by ref.
        /// </summary>
        private void CopyDataListToSpreadsheet(IEnumerable<List<string>> listOfLists, ref _Spreadsheet spreadsheet, int beginOffset = 0)
        {
            AddLogEntry("Entering StatPIHelper::CopyDataListToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            int totalrows = spreadsheet.NumberOfCases;
            int totalvariables = spreadsheet.NumberOfVariables;

            // add string to spreadsheet
            int rowItem = beginOffset;
            // Current text lengths per variable, 0-based to match list positions; updated on each
            // widening, so a column is widened again only when a still longer value appears.
            List<int> variableTypeLength = new List<int>();
            for (int i = 1; i <= spreadsheet.Variables.Count; i++)
            {
                variableTypeLength.Add(spreadsheet.get_VariableTypeLength(i));
            }
            dynamic staSS = statistica.StaSpreadsheetFromSpreadsheet(spreadsheet);
            foreach (List<string> results in listOfLists)
            {
                rowItem++;
                for (int i = 0; i < results.Count; i++)
                {
                    if (!string.IsNullOrEmpty(results[i]) && results[i].Length > variableTypeLength[i])
                    {
                        staSS.VariableSetTextType(i + 1, results[i].Length);
                        variableTypeLength[i] = results[i].Length;
                    }
                }
                // SetData writes the whole list across the case from column 1 in one call.
                staSS.SetData(rowItem, 1, results.ToArray());
            }
            spreadsheet = statistica.SpreadsheetFromStaSpreadsheet(staSS);
        } 



        /// <summary>
        /// Returns the 1-based indices of columns whose names are neither required nor one of the
        /// two event frame flag columns. requiredColNames is a case-insensitive set, so a header
        /// 'server' counts as required, while the two flag names are compared exactly. Two columns
        /// with the same name make ToDictionary throw.
        /// </summary>
        private IEnumerable<int> GetExtraVariablesinQuerySpreadsheet(_Spreadsheet querySS, IEnumerable<string> requiredColNames)
        {
            AddLogEntry("Entering StatPIHelper::GetExtraVariablesinQuerySpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            IDictionary<string, int> querySSColInfo = Enumerable.Range(1, querySS.NumberOfVariables).ToDictionary(i => querySS[i], i => i);
            return querySSColInfo.Keys.Where(colName => !requiredColNames.Contains(colName)
                && colName != EF_QUERY_COMBINE_EF_COLNAME 
                && colName != EF_QUERY_INCLUDE_CHILD_EF_COLNAME
            ).Select(x => querySSColInfo[x]);
        }

        /// <summary>
        /// Reads one case into a dictionary of cell texts keyed by column name, case-insensitive;
        /// duplicate column names, in any case, make Add throw ArgumentException.
        /// </summary>
        public Dictionary<string, string> GetSpreadsheetRowAsDictionary(_Spreadsheet spreadsheet, int row)
        {
            AddLogEntry("Entering StatPIHelper::GetSpreadsheetRowAsDictionary().", DebugLog.LogLevel.scLogLevelDetailed);
            Dictionary<string, string> queryDictionary = new Dictionary<string, string>(spreadsheet.NumberOfVariables, StringComparer.OrdinalIgnoreCase);
            for (int column = 1; column <= spreadsheet.NumberOfVariables; column++)
            {
                queryDictionary.Add(spreadsheet[column], spreadsheet.get_Text(row, column));
            }
            return queryDictionary;
        }

        /// <summary>
        /// Decodes compressed Base64 text, the format SpreadsheetToString writes, into a new sheet
        /// created with the 18-column asset query layout; a decoding failure is rethrown as
        /// PIHelperException with the original as its inner exception.
        /// </summary>
        public _Spreadsheet AssetFrameQueryStringToSpreadsheet(string strSettings)
        {
            AddLogEntry("Entering StatPIHelper::AssetFrameQueryStringToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet afQueryResultSS = EmptyAssetQuerySpreadsheet(1, true);

            try
            {
                afQueryResultSS.ImportData(FileFormat.scSTACompressedBase64, strSettings);
            }
            catch (Exception ex)
            {
                AddLogEntry($"StatPIHelper::AssetFrameQueryStringToSpreadsheet(): {StatAFLib.Properties.Resources.ERROR_INVALID_AF_QUERY_SETTINGS} : {ex.Message}", DebugLog.LogLevel.scLogLevelDetailed);
                throw new PIHelperException(StatAFLib.Properties.Resources.ERROR_INVALID_AF_QUERY_SETTINGS, ex);
            }

            return afQueryResultSS;
        }

        /// <summary>
        /// Event frame counterpart of the import above, starting from the 9-column event frame
        /// query layout; the failure is wrapped the same way but not logged.
        /// </summary>
        public _Spreadsheet EventFrameQueryStringToSpreadsheet(string strSettings)
        {
            AddLogEntry("Entering StatPIHelper::EventFrameQueryStringToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet efQueryResultSS = EmptyEventFrameQuerySpreadsheet(1);
            try
            {
                efQueryResultSS.ImportData(FileFormat.scSTACompressedBase64, strSettings);
            }
            catch (Exception ex)
            {
                throw new PIHelperException(StatAFLib.Properties.Resources.ERROR_INVALID_EF_QUERY_SETTINGS, ex);
            }

            return efQueryResultSS;
        }

        /// <summary>
        /// Encodes a sheet as the compressed Base64 text that the two import methods read back.
        /// </summary>
        public string SpreadsheetToString(_Spreadsheet spreadsheet)
        {
            AddLogEntry("Entering StatPIHelper::SpreadsheetToString().", DebugLog.LogLevel.scLogLevelDetailed);
            return (string)spreadsheet.get_ContentData(FileFormat.scSTACompressedBase64);
        }

        /// <summary>
        /// Builds a one-case event frame query sheet, putting each known key in its fixed column
        /// 1-9; absent keys leave their cells blank, and key matching follows the dictionary's own
        /// comparer.
        /// </summary>
        public _Spreadsheet EFQueryDictionaryToSpreadsheet(Dictionary<string, string> queryDictionary)
        {
            AddLogEntry("Entering StatPIHelper::EFQueryDictionaryToSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet efQuerySS = EmptyEventFrameQuerySpreadsheet(1);

            if (queryDictionary.ContainsKey("Server"))
                efQuerySS.set_Value(1, 1, queryDictionary["Server"]);
            if (queryDictionary.ContainsKey("Database"))
                efQuerySS.set_Value(1, 2, queryDictionary["Database"]);
            if (queryDictionary.ContainsKey(EF_QUERY_TYPE_COLNAME))
                efQuerySS.set_Value(1, 3, queryDictionary[EF_QUERY_TYPE_COLNAME]);
            if (queryDictionary.ContainsKey(EF_QUERY_START_COLNAME))
                efQuerySS.set_Value(1, 4, queryDictionary[EF_QUERY_START_COLNAME]);
            if (queryDictionary.ContainsKey(EF_QUERY_END_COLNAME))
                efQuerySS.set_Value(1, 5, queryDictionary[EF_QUERY_END_COLNAME]);
            if (queryDictionary.ContainsKey(EF_QUERY_MAX_COLNAME))
                efQuerySS.set_Value(1, 6, queryDictionary[EF_QUERY_MAX_COLNAME]);
            if (queryDictionary.ContainsKey(EF_QUERY_SEARCHQUERY_COLNAME))
                efQuerySS.set_Value(1, 7, queryDictionary[EF_QUERY_SEARCHQUERY_COLNAME]);
            if (queryDictionary.ContainsKey(EF_QUERY_COMBINE_EF_COLNAME))
                efQuerySS.set_Value(1, 8, queryDictionary[EF_QUERY_COMBINE_EF_COLNAME]);
            if (queryDictionary.ContainsKey(EF_QUERY_INCLUDE_CHILD_EF_COLNAME))
                efQuerySS.set_Value(1, 9, queryDictionary[EF_QUERY_INCLUDE_CHILD_EF_COLNAME]);
            return efQuerySS;
        }

        #region AFMetaData
        /// <summary>
        /// Two-column Severity/Description sheet for the [token, message] pairs collected by the
        /// query methods.
        /// </summary>
        private _Spreadsheet EmptyErrorWarningSpreadsheet(int nRows)
        {
            AddLogEntry("Entering StatPIHelper::EmptyErrorWarningSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet ewSpreadsheet = GetNewSpreadsheet();
            ewSpreadsheet.SetSize(nRows, AF_EW_NCOLS);

            ewSpreadsheet[AF_EW_ISSUE_SEVERITY_COL] = AF_EW_ISSUE_SEVERITY_COLNAME;
            ewSpreadsheet.set_VariableType(AF_EW_ISSUE_SEVERITY_COL, VariableType.scDouble);

            ewSpreadsheet[AF_EW_ISSUE_DESCRIPTION_COL] = AF_EW_ISSUE_DESCRIPTION_COLNAME;
            ewSpreadsheet.set_VariableType(AF_EW_ISSUE_DESCRIPTION_COL, VariableType.scDouble);

            return ewSpreadsheet;
        }
        /// <summary>
        /// The 23 AF_RESULT variables, all text except the numeric Value column, with one
        /// placeholder case that AddAFResultsDataToSpreadsheet later resizes.
        /// </summary>
        private _Spreadsheet EmptyAFResultDataSpreadsheet()
        {
            AddLogEntry("Entering StatPIHelper::EmptyAFResultDataSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet metaDataSpreadsheet = GetNewSpreadsheet();
            metaDataSpreadsheet.SetSize(1, AF_RESULT_NCOLS);

            metaDataSpreadsheet[AF_RESULT_SERVER_COL] = AF_RESULT_SERVER_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_SERVER_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_DATABASE_COL] = AF_RESULT_DATABASE_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_DATABASE_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_PATH_COL] = AF_RESULT_PATH_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_PATH_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ATTRIBUTENAME_COL] = AF_RESULT_ATTRIBUTENAME_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ATTRIBUTENAME_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ATTRIBUTEID_COL] = AF_RESULT_ATTRIBUTEID_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ATTRIBUTEID_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_NUMERICVALUE_COL] = AF_RESULT_NUMERICVALUE_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_NUMERICVALUE_COL, VariableType.scDouble);

            metaDataSpreadsheet[AF_RESULT_TEXTVALUE_COL] = AF_RESULT_TEXTVALUE_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_TEXTVALUE_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_TIMESTAMP_COL] = AF_RESULT_TIMESTAMP_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_TIMESTAMP_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_TIMEZONE_COL] = AF_RESULT_TIMEZONE_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_TIMEZONE_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_UOM_COL] = AF_RESULT_UOM_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_UOM_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_TYPE_COL] = AF_RESULT_TYPE_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_TYPE_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_METHOD_COL] = AF_RESULT_METHOD_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_METHOD_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_SUMMARYTYPE_COL] = AF_RESULT_SUMMARYTYPE_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_SUMMARYTYPE_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_PITAG_COL] = AF_RESULT_PITAG_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_PITAG_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_STATUS_COL] = AF_RESULT_STATUS_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_STATUS_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ISGOOD_COL] = AF_RESULT_ISGOOD_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ISGOOD_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ATTRIBUTE_DESCRIPTION_COL] = AF_RESULT_ATTRIBUTE_DESCRIPTION_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ATTRIBUTE_DESCRIPTION_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ATTRIBUTE_PARENT_NAME_COL] = AF_RESULT_ATTRIBUTE_PARENT_NAME_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ATTRIBUTE_PARENT_NAME_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ATTRIBUTE_PARENT_ID_COL] = AF_RESULT_ATTRIBUTE_PARENT_ID_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ATTRIBUTE_PARENT_ID_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ELEMENT_NAME_COL] = AF_RESULT_ELEMENT_NAME_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ELEMENT_NAME_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ELEMENT_ID_COL] = AF_RESULT_ELEMENT_ID_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ELEMENT_ID_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ELEMENT_PARENT_NAME_COL] = AF_RESULT_ELEMENT_PARENT_NAME_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ELEMENT_PARENT_NAME_COL, VariableType.scText);

            metaDataSpreadsheet[AF_RESULT_ELEMENT_PARENT_ID_COL] = AF_RESULT_ELEMENT_PARENT_ID_COLNAME;
            metaDataSpreadsheet.set_VariableType(AF_RESULT_ELEMENT_PARENT_ID_COL, VariableType.scText);

            return metaDataSpreadsheet;
        }

        private _Spreadsheet EmptyEventFrameMetaDataSpreadsheet(int nRows)
        {
            AddLogEntry("Entering StatPIHelper::EmptyEventFrameMetaDataSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet efMetaDataSpreadsheet = GetNewSpreadsheet();
            efMetaDataSpreadsheet.SetSize(nRows, EF_METADATA_NCOLS);

            efMetaDataSpreadsheet[EF_METADATA_SERVER_COL] = EF_METADATA_SERVER_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_SERVER_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_DATABASE_COL] = EF_METADATA_DATABASE_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_DATABASE_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_EFNAME_COL] = EF_METADATA_EFNAME_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_EFNAME_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_EFID_COL] = EF_METADATA_EFID_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_EFID_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_DESCRIPTION_COL] = EF_METADATA_DESCRIPTION_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_DESCRIPTION_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_PARENTNAME_COL] = EF_METADATA_PARENTNAME_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_PARENTNAME_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_PARENTID_COL] = EF_METADATA_PARENTID_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_PARENTID_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_TEMPLATE_COL] = EF_METADATA_TEMPLATE_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_TEMPLATE_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_STARTTIME_COL] = EF_METADATA_STARTTIME_COLNAME;
            // Start Time and End Time get a date display format instead of an explicit variable
            // type.
            efMetaDataSpreadsheet.set_VariableFormatString(EF_METADATA_STARTTIME_COL, WINDOW_DATE_FORMAT);

            efMetaDataSpreadsheet[EF_METADATA_ENDTIME_COL] = EF_METADATA_ENDTIME_COLNAME;
            efMetaDataSpreadsheet.set_VariableFormatString(EF_METADATA_ENDTIME_COL, WINDOW_DATE_FORMAT);

            efMetaDataSpreadsheet[EF_METADATA_DEFAULTATTRIBUTE_COL] = EF_METADATA_DEFAULTATTRIBUTE_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_DEFAULTATTRIBUTE_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_PRIMARYELEMENT_COL] = EF_METADATA_PRIMARYELEMENT_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_PRIMARYELEMENT_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_REFERENCEDELEMENT_COL] = EF_METADATA_REFERENCEDELEMENT_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_REFERENCEDELEMENT_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_SEVERITY_COL] = EF_METADATA_SEVERITY_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_SEVERITY_COL, VariableType.scText);

            efMetaDataSpreadsheet[EF_METADATA_CATEGORY_COL] = EF_METADATA_CATEGORY_COLNAME;
            efMetaDataSpreadsheet.set_VariableType(EF_METADATA_CATEGORY_COL, VariableType.scText);

            return efMetaDataSpreadsheet;
        }
        #endregion

        #region QuerySpreadsheet

        /// <summary>
        /// Creates the 9-column event frame query layout used by the import method and
        /// EFQueryDictionaryToSpreadsheet; Max is the only numeric column.
        /// </summary>
        public _Spreadsheet EmptyEventFrameQuerySpreadsheet(int nRows)
        {
            AddLogEntry("Entering StatPIHelper::EmptyEventFrameQuerySpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet efQuerySpreadSheet = GetNewSpreadsheet();
            efQuerySpreadSheet.SetSize(nRows, EF_QUERY_COLUMN_COUNT);

            efQuerySpreadSheet[1] = EF_QUERY_SERVER_COLNAME;
            efQuerySpreadSheet.set_VariableType(1, VariableType.scText);

            efQuerySpreadSheet[2] = EF_QUERY_DATABASE_COLNAME;
            efQuerySpreadSheet.set_VariableType(2, VariableType.scText);

            efQuerySpreadSheet[3] = EF_QUERY_TYPE_COLNAME;
            efQuerySpreadSheet.set_VariableType(3, VariableType.scText);

            efQuerySpreadSheet[4] = EF_QUERY_START_COLNAME;
            efQuerySpreadSheet.set_VariableType(4, VariableType.scText);

            efQuerySpreadSheet[5] = EF_QUERY_END_COLNAME;
            efQuerySpreadSheet.set_VariableType(5, VariableType.scText);

            efQuerySpreadSheet[6] = EF_QUERY_MAX_COLNAME;
            efQuerySpreadSheet.set_VariableType(6, VariableType.scDouble);

            efQuerySpreadSheet[7] = EF_QUERY_SEARCHQUERY_COLNAME;
            efQuerySpreadSheet.set_VariableType(7, VariableType.scText);

            efQuerySpreadSheet[8] = EF_QUERY_COMBINE_EF_COLNAME;
            efQuerySpreadSheet.set_VariableType(8, VariableType.scText);

            efQuerySpreadSheet[9] = EF_QUERY_INCLUDE_CHILD_EF_COLNAME;
            efQuerySpreadSheet.set_VariableType(9, VariableType.scText);
            return efQuerySpreadSheet;
        }

        /// <summary>
        /// Column positions of the event frame metadata sheet, matching the order of the 15-value
        /// rows built in GetEventFrameData and IncludeEventFrameChildren.
        /// </summary>
        private const int EF_METADATA_NCOLS = 15;
        private const int EF_METADATA_MAXROWS = 1000;
        private const int EF_METADATA_SERVER_COL = 1;
        private const int EF_METADATA_DATABASE_COL = 2;
        private const int EF_METADATA_EFNAME_COL = 3;
        private const int EF_METADATA_EFID_COL = 4;
        private const int EF_METADATA_DESCRIPTION_COL = 5;
        private const int EF_METADATA_PARENTNAME_COL = 6;
        private const int EF_METADATA_PARENTID_COL = 7;
        private const int EF_METADATA_TEMPLATE_COL = 8;
        private const int EF_METADATA_STARTTIME_COL = 9;
        private const int EF_METADATA_ENDTIME_COL = 10;
        private const int EF_METADATA_DEFAULTATTRIBUTE_COL = 11;
        private const int EF_METADATA_PRIMARYELEMENT_COL = 12;
        private const int EF_METADATA_REFERENCEDELEMENT_COL = 13;
        private const int EF_METADATA_SEVERITY_COL = 14;
        private const int EF_METADATA_CATEGORY_COL = 15;

        /// <summary>
        /// Header names for those metadata columns, in the same order.
        /// </summary>
        private const string EF_METADATA_SERVER_COLNAME = "Server";
        private const string EF_METADATA_DATABASE_COLNAME = "Database";
        private const string EF_METADATA_EFNAME_COLNAME = "Name";
        private const string EF_METADATA_EFID_COLNAME = "ID";
        private const string EF_METADATA_DESCRIPTION_COLNAME = "Description";
        private const string EF_METADATA_PARENTNAME_COLNAME = "Parent";
        private const string EF_METADATA_PARENTID_COLNAME = "Parent ID";
        private const string EF_METADATA_TEMPLATE_COLNAME = "Template";
        private const string EF_METADATA_STARTTIME_COLNAME = "Start Time";
        private const string EF_METADATA_ENDTIME_COLNAME = "End Time";
        private const string EF_METADATA_DEFAULTATTRIBUTE_COLNAME = "Default Attribute";
        private const string EF_METADATA_PRIMARYELEMENT_COLNAME = "Primary Element";
        private const string EF_METADATA_REFERENCEDELEMENT_COLNAME = "Referenced Elements";
        private const string EF_METADATA_SEVERITY_COLNAME = "Severity";
        private const string EF_METADATA_CATEGORY_COLNAME = "Category";

        private const string WINDOW_DATE_FORMAT = "[WINDOW DATE FORMAT]";

        /// <summary>
        /// Event frame query column names; GetEventFrameData reads rows by name, not position, so a
        /// user sheet may hold these columns in any order.
        /// </summary>
        public const string EF_QUERY_SERVER_COLNAME = "Server";
        public const string EF_QUERY_DATABASE_COLNAME = "Database";
        public const string EF_QUERY_TYPE_COLNAME = "Search";
        public const string EF_QUERY_START_COLNAME = "Start";
        public const string EF_QUERY_END_COLNAME = "End";
        public const string EF_QUERY_MAX_COLNAME = "Max";
        public const string EF_QUERY_SEARCHQUERY_COLNAME = "Query";
        public const string EF_QUERY_COMBINE_EF_COLNAME = "Combine Event Frames";
        public const string EF_QUERY_INCLUDE_CHILD_EF_COLNAME = "Include Child Event Frames";
        
        /// <summary>
        /// Positions of the same columns in sheets built by EmptyEventFrameQuerySpreadsheet.
        /// </summary>
        private const int EF_QUERY_SERVER_COL = 1;
        private const int EF_QUERY_DATABASE_COL = 2;
        private const int EF_QUERY_TYPE_COL = 3;
        private const int EF_QUERY_START_COL = 4;
        private const int EF_QUERY_END_COL = 5;
        private const int EF_QUERY_MAX_COL = 6;
        private const int EF_QUERY_SEARCHQUERY_COL = 7;
        private const int EF_QUERY_COMBINE_COL = 8;
        private const int EF_QUERY_INCLUDE_COL = 9;

        /// <summary>
        /// EF_QUERY_MIN_COLUMN_COUNT equals the seven required names; the two flag columns are
        /// optional.
        /// </summary>
        private const int EF_QUERY_COLUMN_COUNT = 9;
        private const int EF_QUERY_ROW_COUNT = 1;
        public const int EF_QUERY_MIN_COLUMN_COUNT = 7;
        public const int EF_QUERY_MIN_ROW_COUNT = 1;

        /// <summary>
        /// AF_QUERY_COLUMN_COUNT is the 16-column layout without the two event frame columns, and
        /// AF_QUERY_MIN_COLUMN_COUNT equals the 16 required names.
        /// </summary>
        private const int AF_QUERY_COLUMN_COUNT = 16;
        private const int AF_QUERY_ROW_COUNT = 1;
        public const int AF_QUERY_MIN_COLUMN_COUNT = 16;
        public const int AF_QUERY_MIN_ROW_COUNT = 1;

        /// <summary>
        /// Positions in the 18-column asset query layout; the row lists built in GetEventFrameData
        /// follow the same order, with the event frame name and ID last.
        /// </summary>
        internal const int AF_QUERY_NCOLS = 18;
        internal const int AF_QUERY_SERVER_COL = 1;
        internal const int AF_QUERY_DATABASE_COL = 2;
        internal const int AF_QUERY_ASSET_COL = 3;
        internal const int AF_QUERY_ATTRIBUTE_COL = 4;
        internal const int AF_QUERY_STARTTIME_COL = 5;
        internal const int AF_QUERY_ENDTIME_COL = 6;
        internal const int AF_QUERY_METHOD_COL = 7;
        internal const int AF_QUERY_SUMMARYTYPE_COL = 8;
        internal const int AF_QUERY_SPAN_COL = 9;
        internal const int AF_QUERY_UOM_COL = 10;
        internal const int AF_QUERY_MODE_COL = 11;
        internal const int AF_QUERY_TYPE_COL = 12;
        internal const int AF_QUERY_NB_COL = 13;
        internal const int AF_QUERY_BASIS_COL = 14;
        internal const int AF_QUERY_TIME_COL = 15;
        internal const int AF_QUERY_FILTER_COL = 16;
        internal const int AF_QUERY_EVENTFRAMENAME_COL = 17;
        internal const int AF_QUERY_EVENTFRAMEID_COL = 18;

        /// <summary>
        /// Column names that the row processors read through the case-insensitive row dictionary.
        /// </summary>
        private const string AF_QUERY_SERVER_COLNAME = "Server";
        private const string AF_QUERY_DATABASE_COLNAME = "Database";
        private const string AF_QUERY_ASSET_COLNAME = "Asset";
        private const string AF_QUERY_ATTRIBUTE_COLNAME = "Attribute";
        private const string AF_QUERY_STARTTIME_COLNAME = "Start Time";
        private const string AF_QUERY_ENDTIME_COLNAME = "End Time";
        private const string AF_QUERY_METHOD_COLNAME = "Method";
        private const string AF_QUERY_SUMMARYTYPE_COLNAME = "Summary Type";
        private const string AF_QUERY_SPAN_COLNAME = "Span";
        private const string AF_QUERY_UOM_COLNAME = "UOM";
        private const string AF_QUERY_MODE_COLNAME = "Mode";
        private const string AF_QUERY_TYPE_COLNAME = "Type";
        private const string AF_QUERY_NB_COLNAME = "NB";
        private const string AF_QUERY_BASIS_COLNAME = "Basis";
        private const string AF_QUERY_TIME_COLNAME = "Time";
        private const string AF_QUERY_FILTER_COLNAME = "Filter";
        private const string AF_QUERY_EVENTFRAMENAME_COLNAME = "EventFrame Name";
        private const string AF_QUERY_EVENTFRAMEID_COLNAME = "EventFrame ID";

        /// <summary>
        /// Positions of the 23 result columns, in the order AFValueToList appends its values.
        /// </summary>
        private const int AF_RESULT_NCOLS = 23;
        internal const int AF_RESULT_SERVER_COL = 1;
        internal const int AF_RESULT_DATABASE_COL = 2;
        internal const int AF_RESULT_PATH_COL = 3;
        internal const int AF_RESULT_ATTRIBUTENAME_COL = 4;
        internal const int AF_RESULT_ATTRIBUTEID_COL = 5;
        internal const int AF_RESULT_NUMERICVALUE_COL = 6;
        internal const int AF_RESULT_TEXTVALUE_COL = 7;
        internal const int AF_RESULT_TIMESTAMP_COL = 8;
        internal const int AF_RESULT_TIMEZONE_COL = 9;
        internal const int AF_RESULT_UOM_COL = 10;
        internal const int AF_RESULT_TYPE_COL = 11;
        internal const int AF_RESULT_METHOD_COL = 12;
        internal const int AF_RESULT_SUMMARYTYPE_COL = 13;
        internal const int AF_RESULT_PITAG_COL = 14;
        internal const int AF_RESULT_STATUS_COL = 15;
        internal const int AF_RESULT_ISGOOD_COL = 16;
        internal const int AF_RESULT_ATTRIBUTE_DESCRIPTION_COL = 17;
        internal const int AF_RESULT_ATTRIBUTE_PARENT_NAME_COL = 18;
        internal const int AF_RESULT_ATTRIBUTE_PARENT_ID_COL = 19;
        internal const int AF_RESULT_ELEMENT_NAME_COL = 20;
        internal const int AF_RESULT_ELEMENT_ID_COL = 21;
        internal const int AF_RESULT_ELEMENT_PARENT_NAME_COL = 22;
        internal const int AF_RESULT_ELEMENT_PARENT_ID_COL = 23;

        private const string AF_RESULT_SERVER_COLNAME = "Server";
        private const string AF_RESULT_DATABASE_COLNAME = "Database";
        private const string AF_RESULT_PATH_COLNAME = "Path";
        private const string AF_RESULT_ATTRIBUTENAME_COLNAME = "Attribute Name";
        private const string AF_RESULT_ATTRIBUTEID_COLNAME = "Attribute ID";
        private const string AF_RESULT_NUMERICVALUE_COLNAME = "Value";
        private const string AF_RESULT_TEXTVALUE_COLNAME = "Text Value";
        private const string AF_RESULT_TIMESTAMP_COLNAME = "Timestamp";
        private const string AF_RESULT_TIMEZONE_COLNAME = "Timezone";
        private const string AF_RESULT_UOM_COLNAME = "UOM";
        private const string AF_RESULT_TYPE_COLNAME = "Type";
        private const string AF_RESULT_METHOD_COLNAME = "Method";
        private const string AF_RESULT_SUMMARYTYPE_COLNAME = "Summary Type";
        private const string AF_RESULT_PITAG_COLNAME = "PI Tag";
        private const string AF_RESULT_STATUS_COLNAME = "Status";
        private const string AF_RESULT_ISGOOD_COLNAME = "IsGood";
        private const string AF_RESULT_ATTRIBUTE_DESCRIPTION_COLNAME = "Description";
        private const string AF_RESULT_ATTRIBUTE_PARENT_NAME_COLNAME = "Attribute Parent Name";
        private const string AF_RESULT_ATTRIBUTE_PARENT_ID_COLNAME = "Attribute Parent ID";
        private const string AF_RESULT_ELEMENT_NAME_COLNAME = "Element Name";
        private const string AF_RESULT_ELEMENT_ID_COLNAME = "Element ID";
        private const string AF_RESULT_ELEMENT_PARENT_NAME_COLNAME = "Element Parent Name";
        private const string AF_RESULT_ELEMENT_PARENT_ID_COLNAME = "Element Parent ID";

        /// <summary>
        /// The warning sheet has two columns, filled from [severity token, message] pairs.
        /// </summary>
        private const int AF_EW_NCOLS = 2;
        private const int AF_EW_ISSUE_SEVERITY_COL = 1;
        private const int AF_EW_ISSUE_DESCRIPTION_COL = 2;
        private const string AF_EW_ISSUE_SEVERITY_COLNAME = "Severity";
        private const string AF_EW_ISSUE_DESCRIPTION_COLNAME = "Description";

        private const string AF_QUERY_METHOD_GENERIC_VALUE = "Generic";
        private const string AF_QUERY_MODE_VALUE = "";
        private const string AF_QUERY_TYPE_VALUE = "";
        private const string AF_QUERY_NB_VALUE = "";
        private const string AF_QUERY_SUMMARY_TYPE_VALUE = "";
        private const string AF_QUERY_BASIS_VALUE = "";
        private const string AF_QUERY_TIME_VALUE = "";
        private const string AF_QUERY_FILTER_VALUE = "";

        /// <summary>
        /// Method names accepted in the Method cell; ParameterMatches compares them ignoring case
        /// and spaces.
        /// </summary>
        public const string AF_DATA_METHOD_RECORDEDVALUE = "RecordedValue";
        public const string AF_DATA_METHOD_RECORDEDVALUES = "RecordedValues";
        public const string AF_DATA_METHOD_INTERPOLATEDVALUE = "InterpolatedValue";
        public const string AF_DATA_METHOD_INTERPOLATEDVALUES = "InterpolatedValues";
        public const string AF_DATA_METHOD_SUMMARYVALUE = "SummaryValue";
        public const string AF_DATA_METHOD_SUMMARYVALUES = "SummaryValues";
        public const string AF_DATA_METHOD_PLOTVALUES = "PlotValues";
        public const string AF_DATA_METHOD_GENERIC = AF_QUERY_METHOD_GENERIC_VALUE;

        private const string AF_SUMMARYTYPE_TOTAL = "Total";

        /// <summary>
        /// Spaced spellings, compared ignoring case, for the Total check in ValidateAFQueryParams.
        /// </summary>
        private const string AF_BASIS_EVENTWEIGHTED = "Event Weighted";
        private const string AF_BASIS_TIMEWEIGHTED = "Time Weighted";

        private const string AF_QUERY_ALL_ATTRIBUTES = "*";

        private static readonly string EF_PATH_REGEX = @"[\\]EventFrames[[][^\]].*[]]";
        private static readonly Type typeAFEventFrame = typeof(AFEventFrame);
        private static readonly Type typeAFElement = typeof(AFElement);
        /// <summary>
        /// Written into the Timezone column of every result row.
        /// </summary>
        private const string TIMEZONE_VALUE_TOKEN = "Local";

        /// <summary>
        /// Inclusive bounds for a parsed NB value.
        /// </summary>
        private const int NB_MIN_VALUE = 2;
        private const int NB_MAX_VALUE = 100000;

        /// <summary>
        /// Search cell texts, compared case-insensitively after the caller removes spaces, mapped
        /// to AF search modes. The 'after' variants share the mode of their 'between' counterparts.
        /// The 'before' variants do too, and for them GetEventFrameData moves the given time to the
        /// end of the range.
        /// </summary>
        private static readonly Dictionary<string, AFSearchMode> searchModeMap = new Dictionary<string, AFSearchMode>(6, StringComparer.OrdinalIgnoreCase)
        {
            { string.Empty, AFSearchMode.None },
            { "StartingBetween", AFSearchMode.StartInclusive },
            { "EndingBetween", AFSearchMode.EndInclusive },
            { "EntirelyBetween", AFSearchMode.Inclusive },
            { "ActiveBetween", AFSearchMode.Overlapped },
            { "StartingBetweenandInProgress", AFSearchMode.InProgress },
            { "Startingafter", AFSearchMode.StartInclusive },
            { "Startingbefore", AFSearchMode.StartInclusive },
            { "Endingafter", AFSearchMode.EndInclusive },
            { "Endingbefore", AFSearchMode.EndInclusive },
        };

        /// <summary>
        /// Mode cell values for RecordedValue; any other text falls back to Auto in the fetch
        /// methods.
        /// </summary>
        private static readonly Dictionary<string, AFRetrievalMode> retrievalModeMap = new Dictionary<string, AFRetrievalMode>(6, StringComparer.OrdinalIgnoreCase)
        {
            { "Auto", AFRetrievalMode.Auto },
            { "AtOrBefore", AFRetrievalMode.AtOrBefore },
            { "Before", AFRetrievalMode.Before },
            { "AtOrAfter", AFRetrievalMode.AtOrAfter },
            { "After", AFRetrievalMode.After },
            { "Exact", AFRetrievalMode.Exact },
        };

        /// <summary>
        /// Summary Type cell values, with several aliases per type such as StdDev and
        /// StandardDeviation; unknown text falls back to All.
        /// </summary>
        private static readonly Dictionary<string, AFSummaryTypes> summaryTypesMap = new Dictionary<string, AFSummaryTypes>(15, StringComparer.OrdinalIgnoreCase)
        {
            { AF_SUMMARYTYPE_TOTAL, AFSummaryTypes.Total },
            { "Average", AFSummaryTypes.Average },
            { "Minimum", AFSummaryTypes.Minimum },
            { "Maximum", AFSummaryTypes.Maximum },
            { "Range", AFSummaryTypes.Range },
            { "StdDev", AFSummaryTypes.StdDev },
            { "StandardDeviation", AFSummaryTypes.StdDev },
            { "PopStdDev", AFSummaryTypes.PopulationStdDev },
            { "PopulationStdDev", AFSummaryTypes.PopulationStdDev },
            { "PopulationStandardDeviation", AFSummaryTypes.PopulationStdDev },
            { "Count", AFSummaryTypes.Count },
            { "PercentGood", AFSummaryTypes.PercentGood },
            { "AllForNonNumeric", AFSummaryTypes.AllForNonNumeric },
            { "AllForNon-Numeric", AFSummaryTypes.AllForNonNumeric },
            { "All", AFSummaryTypes.All },
        };

        /// <summary>
        /// Basis cell values, with and without hyphens; unknown text falls back to EventWeighted.
        /// </summary>
        private static readonly Dictionary<string, AFCalculationBasis> calculationBasisMap = new Dictionary<string, AFCalculationBasis>(10, StringComparer.OrdinalIgnoreCase)
        {
            { "EventWeighted", AFCalculationBasis.EventWeighted },
            { "EventWeightedExcludeEarliestEvent", AFCalculationBasis.EventWeightedExcludeEarliestEvent },
            { "EventWeighted-ExcludeEarliestEvent", AFCalculationBasis.EventWeightedExcludeEarliestEvent },
            { "EventWeightedExcludeMostRecentEvent", AFCalculationBasis.EventWeightedExcludeMostRecentEvent },
            { "EventWeighted-ExcludeMostRecentEvent", AFCalculationBasis.EventWeightedExcludeMostRecentEvent },
            { "EventWeightedIncludeBothEnds", AFCalculationBasis.EventWeightedIncludeBothEnds },
            { "EventWeighted-IncludeBothEnds", AFCalculationBasis.EventWeightedIncludeBothEnds },
            { "TimeWeighted", AFCalculationBasis.TimeWeighted },
            { "TimeWeightedContinuous", AFCalculationBasis.TimeWeightedContinuous },
            { "TimeWeightedDiscrete", AFCalculationBasis.TimeWeightedDiscrete },
        };

        /// <summary>
        /// Time cell values that choose the summary timestamp; unknown text falls back to Auto.
        /// </summary>
        private static readonly Dictionary<string, AFTimestampCalculation> timeStampCalculationMap = new Dictionary<string, AFTimestampCalculation>(3, StringComparer.OrdinalIgnoreCase)
        {
            { "Auto", AFTimestampCalculation.Auto },
            { "EarliestTime", AFTimestampCalculation.EarliestTime },
            { "MostRecentTime", AFTimestampCalculation.MostRecentTime },
        };

        /// <summary>
        /// Type cell values that choose the RecordedValues boundary; unknown text falls back to
        /// Inside.
        /// </summary>
        private static readonly Dictionary<string, AFBoundaryType> boundaryTypeMap = new Dictionary<string, AFBoundaryType>(3, StringComparer.OrdinalIgnoreCase)
        {
            { "Inside", AFBoundaryType.Inside },
            { "Outside", AFBoundaryType.Outside },
            { "Interpolated", AFBoundaryType.Interpolated },
        };

        /// <summary>
        /// Columns an event frame query sheet must have; the set compares case-insensitively, but
        /// ValidateEFQuerySpreadsheet checks the sheet's own names against it case-sensitively.
        /// </summary>
        private static HashSet<string> efQueryRequiredColNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Server",
            "Database",
            EF_QUERY_TYPE_COLNAME,
            EF_QUERY_START_COLNAME,
            EF_QUERY_END_COLNAME,
            EF_QUERY_MAX_COLNAME,
            EF_QUERY_SEARCHQUERY_COLNAME
        };

        /// <summary>
        /// The 16 columns every asset query sheet must have; EventFrame Name and EventFrame ID are
        /// optional.
        /// </summary>
        private static HashSet<string> afQueryRequiredColNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Server",
            "Database",
            AF_QUERY_ASSET_COLNAME,
            AF_QUERY_ATTRIBUTE_COLNAME,

            AF_QUERY_STARTTIME_COLNAME,
            AF_QUERY_ENDTIME_COLNAME,
            AF_QUERY_SPAN_COLNAME,
            AF_QUERY_UOM_COLNAME,
            AF_QUERY_METHOD_COLNAME,
            AF_QUERY_MODE_COLNAME,
            AF_QUERY_TYPE_COLNAME,
            AF_QUERY_NB_COLNAME,
            AF_QUERY_SUMMARYTYPE_COLNAME,
            AF_QUERY_BASIS_COLNAME,
            AF_QUERY_TIME_COLNAME,
            AF_QUERY_FILTER_COLNAME
        };

        /// <summary>
        /// Resolved once when the class is initialised; DisplayUOMPropertyAvailable records whether
        /// this lookup found a property.
        /// </summary>
        private static PropertyInfo DisplayUOMPropertyInfo = typeof(AFAttribute).GetProperty("DisplayUOM", BindingFlags.Public);
        private static bool DisplayUOMPropertyAvailable = DisplayUOMPropertyInfo != null;



        /// <summary>
        /// Builds an empty asset query sheet of nRows cases: 18 text columns including the event
        /// frame name and ID, or the first 16 without them.
        /// </summary>
        public _Spreadsheet EmptyAssetQuerySpreadsheet(int nRows, bool bIncludeEventFrameInfo = true)
        {
            AddLogEntry("Entering StatPIHelper::EmptyAssetQuerySpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            _Spreadsheet assetQuerySS = GetNewSpreadsheet();
            assetQuerySS.SetSize(nRows, bIncludeEventFrameInfo ? AF_QUERY_NCOLS : AF_QUERY_COLUMN_COUNT);

            assetQuerySS[AF_QUERY_SERVER_COL] = AF_QUERY_SERVER_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_SERVER_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_DATABASE_COL] = AF_QUERY_DATABASE_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_DATABASE_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_ASSET_COL] = AF_QUERY_ASSET_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_ASSET_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_ATTRIBUTE_COL] = AF_QUERY_ATTRIBUTE_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_ATTRIBUTE_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_STARTTIME_COL] = AF_QUERY_STARTTIME_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_STARTTIME_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_ENDTIME_COL] = AF_QUERY_ENDTIME_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_ENDTIME_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_SPAN_COL] = AF_QUERY_SPAN_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_SPAN_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_UOM_COL] = AF_QUERY_UOM_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_UOM_COL, VariableType.scText);


            assetQuerySS[AF_QUERY_METHOD_COL] = AF_QUERY_METHOD_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_METHOD_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_MODE_COL] = AF_QUERY_MODE_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_MODE_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_TYPE_COL] = AF_QUERY_TYPE_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_TYPE_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_NB_COL] = AF_QUERY_NB_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_NB_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_SUMMARYTYPE_COL] = AF_QUERY_SUMMARYTYPE_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_SUMMARYTYPE_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_BASIS_COL] = AF_QUERY_BASIS_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_BASIS_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_TIME_COL] = AF_QUERY_TIME_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_TIME_COL, VariableType.scText);

            assetQuerySS[AF_QUERY_FILTER_COL] = AF_QUERY_FILTER_COLNAME;
            assetQuerySS.set_VariableType(AF_QUERY_FILTER_COL, VariableType.scText);

            if (bIncludeEventFrameInfo)
            {
                AddLogEntry("StatPIHelper::EmptyAssetQuerySpreadsheet(): Including EventFrame information.", DebugLog.LogLevel.scLogLevelDetailed);
                assetQuerySS[AF_QUERY_EVENTFRAMENAME_COL] = AF_QUERY_EVENTFRAMENAME_COLNAME;
                assetQuerySS.set_VariableType(AF_QUERY_EVENTFRAMENAME_COL, VariableType.scText);

                assetQuerySS[AF_QUERY_EVENTFRAMEID_COL] = AF_QUERY_EVENTFRAMEID_COLNAME;
                assetQuerySS.set_VariableType(AF_QUERY_EVENTFRAMEID_COL, VariableType.scText);
            }

            return assetQuerySS;
        }

        /// <summary>
        /// Throws PIHelperException when the sheet is null or empty, has fewer than 1 case or 7
        /// variables, or lacks a required name; the last message lists both the required and the
        /// missing names.
        /// </summary>
        public void ValidateEFQuerySpreadsheet(_Spreadsheet efQuerySS)
        {
            AddLogEntry("Entering StatPIHelper::ValidateEFQuerySpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            if (efQuerySS == null || efQuerySS.get_IsEmpty(false))
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_EF_QUERY_SS_EMPTY, EF_QUERY_MIN_ROW_COUNT, EF_QUERY_MIN_COLUMN_COUNT));
            }
            else if (efQuerySS.NumberOfCases < EF_QUERY_MIN_ROW_COUNT
                || efQuerySS.NumberOfVariables < EF_QUERY_MIN_COLUMN_COUNT)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_EF_QUERY_SS, EF_QUERY_MIN_ROW_COUNT, EF_QUERY_MIN_COLUMN_COUNT));
            }
            List<string> efQuerySSColNames = Enumerable.Range(1, efQuerySS.NumberOfVariables).Select(i => efQuerySS[i]).ToList();
            IEnumerable<string> missingColumns = efQueryRequiredColNames.Where(colName => !efQuerySSColNames.Contains(colName));
            if (missingColumns.Count() != 0)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_EF_QUERY_SS_MISSING_COLS, EF_QUERY_MIN_ROW_COUNT, EF_QUERY_MIN_COLUMN_COUNT, string.Join(", ", efQueryRequiredColNames), string.Join(", ", missingColumns)));
            }
        }

        /// <summary>
        /// Reports whether every row of an asset query sheet resolves to an AF element holding all
        /// its '|'-separated attributes. A row whose Asset is not an element is accepted only when
        /// the sheet has an EventFrame ID column. An unknown server or database, an unknown
        /// attribute name or any exception returns false, and each reason is logged.
        /// </summary>
        public bool AllEntriesAreAFElements(_Spreadsheet afQuerySS)
        {
            AddLogEntry("Entering StatPIHelper::AllEntriesAreAFElements().", DebugLog.LogLevel.scLogLevelDetailed);
            try
            {
                for (int iQueryRowNumber = 1; iQueryRowNumber <= afQuerySS.NumberOfCases; iQueryRowNumber++)
                {
                    Dictionary<string, string> queryDictionary = GetSpreadsheetRowAsDictionary(afQuerySS, iQueryRowNumber);

                    string sServerName = queryDictionary["Server"];
                    string sDatabaseName = queryDictionary["Database"];
                    string sAssetName = queryDictionary["Asset"];
                    string sAttributeNames = queryDictionary["Attribute"];

                    string sNotElementError = $"Non AF-Element encountered: Server:[{sServerName}]  Database:[{sDatabaseName}]  Element:[{sAssetName}] Attribute:[{sAttributeNames}]";

                    PISystem piSystem = piSystems[sServerName];
                    if (piSystem == null)
                    {
                        AddLogEntry(sNotElementError, DebugLog.LogLevel.scLogLevelDetailed);
                        return false;
                    }
                    if (!piSystem.ConnectionInfo.IsConnected)
                    {
                        TryConnectWithSavedCredentials(piSystem);
                    }

                    AFDatabase piDatabase = piSystem.Databases[sDatabaseName];
                    if (piDatabase == null)
                    {
                        AddLogEntry(sNotElementError, DebugLog.LogLevel.scLogLevelDetailed);
                        return false;
                    }

                    AFElement aFElement = piDatabase.Elements[sAssetName];
                    if (aFElement != null)
                    {
                        // Every listed name must exist on the element; the first missing one
                        // returns false.
                        foreach (string attribute in sAttributeNames.Split('|'))
                        {
                            if (aFElement.Attributes[attribute] == null)
                            {
                                AddLogEntry(sNotElementError, DebugLog.LogLevel.scLogLevelDetailed);
                                return false;
                            }
                        }
                    }
                    else if (!queryDictionary.ContainsKey(AF_QUERY_EVENTFRAMEID_COLNAME))
                    {
                        // Not an element; only acceptable when the row can be looked up by its event frame ID
                        AddLogEntry(sNotElementError, DebugLog.LogLevel.scLogLevelDetailed);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a connection attempt, is logged as a warning
                // and read as not all elements.
                string errorMessage = $"Exception encountered while trying to determine if all elements are AF elements: {ex.Message}";
                AddLogEntry(errorMessage, DebugLog.LogLevel.scLogLevelWarning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same checks as ValidateEFQuerySpreadsheet with the asset query limits: at least 1 case,
        /// 16 variables and the 16 required names matched case-sensitively.
        /// </summary>
        public void ValidateAFQuerySpreadsheet(_Spreadsheet afQuerySS)
        {
            AddLogEntry("Entering StatPIHelper::ValidateAFQuerySpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            if (afQuerySS == null || afQuerySS.get_IsEmpty(false))
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_AF_QUERY_SS_EMPTY, AF_QUERY_MIN_ROW_COUNT, AF_QUERY_MIN_COLUMN_COUNT));
            }
            else if (afQuerySS.NumberOfCases < AF_QUERY_MIN_ROW_COUNT
                || afQuerySS.NumberOfVariables < AF_QUERY_MIN_COLUMN_COUNT)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_AF_QUERY_SS, AF_QUERY_MIN_ROW_COUNT, AF_QUERY_MIN_COLUMN_COUNT));
            }
            List<string> afQuerySSColNames = Enumerable.Range(1, afQuerySS.NumberOfVariables).Select(i => afQuerySS[i]).ToList();
            IEnumerable<string> missingColumns = afQueryRequiredColNames.Where(colName => !afQuerySSColNames.Contains(colName));
            if (missingColumns.Count() != 0)
            {
                throw new PIHelperException(string.Format(StatAFLib.Properties.Resources.ERROR_INVALID_AF_QUERY_SS_MISSING_COLS, AF_QUERY_MIN_ROW_COUNT, AF_QUERY_MIN_COLUMN_COUNT, string.Join(", ", afQueryRequiredColNames), string.Join(", ", missingColumns)));
            }
        }

        /// <summary>
        /// Creates a blank spreadsheet document in the host and releases the temporary documents
        /// collection wrapper straight away; the new sheet itself is returned to the caller.
        /// </summary>
        private _Spreadsheet GetNewSpreadsheet()
        {
            AddLogEntry("Entering StatPIHelper::GetNewSpreadsheet().", DebugLog.LogLevel.scLogLevelDetailed);
            StaDocuments staSpreadsheets = statistica.Spreadsheets;
            _Spreadsheet newSS = (_Spreadsheet)staSpreadsheets.New("");
            ComHelper.Release(staSpreadsheets);
            staSpreadsheets = null;
            return newSS;
        }

        /// <summary>
        /// Writes to the host's debug log with the process ID and the current thread's hash code,
        /// and does nothing once Dispose has cleared statistica or when the host offers no debug
        /// log object. The log object obtained here is released after every entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void AddLogEntry(string sEntry, DebugLog.LogLevel logLevel = DebugLog.LogLevel.scLogLevelWarning)
        {
            if (statistica == null)
            {
                return;
            }
            var dbgLog = statistica.DebugLog as DebugLog.DbgLog;
            if (dbgLog != null)
            {
                dbgLog.LogEntry(Process.GetCurrentProcess().Id, Thread.CurrentThread.GetHashCode(), logLevel, sEntry);
                Marshal.ReleaseComObject(dbgLog);
            }
        }

        /// <summary>
        /// Forwards to the host's analysis warning list; unlike AddLogEntry it has no null check,
        /// so statistica must still be set.
        /// </summary>
        private void AddAnalysisWarning(string message, string name1, string name2 = null, string details = null)
        {
            statistica.AddAnalysisWarning(message, name1, name2, details);
        }
        #endregion
        #endregion

        #region resource clean-up        

        // To detect redundant calls
        private bool disposedValue = false;

        /// <summary>
        /// Drops the host reference once, and repeated calls do nothing; no COM release is made
        /// here, and the PISystems and PIServers collections are left as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (statistica != null)
                {
                    statistica = null;
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Finalizer path: the same reference drop, without logging.
        /// </summary>
        ~StatPIHelper()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // Logged before Dispose(true) clears statistica, since AddLogEntry does nothing
            // afterwards.
            AddLogEntry("Entering StatPIHelper::Dispose().", DebugLog.LogLevel.scLogLevelDetailed);
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
