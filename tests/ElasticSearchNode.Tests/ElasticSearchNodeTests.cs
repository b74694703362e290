using System.IO;
using System.Linq;
using AlreRen.DataMinerNodes.Model;
using STATISTICA;
using StatisticaHost;
using SpreadsheetClass = StatisticaHost.SpreadsheetClass;
using Xunit;
using Xunit.Abstractions;

namespace ElasticSearchNode.Tests
{
    public class ElasticSearchNodeTests
    {
        readonly ITestOutputHelper _out;
        public ElasticSearchNodeTests(ITestOutputHelper output) { _out = output; }

        // Job: index a folder of text files on the Elasticsearch stand-in and read the term frequencies back.
        [Fact]
        public void IndexesFolderAndReadsTermFrequencies()
        {
            string folder = Path.Combine(Path.GetTempPath(), "es-node-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "fox.txt"), "The quick brown fox jumps over the lazy dog.\nThe dog sleeps.\n");
            File.WriteAllText(Path.Combine(folder, "mining.txt"), "Text mining counts words; words make terms.\n");
            File.WriteAllText(Path.Combine(folder, "table.csv"), "not,a,text,file");
            var output = new StringWriter();
            using (var server = new ElasticsearchServer.ElasticsearchServer())
                ElasticSearchNodeExample.Program.Run(folder, server.Url, output);
            _out.WriteLine(output.ToString());

            Assert.Contains("2 files in", output.ToString());
            Assert.Contains("fox.txt: the=3 (in 1 docs), dog=2 (in 1 docs), brown=1", output.ToString());
            Assert.Contains("mining.txt: words=2 (in 1 docs)", output.ToString());
            Assert.DoesNotContain("table.csv", output.ToString());
        }

        // In spreadsheet mode each case is one document (id: the case number), one line per chosen variable in the order given.
        [Fact]
        public void ReadsOneDocumentPerCaseFromSpreadsheet()
        {
            var data = (SpreadsheetClass)new ApplicationClass().Spreadsheets.New("Notes");
            data.SetSize(2, 2);
            data.set_VariableType(1, VariableType.scText);
            data.set_VariableType(2, VariableType.scText);
            data.set_Value(1, 1, "first title"); data.set_Value(1, 2, "first body");
            data.set_Value(2, 1, "second title"); data.set_Value(2, 2, "second body");

            var documents = new DumpFileReader((Spreadsheet)data, new[] { 2, 1 }).Documents.ToArray();

            Assert.Equal(new[] { "1", "2" }, documents.Select(d => d.Id));
            Assert.Equal("second body\r\nsecond title\r\n".Replace("\r\n", System.Environment.NewLine), documents[1].Content);
        }
    }
}
