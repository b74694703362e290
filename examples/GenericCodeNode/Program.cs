// Does the host's part for a Generic Code Node (GenericCodeNode): makes the node's code tab (the script file, in the
// language its extension names or the one given) and parameters tab (NAME=VALUE arguments), runs them as
// the node's Execute does (GCNModel.GetEngine and GCNModel.RunScript, through the script engine broker
// and the engines in the ScriptEngines folder), in a workspace of the host stand-in (stubs/StatisticaHost),
// and prints the documents the script leaves in the node's results.
//   GenericCodeNode.Example.exe SCRIPT [--language LANGUAGE] [NAME=VALUE ...]
using System;
using System.IO;
using System.Linq;
using PropertyGridHelper;
using Statistica.Scripting;
using StatisticaHost;

namespace GenericCodeNode.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        public static int Run(string[] args, TextWriter output)
        {
            if (args.Length == 0)
            {
                output.WriteLine("usage: GenericCodeNode.Example.exe SCRIPT [--language LANGUAGE] [NAME=VALUE ...]");
                return 1;
            }
            var rest = args.Skip(1).ToList();
            int lang = rest.IndexOf("--language");
            string language = null;
            if (lang >= 0)
            {
                language = rest[lang + 1];
                rest.RemoveRange(lang, 2);
            }

            // the code tab, as the starter node makes it (first language) and its dialog leaves it
            // when a script file is picked
            var codePage = new CodePageData();
            codePage.ScriptLanguage = ScriptEngineBroker.SupportedLanguages().First();
            codePage.UpdateCodeFileSelection(Path.GetFullPath(args[0]), false, false);
            if (language != null)
                codePage.ScriptLanguage = language;
            codePage.UseScriptFile = true;

            // the parameters tab: one string parameter per NAME=VALUE
            var parametersPage = new ParametersPageData { Parameters = new AmorphicObject() };
            foreach (var pair in rest.Select(a => a.Split(new[] { '=' }, 2)))
                parametersPage.Parameters.AddField(pair[0], pair[1], typeof(string), pair[0]);

            var app = new ApplicationClass();
            var workspace = new DataMinerClass(app);
            var node = new DataMinerNodeClass(workspace, 1, Path.GetFileNameWithoutExtension(args[0]));
            var results = new StaDocCollectionClass();
            int rc = 0;
            try
            {
                IScriptEngine engine = GCNModel.GetEngine(null, codePage, node);
                output.WriteLine("--- {0} node '{1}' ---", engine.Name, node.Name);
                GCNModel.RunScript(engine, codePage, parametersPage, app, node, new object[0], results);
            }
            catch (Exception e)
            {
                output.WriteLine("--- Error ---{0}{1}: {2}", Environment.NewLine, e.GetType().Name, e.Message);
                rc = 3;
            }
            foreach (var document in results)
                output.WriteLine("--- {0} ---{1}{2}", Title(document), Environment.NewLine, Text(document).TrimEnd());
            return rc;
        }

        static string Title(object document) => document is ReportClass report ? report.Name : document.GetType().Name;

        static string Text(object document) => document is ReportClass report ? report.SelectionText : document.ToString();
    }
}
