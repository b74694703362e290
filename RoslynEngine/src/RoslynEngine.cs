using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

using Microsoft.CodeAnalysis.CSharp.Scripting;
using Microsoft.CodeAnalysis.Scripting;
using Statistica.Scripting;

namespace RoslynEngine
{
    /// <summary>
    /// Implementation of IScriptEngine interface for .NET assemblies
    /// It supports unique functionality such as InputContainer argument (as a list of objects in C#) and downstream document and
    /// exception upscaling (both for compilation and execution)
    /// </summary>
    public class RoslynEngine : IScriptEngine
    {
        // Host is Statistica app
        private readonly Object Host;
        // private dictionary
        private Dictionary<string, Object> m_Globals;

        public RoslynEngine(object _Host)
        {
            Host = _Host;
            m_Globals = new Dictionary<string, object>();
        }

        /// <summary>
        /// Execute a script. Script assured to be non-empty
        /// </summary>
        public void Execute(string Code)
        {
            Dictionary<string, Object> _ambientValues = new Dictionary<string, object>(Globals);
            // extarct interop variables
            List<Object> _ob_arr = new List<object>();
            if(Globals.ContainsKey("InputContainer"))
            {
                // The host supplies InputContainer as an array; it is turned into a list so the
                // script gets ordinary list access.
                foreach(dynamic ob in (System.Array)Globals["InputContainer"])
                {
                    _ob_arr.Add(ob);
                }
                _ambientValues["InputContainer"] = _ob_arr;
            }
            // create script factory
            RE_Factory _REfactory = new RE_Factory(_ambientValues);
            // The interop assemblies are added later through #r lines in the script text; the
            // references and namespaces here are the ones scripts could use without a #r or using.
            var options = ScriptOptions.Default
                .WithReferences(typeof(object).Assembly, typeof(Uri).Assembly, typeof(Enumerable).Assembly, typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly)
                .WithImports("System", "System.Collections.Generic", "System.IO", "System.Linq", "System.Text", "System.Threading.Tasks");

            // Save console output to make sure the unnecessary output is not show
            TextWriter prevConsoleOut = Console.Out;
            StringWriter conOut = new StringWriter();
            // Console output and errors are redirected during execution so they can be saved as
            // reports afterwards instead of being shown.
            Console.SetOut(conOut);
            //
            TextWriter prevConsoleErr = Console.Error;
            StringWriter conErr = new StringWriter();
            Console.SetError(conErr);

            // Add all script-level namespaces and define ambient globals
            // Pass upstream sequence iterator if exist
            
            StringBuilder _constCode = new StringBuilder();
            StringReader _textReader = new StringReader(Code);
            string pushedLine = _textReader.ReadLine();
            // Matches blank lines, #r and #load directives, using directives and line comments.
            // These must stay ahead of the generated property code, since directives and usings
            // are only valid at the top of a script.
            Regex sysinit = new Regex(@"^\s*$|^\s*#r.*$|^\s*#load.*$|^\s*using\s+[^(]*;\s*$|^\s*//");
            // find how many
            int _z = 0;
            // Add Statistica and/or DataMiner here reserved - these are .Net assemblies that are in dependency chain of both main apps
            bool _reference_statistica = false;
            // An interop assembly is referenced if it exists in the working directory or in the
            // base directory.
            string thePath = AppContext.BaseDirectory.TrimEnd('\\');
            string name1 = @"STATISTICA.Core.Interop.dll";
            _reference_statistica = File.Exists(name1);
            _reference_statistica = _reference_statistica || File.Exists(Path.Combine(thePath, name1));
            // put first, in most cases first has priority
            if(_reference_statistica)
                _constCode.AppendLine("#r \"STATISTICA.Core.Interop.dll\"");
            string name2 = @"STATISTICA.DataMiner.Interop.dll";
            bool _reference_miner = File.Exists(name2);
            _reference_miner = _reference_miner || File.Exists(Path.Combine(thePath, name2));
            if (_reference_miner)
                _constCode.AppendLine("#r \"STATISTICA.DataMiner.Interop.dll\"");
            // _z counts the leading directive lines copied unchanged, so user line numbers can be
            // restored below.
            while (pushedLine != null && sysinit.IsMatch(pushedLine))
            {
                _constCode.AppendLine(pushedLine);
                pushedLine = _textReader.ReadLine();
                _z++;
            }
            // add Statistica and DataMiner here
            _constCode.AppendLine("#line hidden");
            if(_reference_statistica)
                _constCode.AppendLine("using STATISTICA;");
            if(_reference_miner)
                _constCode.AppendLine("using STATISTICADataMiner;");
            foreach(var _key in _ambientValues.Keys)
            {
                // Strings get a typed property; everything else, null included, is dynamic. With
                // globals "Application" and "Name" = "x", the script gets dynamic Application and
                // string Name, each backed by _Ambients.
                if (_ambientValues[_key]?.GetType() == typeof(string))
                    _constCode.AppendLine(String.Format("string {0} {{ get {{ return (string)_Ambients[\"{0}\"]; }}", _key));
                else
                    _constCode.AppendLine(String.Format("dynamic {0} {{ get {{ return (dynamic) _Ambients[\"{0}\"]; }}", _key));
                _constCode.AppendLine(String.Format("     set {{ _Ambients[\"{0}\"] = value; }} }}", _key));
            }
            // Numbering resumes after the copied header. With three directive lines, the next user
            // line is reported as line 4 of "script".
            _constCode.AppendLine(String.Format("#line {0} \"script\"", _z+1));
            // now append rest of the lines
            while (pushedLine != null)
            {
                _constCode.AppendLine(pushedLine);
                pushedLine = _textReader.ReadLine();
            }
            // #r paths are looked up in the base directory, then in the working directory
            options = options.WithMetadataResolver(ScriptMetadataResolver.Default
                .WithBaseDirectory(thePath).WithSearchPaths(Environment.CurrentDirectory));
            // compile this script; compile errors and the script's own exception are kept and
            // thrown after the output has been saved
            object _returnValue = null;
            Exception _compileException = null;
            Exception _executeException = null;
            try
            {
                var _state = CSharpScript.Create(_constCode.ToString(), options, typeof(RE_ScriptHost)).RunAsync(_REfactory.CreateScriptHost(), _ex => true).Result;
                _returnValue = _state.ReturnValue;
                _executeException = _state.Exception;
            }
            catch (CompilationErrorException _ex)
            {
                _compileException = _ex;
            }
            // Restore console out
            Console.SetOut(prevConsoleOut);
            Console.SetError(prevConsoleErr);
            // Append results to output scratchy
            var _strout = conOut.ToString();
            var _strerr = conErr.ToString();
            if ((_strout.Length > 0)||(_strerr.Length>0))
            {
                // Application and OutputContainer must be in Globals whenever there is console
                // output; otherwise the indexer throws.
                dynamic _app = Globals["Application"];
                dynamic _outDoc = Globals["OutputContainer"];
                // log console activity if any
                if (_strout.Length > 0)
                {
                    dynamic _report = _app.Reports.New();
                    _report.SelectionText = _strout;
                    _report.Name = "Output";
                    _outDoc.Add(_report);
                }
                if(_strerr.Length > 0)
                {
                    dynamic _report = _app.Reports.New();
                    _report.SelectionText = _strerr;
                    _report.Name = "Errors";
                    _outDoc.Add(_report);
                }
            }

            // update downstream document back to the host
            Globals["DownstreamDocument"] = _ambientValues["DownstreamDocument"] ?? _returnValue;
            // clean ambient values
            foreach (var _key in _ambientValues.Keys.ToList())
            {
                // Values are cleared only after results have been read, so the factory's
                // dictionary does not keep host objects alive.
                _ambientValues[_key] = null;
            }
            // Exception handling
            if (_compileException != null)
            {
                throw _compileException;
            }
            else if (_executeException != null)
            {
                // When an inner exception exists, its details go into an Exceptions report before
                // rethrowing, so the host shows it alongside the other output.
                if (_executeException.InnerException != null)
                {
                    dynamic _app = Globals["Application"];
                    dynamic _outDoc = Globals["OutputContainer"];
                    dynamic _report = _app.Reports.New();
                    // do a bit of formatting 
                    StringBuilder _err_report = new StringBuilder();
                    _err_report.AppendLine(_executeException.Message);
                    _err_report.AppendLine(_executeException.InnerException.ToString());
                    _report.SelectionText = _err_report.ToString();
                    _report.Name = "Exceptions";
                    _outDoc.Add(_report);
                }
                throw _executeException;
            }
        }
        // Properties
        public string SampleScript { get { return global::RoslynEngine.Properties.Resources.DefaultScript; } }
        public string Name { get { return "C#"; } }
        public IDictionary<string, object> Globals { get { return m_Globals;} }
    }
}
