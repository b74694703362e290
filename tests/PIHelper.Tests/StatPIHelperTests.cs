using System;
using System.Collections.Generic;
using System.Linq;
using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Data;
using OSIsoft.AF.EventFrame;
using OSIsoft.AF.PI;
using OSIsoft.AF.Time;
using STATISTICA;
using StatisticaHost;
using Xunit;

namespace PIHelper.Tests
{
    public class StatPIHelperTests
    {
        private const string Server = "TESTSRV";

        // One server (AF system and PI Data Archive of the same name), a reactor whose temperature is a
        // PI point, and batch B1 (08:00-10:00) with a child phase, batch B2 in progress.
        static StatPIHelperTests()
        {
            PIPoint temp = new PIServers().Add(Server).CreatePIPoint("T1");
            temp.UpdateValues(new[] { 20.0, 50.0, 80.0 }.Select((v, i) => new AFValue(v, At(8 + i))).ToList(), AFUpdateOption.Insert);
            AFDatabase db = new PISystems().Add(Server).Databases.Add("Plant");
            db.Elements.Add("Reactor").Attributes.Add("Temperature").PIPoint = temp;
            var b1 = new AFEventFrame(db, "B1") { StartTime = At(8), EndTime = At(10) };
            b1.Attributes.Add("Temperature").PIPoint = temp;
            AFEventFrame phase = b1.EventFrames.Add("Heat");
            phase.StartTime = At(8);
            phase.EndTime = At(9);
            phase.Attributes.Add("Temperature").PIPoint = temp;
            new AFEventFrame(db, "B2") { StartTime = At(11) }.Attributes.Add("Temperature").PIPoint = temp;
        }

        private static AFTime At(int hour) => new AFTime(new DateTime(2024, 1, 15, hour, 0, 0, DateTimeKind.Utc));

        private static string Time(int hour) => At(hour).ToString();

        private readonly ApplicationClass app = new ApplicationClass();

        private StatPIHelper.StatPIHelper Helper() => new StatPIHelper.StatPIHelper(app);

        private _Spreadsheet EFQuery(string server = Server, string search = "Starting Between", string query = "Name:B*", int start = 7) =>
            Helper().EFQueryDictionaryToSpreadsheet(new Dictionary<string, string>
            {
                ["Server"] = server, ["Database"] = "Plant", ["Search"] = search, ["Start"] = Time(start), ["End"] = Time(12), ["Query"] = query,
                ["Include Child Event Frames"] = "True"
            });

        private _Spreadsheet AFQuery(params string[][] rows)
        {
            _Spreadsheet sheet = Helper().EmptyAssetQuerySpreadsheet(rows.Length, false);
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    sheet.set_Value(r + 1, c + 1, rows[r][c]);
            return sheet;
        }

        private static IEnumerable<string> Column(_Spreadsheet sheet, string name)
        {
            int v = Enumerable.Range(1, sheet.NumberOfVariables).First(i => sheet[i] == name);
            return Enumerable.Range(1, sheet.NumberOfCases).Select(c => sheet.get_Text(c, v));
        }

        [Fact]
        public void Builds_an_event_frame_query_sheet_that_survives_its_settings_string()
        {
            _Spreadsheet sheet = EFQuery();

            Assert.Equal(new[] { "Server", "Database", "Search", "Start", "End", "Max", "Query", "Combine Event Frames", "Include Child Event Frames" },
                Enumerable.Range(1, sheet.NumberOfVariables).Select(v => sheet[v]));
            Assert.Equal("Name:B*", sheet.get_Text(1, 7));
            var helper = Helper();
            _Spreadsheet back = helper.EventFrameQueryStringToSpreadsheet(helper.SpreadsheetToString(sheet));
            Assert.Equal(Server, back.get_Text(1, 1));
            Assert.Equal("True", back.get_Text(1, 9));
        }

        [Fact]
        public void Validates_event_frame_query_sheets()
        {
            var helper = Helper();
            helper.ValidateEFQuerySpreadsheet(EFQuery());

            _Spreadsheet missing = helper.EmptyAssetQuerySpreadsheet(1, false);
            missing.set_Value(1, 1, Server);
            var e = Assert.Throws<StatPIHelper.PIHelperException>(() => helper.ValidateEFQuerySpreadsheet(missing));
            Assert.Equal("Invalid event frame query spreadsheet. It needs at least 1 row(s) and 7 columns: Server, Database, Search, Start, End, Max, Query. Missing columns: Search, Start, End, Max, Query.", e.Message);
            Assert.Throws<StatPIHelper.PIHelperException>(() => helper.ValidateEFQuerySpreadsheet(helper.EmptyEventFrameQuerySpreadsheet(1)));
        }

