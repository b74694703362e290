// stat.exe's enterprise mode (run --enterprise) on the enterprise stand-in, each test on its own database
// (tests/Stat.Tests/data/*.entdb.xml, copied into a scratch folder that ENTERPRISE_STANDIN_DIR names).
using System.IO;
using Xunit;

namespace Stat.Tests
{
    public partial class StatTests
    {
        (int code, string output) Enterprise(string database, string args)
        {
            File.Copy(Path.Combine(Repo, "tests", "Stat.Tests", "data", database + ".entdb.xml"), Path.Combine(dir, database + ".entdb.xml"), true);
            return Stat("run --enterprise -s \"DSN=" + database + ";UID=Admin;PWD=abcdef\" " + args);
        }

        [Fact]
        public void RunScoresTheInputWithAMonitorsPmml()
        {
            var (code, output) = Enterprise("scoring", "-i data.csv -o scored.csv \"enterprise://Models/Weight Model\"");
            Assert.True(code == 0, output);
            // the host stand-in computes no predictions: what rapid deployment saves is the input as it came
            Assert.Contains("\"Lee, Jr.\",1.75,70", File.ReadAllText(Path.Combine(dir, "scored.csv")));
        }

        [Fact]
        public void RunExtractsADataConfigurationsSamples()
        {
            File.WriteAllText(Path.Combine(dir, "criteria.sql"), "Lot LIKE 'L-%'");
            var (code, output) = Enterprise("lots", "--sql_criteria criteria.sql -o lots.csv enterprise://Plant/Lots");
            Assert.True(code == 0, output);
            Assert.Equal(new[] { "Operator,Lot", "Smith,L-1", "Lee,L-2" }, File.ReadAllLines(Path.Combine(dir, "lots.csv")));
        }
    }
}
