using STATISTICA;
using Xunit;

namespace CoreInterop.Tests
{
    public class SpreadsheetTests
    {
        // A caller such as the Avro exporter only sees the host through the interop interfaces:
        // it fills a spreadsheet from the application and reads names, types and cells back.
        [Fact]
        public void CellsNamesTypesAndMissingDataWrittenThroughTheInterfacesReadBack()
        {
            _Application app = new StatisticaHost.ApplicationClass();
            var ss = (Spreadsheet)app.Spreadsheets.New("Data");
            ss.SetSize(2, 2);
            ss[1] = "Weight";
            ss[2] = "Name";
            ss.set_VariableType(2, VariableType.scText);
            ss.set_Value(1, 1, 72.5);
            ss.set_Value(2, 1, "80");
            ss.set_Value(1, 2, "Ann");
            ss.AddCases(2, 1);

            Assert.Same(ss, app.Spreadsheets["Data"]);
            Assert.Equal(3, ss.NumberOfCases);
            Assert.Equal(2, ss.NumberOfVariables);
            Assert.Equal("Weight", ss[1]);
            Assert.Equal(VariableType.scText, ss.get_VariableType(2));
            Assert.Equal(72.5, ss.get_Value(1, 1));
            Assert.Equal(80, ss.get_Value(2, 1));
            Assert.Equal("Ann", ss.get_Text(1, 2));
            Assert.True(ss.get_MissingData(3, 1));
            Assert.Equal(ss.get_VariableMissingData(1), ss.get_Value(3, 1));
            Assert.True(ss.get_MissingData(2, 2));
        }
    }
}
