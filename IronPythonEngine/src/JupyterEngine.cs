/*
 * Runs Jupyter kernels behind the scripting-engine interface through one embedded IronPython
 * runtime. Initialize must run before anything else, because every static query and the
 * constructor read the shared interpreter, the jc object and the kernel list that it caches. Each
 * kernel entry is indexed with [0] as the kernel name passed to start_new_kernel and [1] as the
 * display name. Each instance starts its own kernel when it is built. Execute sends code to that
 * kernel, drains its messages until the request goes idle, routes the text into reports in
 * OutputContainer, and throws if the kernel reported an error.
 */
using Statistica.Scripting;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;
using IronPython.Hosting;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using System.Runtime.InteropServices;

using System.Collections;
using System.Runtime.CompilerServices;

namespace IronPythonEngine
{
    public class JupyterEngine : IScriptEngine
    {
        /// <summary>
        /// Shared by all instances and set only by Initialize; until then they are null.
        /// </summary>
        static ScriptEngine s_interp;
        static ScriptScope s_scope;
        static dynamic s_jc;
        static IEnumerable<dynamic> s_kernels;

        private readonly object Host;
        private readonly string m_techname;
        private readonly string m_friendlyname;
        /// <summary>
        /// m_km holds element 0 and m_kc element 1 of the pair start_new_kernel returns; Execute
        /// uses only m_kc.
        /// </summary>
        dynamic m_kc;
        dynamic m_km;
        /// <summary>
        /// Starts empty; callers must add "OutputContainer" and "Application" through Globals
        /// before Execute reads them.
        /// </summary>
        private Dictionary<string, object> m_Globals;

        static public void Initialize()
        {
            var opts = new Dictionary<string, dynamic>();
            opts.Add("Frames", true);

            // call only once 
            s_interp = Python.CreateEngine(opts);
            // The default paths are read first and appended after the bundled pythonlib and
            // site-packages folders, so bundled modules win on a name clash.
            var paths = s_interp.GetSearchPaths();
            var script0_path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pythonlib");
            var script1_path = System.IO.Path.Combine(script0_path, "site-packages");

            List<string> ctm = new List<string> { script0_path, script1_path };
            ctm.AddRange(paths);
            s_interp.SetSearchPaths(ctm);
            s_scope = s_interp.CreateScope();

            var script = new StringBuilder();
            script.AppendLine("from jupyter import *");
            // Running the import in s_scope is what defines the jc and allkernels variables read
            // on the next lines.
            s_interp.CreateScriptSourceFromString(script.ToString(), SourceCodeKind.Statements).Execute(s_scope);
            s_jc = s_scope.GetVariable("jc");

            s_kernels = s_scope.GetVariable("allkernels");
        }

        static public IEnumerable<string> EngineNames()
        {
            var kn = from p in s_kernels select (string)p[1];
            return kn;
        }

        static public JupyterEngine EngineFactory(string Name, object Host)
        {
            // Matches on the display name; if several kernels share it, FirstOrDefault takes the
            // first one's kernel name.
            var knd = from p in s_kernels where (p[1] == Name) select p;
            var kn = from p in knd select (string)p[0];
            var knf = kn.FirstOrDefault();

            if (knf == null) throw new ArgumentException("JupyterEngine has no kernel with this name", Name);
            return new JupyterEngine(Host, knf, Name);
        }

        static public Dictionary<string, string> FileExtensions()
        {
            return new Dictionary<string, string>();
        }

        static public Dictionary<string, string> FileAssociations()
        {
            var rv = new Dictionary<string, string>();
            var kn = from p in s_kernels select (string)p[1];
            foreach (string s in kn)
            {
                // Add throws on a repeated key, so two kernels with the same display name make
                // this method fail.
                rv.Add(s, ".PY");
            }
            return rv;
        }

        static public Dictionary<string, int> PreferredIcons()
        {
            var rv = new Dictionary<string, int>();
            var kn = from p in s_kernels select (string)p[1];
            foreach (string s in kn)
            {
                // Every kernel gets the same icon value.
                rv.Add(s, 0xEEF4);
            }
            return rv;
        }

