/*
 * Registers an engine named "IronPython" for .PY files and runs each script in a new IronPython
 * runtime. Execute first sets the module search paths, captures stdout and stderr in memory and
 * copies the Globals dictionary into a new scope. It then runs the code, and in a finally block
 * writes the scope's values back into Globals and removes host variables and COM objects from the
 * scope. Any captured text becomes "Output" or "Errors" reports added to the host's output
 * container. Globals is the only state kept between Execute calls.
 */
namespace IronPythonEngine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using Statistica.Scripting;
    using Microsoft.Scripting;
    using Microsoft.Scripting.Hosting;
    using IronPython;
    using IronPython.Hosting;
    using IronPython.Runtime;
    using IronPython.Modules;

    public class IronPythonEngineProvider : IScriptEngineFactory
    {
        public IronPythonEngineProvider()
        {
        }

        public string Name
        {
            get { return "IronPython"; }
        }

        public void Initialize(string config = null)
        {
        }

        public IEnumerable<EngineInfo> Engines
        {
            get
            {
                return new List<EngineInfo>
                {
                    new EngineInfo {
                        Name = "IronPython",
                        Extensions = new List<string> { ".PY" },
                        Icon = 0xEEF4,
                        SupportedMappings = new List<string>()
                    }
                };
            }
        }

        /// <summary>
        /// The name must match "IronPython" exactly, case included; any other name throws, and
        /// every successful call returns a new engine wrapping the given host.
        /// </summary>
        public IScriptEngine CreateEngine(string Name, object Host)
        {
            if (Name != "IronPython")
            {
                throw new ArgumentException("IronPythonEngine class only supports IronPython language");
            }
            else
            {
                return new IronPythonEngine(Host);
            }
        }

        public void ReleaseEngine(IScriptEngine engine)
        {
        }
    }


   
    public class IronPythonEngine : IScriptEngine
    {
        #region constructor and destructor
        private readonly object Host;
        /// <summary>
        /// Keys are set by the host; after each run their values are replaced with whatever the
        /// script left in the scope.
        /// </summary>
        private Dictionary<string, dynamic> m_Globals;

        public IronPythonEngine(object _Host)
        {
           
            Host = _Host;
            m_Globals = new Dictionary<string, dynamic>();
        }
        #endregion

        #region IScriptEngine members
        public void Execute(string Code)
        {
            // A fresh engine is built on every call, so Python state other than Globals does not
            // survive between calls; the "Frames" option turns on frame support in the runtime.
            var eng = IronPython.Hosting.Python.CreateEngine(new Dictionary<string, object> { { "Frames", true } });

            // update the search paths (ugly hack)
            var paths = eng.GetSearchPaths();
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var commondir = System.IO.Path.Combine(baseDir, "pythonlib");
            var distrodir = System.IO.Path.Combine(commondir, "site-packages");
            var newpaths = new List<string>{ commondir, distrodir};
            // Bundled pythonlib and its site-packages go before the engine's default paths, so
            // their modules are found first.
            newpaths.AddRange(paths);
            eng.SetSearchPaths(newpaths);

            var scope = eng.CreateScope();

            // redirect IO streams to memory
            MemoryStream stdoutStream = new MemoryStream();
            eng.Runtime.IO.SetOutput(stdoutStream, new StreamWriter(stdoutStream));
            MemoryStream stderrStream = new MemoryStream();
            eng.Runtime.IO.SetErrorOutput(stderrStream, new StreamWriter(stderrStream));

            // add user's site-packages location to search path
            string site_packages_py_exp =  "__import__('site').getusersitepackages()";
            var site_packages_source = eng.CreateScriptSourceFromString(site_packages_py_exp, SourceCodeKind.Expression);
            // The expression asks Python's site module for the user site-packages path, and
            // CreateDirectory makes that folder if it does not exist yet.
            string site_packages = site_packages_source.Execute<string>(scope);
            Directory.CreateDirectory(site_packages);

            // ensure user's site-packages and workspace folder are in search paths
            newpaths.Add(site_packages);
            newpaths.Add(baseDir);
            // newpaths still holds the earlier list, so the user site-packages folder and the base
            // directory are appended after all other paths.
            eng.SetSearchPaths(newpaths);

            // execute inout code
            var source = eng.CreateScriptSourceFromString(Code, SourceCodeKind.Statements);
            // Every host global is placed in the scope under its own key before the script runs,
            // so scripts see them as plain Python names.
            foreach (var kv in Globals)
            {
                scope.SetVariable(kv.Key, (object)kv.Value);
            }

            // The finally block runs even when the script raises, so globals and captured output
            // are handled before the exception reaches the caller.
            try
            {
                source.Execute(scope);
            }

            catch
            {
                throw;
            }
            finally
            {
                // copy variables back to our internal store
                foreach (var key in new List<string>(Globals.Keys))
                    Globals[key] = scope.GetVariable(key);

                // drop host variables and COM objects from the script scope
                foreach (var kvp in scope.GetItems().ToList())
                {
                    // A variable is removed if its name is a host global, or if its value is a COM
                    // object whatever its name; null values are removed only when they are
                    // globals.
                    if (Globals.ContainsKey(kvp.Key) || (kvp.Value != null && Marshal.IsComObject(kvp.Value)))
                        scope.RemoveVariable(kvp.Key);
                }

                // write output streams back to script engine console
                string stdout = ReadFromStream(stdoutStream);
                string stderr = ReadFromStream(stderrStream);
                // Reports are made only when something was printed, and this requires Globals to
                // hold "Application" and "OutputContainer", or the indexer throws
                // KeyNotFoundException.
                if (stdout.Length > 0 || stderr.Length > 0)
                {
                    var Application = Globals["Application"];
                    var OutputContainer = Globals["OutputContainer"];

                    // redirect stdout
                    if (stdout.Length > 0)
                    {
                        // Application and OutputContainer are dynamic, so Reports.New,
                        // SelectionText, Name and Add are all resolved at run time against the
                        // host objects.
                        dynamic Report = Application.Reports.New();
                        Report.SelectionText = stdout;
                        Report.Name = "Output";
                        OutputContainer.Add(Report);
                    }

                    // redirect stderr
                    if (stderr.Length > 0)
                    {
                        dynamic Report = Application.Reports.New();
                        Report.SelectionText = stderr;
                        Report.Name = "Errors";
                        OutputContainer.Add(Report);
                    }
                }

            }

            
            
        }

        private static string ReadFromStream(MemoryStream ms)
        {
            // The whole stream is read from position 0 and decoded as UTF-8; an empty stream gives
            // an empty string, which the caller treats as no output.
            var intBufferSize = (int)ms.Length;
            var buffer = new byte[intBufferSize];
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(buffer, 0, (int)ms.Length);
            return Encoding.GetEncoding("utf-8").GetString(buffer, 0, (int)ms.Length);
        }

        public string SampleScript => Resources.DefaultScript;

        public string Name => "IronPython";

        public IDictionary<string, dynamic> Globals
        {
            get { return m_Globals; }
        }
        #endregion
    }
}