        [Fact]
        public void Event_frame_data_lists_one_asset_query_per_frame_attribute_with_children()
        {
            var sheets = new List<object>();
            _Spreadsheet result = Helper().GetEventFrameData(EFQuery(), sheets);

            Assert.Equal(new[] { $@"\\{Server}\Plant\EventFrames[B1]", $@"\\{Server}\Plant\EventFrames[B2]", $@"\\{Server}\Plant\EventFrames[B1]\Heat" },
                Column(result, "Asset"));
            Assert.Equal(new[] { Time(10), "", Time(9) }, Column(result, "End Time"));
            Assert.Equal(3, sheets.Count);
        }

        [Fact]
        public void Starting_before_search_finds_the_frames_that_start_before_the_given_time()
        {
            _Spreadsheet result = Helper().GetEventFrameData(EFQuery(search: "Starting Before", start: 9), new List<object>());

            Assert.Contains($@"\\{Server}\Plant\EventFrames[B1]", Column(result, "Asset"));
            Assert.DoesNotContain($@"\\{Server}\Plant\EventFrames[B2]", Column(result, "Asset"));
        }

        [Fact]
        public void Event_frame_rows_naming_an_unknown_server_become_warnings_and_no_rows_an_error()
        {
            var sheets = new List<object>();
            var e = Assert.Throws<StatPIHelper.PIHelperException>(() => Helper().GetEventFrameData(EFQuery(server: "NOSUCH"), sheets));

            Assert.Equal("ERROR_EMPTY_AF_QUERY_SS", e.Message);
            var warnings = (_Spreadsheet)Assert.Single(sheets);
            Assert.Equal(new[] { "Invalid PI AF server 'NOSUCH'.", "ERROR_EMPTY_AF_QUERY_SS" }, Column(warnings, "Description"));
            Assert.Single(app.AnalysisWarnings);
        }

        [Fact]
        public void Asset_data_reads_element_attributes_event_frames_and_pi_tags()
        {
            _Spreadsheet query = AFQuery(
                new[] { Server, "Plant", "Reactor", "Temperature", Time(8), Time(9), "RecordedValues" },
                new[] { Server, "Plant", $@"\\{Server}\Plant\EventFrames[B1]\Heat", "*", Time(8), Time(10), "InterpolatedValues", "", "30m" },
                new[] { Server, "", "", "T*", Time(7), Time(12), "SummaryValue", "Maximum" },
                new[] { Server, "Plant", "Reactor", "Pressure", Time(8), Time(9), "RecordedValues" });
            var sheets = new List<object>();
            _Spreadsheet data = Helper().GetAssetFrameData(query, sheets);

            Assert.Equal(new[] { "20", "50", "20", "35", "50", "65", "80", "80" }, Column(data, "Value"));
            Assert.Equal(new[] { "Reactor", "Reactor", "Heat", "Heat", "Heat", "Heat", "Heat", "" }, Column(data, "Element Name"));
            Assert.Equal("Maximum", Column(data, "Summary Type").Last());
            var warnings = (_Spreadsheet)sheets[1];
            Assert.StartsWith("Invalid attribute 'Pressure'.: ", warnings.get_Text(1, 2));
        }

        [Fact]
        public void Asset_query_rows_are_checked_against_the_asset_tree_and_the_method_rules()
        {
            var helper = Helper();
            Assert.True(helper.AllEntriesAreAFElements(AFQuery(new[] { Server, "Plant", "Reactor", "Temperature" })));
            Assert.False(helper.AllEntriesAreAFElements(AFQuery(new[] { Server, "Plant", "Reactor", "Temperature|Level" })));
            Assert.False(helper.AllEntriesAreAFElements(AFQuery(new[] { Server, "Plant", $@"\\{Server}\Plant\EventFrames[B1]", "*" })));

            // PlotValues needs NB within 2..100000; Total needs an event- or time-weighted basis.
            var e = Assert.Throws<StatPIHelper.PIHelperException>(() => helper.GetAssetFrameData(AFQuery(
                new[] { Server, "Plant", "Reactor", "Temperature", Time(8), Time(9), "PlotValues", "", "", "", "", "", "1" },
                new[] { Server, "Plant", "Reactor", "Temperature", Time(8), Time(9), "SummaryValue", "Total" }), null));
            Assert.Equal("ERROR_EMPTY_AF_RESULTSET", e.Message);
            Assert.Equal(new[] { "Asset Query: Invalid number of intervals '1'. It must be a whole number from 2 to 100000.",
                "Asset Query: Invalid summary type 'Total' for basis ''." },
                app.AnalysisWarnings.Select(w => w.Substring(0, w.IndexOf(':', w.IndexOf(':') + 1))));
        }

        [Fact]
        public void Parameter_names_match_ignoring_case_and_the_tested_values_spaces()
        {
            Assert.True(StatPIHelper.StatPIHelper.ParameterMatches("recorded values", "RecordedValues"));
            Assert.False(StatPIHelper.StatPIHelper.ParameterMatches("Recorded Values", "RecordedValues", removeSpaces: false));
            Assert.False(StatPIHelper.StatPIHelper.ParameterMatches("RecordedValues", "Recorded Values"));
            Assert.False(StatPIHelper.StatPIHelper.ParameterMatches("recordedvalues", "RecordedValues", ignoreCase: false));
        }
    }
}