        public JupyterEngine(object _Host, string KernelName, string FriendlyName)
        {
            Host = _Host;
            m_friendlyname = FriendlyName;
            m_techname = KernelName;

            m_Globals = new Dictionary<string, object>();

            // Starts one kernel for this instance, and it stays bound to this object.
            dynamic manager = s_jc.manager.start_new_kernel(kernel_name: KernelName);
            m_km = manager[0];
            m_kc = manager[1];
        }

        public class RemotePythonException : Exception
        {
            public RemotePythonException(string s)
                : base(s)
            {
                ;
            }
        }

        public void Execute(string Code)
        {
            // The dictionary indexer throws if either key is missing, before any code reaches the
            // kernel.
            dynamic OutputContainer = Globals["OutputContainer"];
            dynamic Application = Globals["Application"];

            // The returned message id is how replies to this request are told apart from other
            // traffic.
            String msg_id = (string)m_kc.execute(Code);
            String msg_buffer = msg_id;
            StringBuilder outputText = new StringBuilder();
            String errormsg = null;
            while (true)
            {
                // Blocks until a message arrives, so the loop only ends on the idle status below.
                dynamic msg = m_kc.iopub_channel.get_msg(block: true);

                // An idle status whose parent is this request means the kernel has published all
                // output for it.
                if (msg["parent_header"]["msg_id"] == msg_buffer && msg["msg_type"] == "status" && msg["content"]["execution_state"] == "idle")
                    break;

                // Error and stream messages are taken whatever their parent_header says; only
                // execute_result is checked against msg_id.
                if (msg["msg_type"] == "error")
                {
                    dynamic errors = msg["content"].get("traceback", null);
                    if (errors != null)
                    {
                        StringBuilder errBuilder = new StringBuilder();
                        // Strips colour escape sequences, so "\x1b[0;31mError\x1b[0m" becomes
                        // "Error".
                        Regex ansiEscape = new Regex(@"\x1b\[[0-9;]*m");
                        foreach (string l in errors)
                        {
                            outputText.AppendLine(ansiEscape.Replace(l, ""));
                            errBuilder.AppendLine(ansiEscape.Replace(l, ""));

                        }
                        // Only the first error is kept for the exception, but every traceback
                        // still goes into the output text.
                        if (errormsg == null)
                        {
                            errormsg = errBuilder.ToString();
                        }
                    }
                    // Used only when the message has no traceback.
                    if (errormsg == null)
                    {
                        errormsg = (string)msg["content"]["evalue"];
                    }
                }
                else if (msg["msg_type"] == "stream")
                {
                    if (msg["content"]["name"] == "stdout")
                    {
                        outputText.Append(msg["content"]["text"]);
                    }
                    else
                    {
                        dynamic onp = null;
                        // Scans every entry, so if several share the stream's name, the last one
                        // is used.
                        foreach (var p in OutputContainer)
                        {
                            if (p.Name == msg["content"]["name"])
                            {
                                onp = p;
                            }
                        }
                        if (onp == null)
                        {
                            // A stream such as stderr gets one report, created at most once. Later
                            // messages and later calls find it again in OutputContainer.
                            onp = Application.Reports.New();
                            onp.Name = msg["content"]["name"];
                            OutputContainer.Add(onp);
                        }
                        // Each message adds its text to the report's, as stdout's messages add to
                        // the script output.
                        onp.SelectionText += msg["content"]["text"];
                    }
                }
                else if (msg["msg_type"] == "execute_result" && msg["parent_header"]["msg_id"] == msg_id)
                {
                    // Only the plain-text form of the result is shown.
                    outputText.AppendLine((string)msg["content"]["data"]["text/plain"]);
                }
            }

            // Create result output first to avoid order issues while clearing
            if (outputText.Length > 0)
            {
                // Stdout, tracebacks and results all go into a single report, added only when
                // there is text.
                var onp = Application.Reports.New();
                onp.Name = "Script Output";
                onp.SelectionText = outputText.ToString();
                OutputContainer.Add(onp);
            }

            // Throw error if needed
            if (errormsg != null)
                throw new COMException(errormsg, unchecked((int)0x80004005));
        }

        public string SampleScript
        {
            get { return Resources.DefaultScript; }
        }

        public string Name
        {
            // Returns the display name, not the kernel name used to start the kernel.
            get { return m_friendlyname; }
        }

        public IDictionary<string, object> Globals
        {
            get { return m_Globals; }
        }
    }
}
