using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using GenericCodeNode;
using Xunit;

namespace Nodes.Tests
{
    // GenericCodeNode: GCNData itself starts from ExportNodeDialog (a WPF window), and the parameters tab's
    // AmorphicObject XML reaches a WPF-typed field: both are followed. The code and options tabs, which
    // GCNData writes and reads one by one with XmlSerializer, run; so does the node's script, through
    // the example host (examples/GenericCodeNode) and the engines in ScriptEngines.
    public class GenericCodeNodeTests
    {
        static T RoundTrip<T>(T tab)
        {
            var serializer = new XmlSerializer(typeof(T));
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text))
                serializer.Serialize(writer, tab);
            using (var reader = XmlReader.Create(new StringReader(text.ToString())))
                return (T)serializer.Deserialize(reader);
        }

        [Fact]
        public void TabsRoundTripThroughXml()
        {
            var code = new CodePageData();
            code.ScriptLanguage = "IronPython";
            code.ScriptCode = "print(NodeParameters['Name'])";
            var codeBack = RoundTrip(code);
            Assert.Equal("IronPython", codeBack.ScriptLanguage);
            Assert.Equal(code.ScriptCode, codeBack.ScriptCode);
            Assert.False(codeBack.UseScriptFile);
            Assert.Equal("", codeBack.ScriptFile);
            Assert.False(codeBack.ObjectChanged);

            var options = new OptionsPageData { MaxNumberOfInputs = 3, HasOutputDataset = true, ParametersMode = true };
            var optionsBack = RoundTrip(options);
            Assert.Equal(3, optionsBack.MaxNumberOfInputs);
            Assert.True(optionsBack.HasOutputDataset && optionsBack.ParametersMode && optionsBack.RequiresInput);
            Assert.False(optionsBack.ObjectChanged);
        }

        [Fact]
        public void NodeScriptRunsOnItsEngine()
        {
            var output = new StringWriter();
            int rc = GenericCodeNode.Example.Program.Run(new[] { "greet.py", "Greeting=Hello", "Name=World" }, output);
            Assert.Equal(0, rc);
            Assert.Contains("--- IronPython node 'greet' ---", output.ToString());
            Assert.Contains("Hello, World!", output.ToString());
        }

        [Fact]
        public void UnknownLanguageIsRefused()
        {
            var code = new CodePageData();
            code.ScriptLanguage = "Cobol";
            Assert.Contains("Cobol", code.SupportedLanguages);
            var e = Assert.Throws<System.Runtime.InteropServices.COMException>(() => GCNModel.GetEngine(null, code, null));
            Assert.Contains("'Cobol'", e.Message);
        }
    }
}
