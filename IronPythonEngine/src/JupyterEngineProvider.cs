/*
 * Exposes engines provided by JupyterEngine to the scripting host. Initialize must run first,
 * because it calls JupyterEngine.Initialize before the engine lists are read. GetEngines builds
 * one EngineInfo per engine name from the name, extension, association and icon tables, and
 * CreateEngine passes requests straight to JupyterEngine.EngineFactory.
 */
namespace IronPythonEngine
{
    using System.Collections.Generic;
    using System.Linq;
    using Statistica.Scripting;
    using Microsoft.CSharp.RuntimeBinder;

    public class JupyterEngineProvider : IScriptEngineFactory
    {
        public JupyterEngineProvider()
        {
        }

        public string Name
        {
            get { return "Jupyter"; }
        }

        public void Initialize(string config = null)
        {
            JupyterEngine.Initialize();
        }

        public IEnumerable<EngineInfo> Engines
        {
            get { return GetEngines(); }
        }

        /// <summary>
        /// With names ["X"], association X→".a" and extensions {".a":X, ".b":X, ".c":Y}, X gets
        /// [".a", ".b"]: the preferred extension comes first and is not repeated. Null names yield
        /// an empty list, and each name needs entries in icons and assoc.
        /// </summary>
        public IEnumerable<EngineInfo> GetEngines()
        {
            var names = JupyterEngine.EngineNames();
            var exts = JupyterEngine.FileExtensions();
            var assoc = JupyterEngine.FileAssociations();
            var icons = JupyterEngine.PreferredIcons();
            var infos = new List<EngineInfo>();

            if (names != null)
            {
                foreach (string name in names)
                {
                    var ei = new EngineInfo()
                    {
                        Name = name,
                        Icon = icons[name],
                        SupportedMappings = new List<string>(),
                    };

                    var preferredExt = assoc[name];
                    ei.Extensions = new List<string> { preferredExt };
                    var e = exts.Where(p => p.Value == name && p.Key != preferredExt).Select(p => p.Key).ToList();
                    ei.Extensions.AddRange(e);

                    infos.Add(ei);
                }
            }

            return infos;
        }

        public IScriptEngine CreateEngine(string Name, object Host)
        {
            return JupyterEngine.EngineFactory(Name, Host);
       
        }

        public void ReleaseEngine(IScriptEngine engine)
        {
        }
    }
}
