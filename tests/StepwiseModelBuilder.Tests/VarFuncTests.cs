using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;
using STATISTICA;
using Xunit;

namespace StepwiseModelBuilder.Tests
{
    // The stepwise runs hand the host analyses their variables as a numeric macro list built from the
    // names in the dialog (VarFunc), on the host stand-in's spreadsheet.
    public class VarFuncTests
    {
        private static InputSpreadsheet Data()
        {
            _Application app = new StatisticaHost.ApplicationClass();
            var ss = (Spreadsheet)app.Spreadsheets.New("Credit");
            ss.SetSize(3, 4);
            ss[1] = "Age";
            ss[2] = "Income";
            ss[3] = "Debt";
            ss[4] = "Default";
            return (InputSpreadsheet)ss;
        }

        [Fact]
        public void NamesBecomeTheNumericVariableListWithRanges()
        {
            InputSpreadsheet ss = Data();
            Assert.Equal("4", VarFunc.VariableNamesToMacroString("Default", ss));
            Assert.Equal("1-3", VarFunc.VariableNamesToMacroString(new List<string> { "Age", "Income", "Debt" }, ss));
            Assert.Equal("2 4", VarFunc.VariableNamesToMacroString(new List<string> { "Income", "Default" }, ss));
        }

        [Fact]
        public void TwoNamesOfOneColumnAreRefused()
        {
            InputSpreadsheet ss = Data();
            Assert.Throws<COMException>(() => VarFunc.VariableNamesToVariableIndexes(new List<string> { "Age", "Age" }, ss));
        }

        // A saved project is opened only when every variable it names is in the data.
        [Fact]
        public void ProjectVariablesAreCheckedAgainstTheData()
        {
            InputSpreadsheet ss = Data();
            Assert.True(VarFunc.CheckInputDataSet(new List<string> { "Income", "Debt" }, ss));
            Assert.False(VarFunc.CheckInputDataSet(new List<string> { "Income", "Savings" }, ss));
        }

        [Fact]
        public void InteractionDescriptionBecomesItsVariables()
        {
            Assert.Equal("Age Income", VarFunc.PolyDescToVarsSingleString("Age && Income", Data()));
        }
    }
}
