/*
 * Exposes a Python scripting engine provider by loading an XML configuration for PythonEngine and
 * describing each of its engines. Initialize finds the XML and passes its root to
 * PythonEngine.Initialize. Engines combines PythonEngine's names, mappings, icons and extensions
 * into EngineInfo records. CreateEngine hands construction to PythonEngine.EngineFactory.
 */
using Statistica.Scripting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace PythonEngine
{
  public class PythonEngineProvider : IScriptEngineFactory
  {
    public PythonEngineProvider()
    {}

    public string SampleScript
    {
      get { return ""; }
    }

    public string Name
    {
      get { return "CPython"; }
    }

    public void Initialize(string config = null)
    {
      XDocument doc = null;
      if (config != null)
      {
        // Text containing an XML declaration is parsed as the document itself; any other text is
        // loaded as a file path or URI.
        if (config.Contains("<?xml"))
        {
          doc = XDocument.Parse(config);
        }
        else
        {
          doc = XDocument.Load(config);
        }
      }

      if (doc == null)
      {
        // The per-user copy under LocalApplicationData is tried first, then a file beside the
        // assembly; if both loads throw, doc stays null and PythonEngine is left uninitialized.
        try
        {
          try
          {
            doc = XDocument.Load(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "AlreRen", "STATISTICA", "PythonEngine.XML"));
          }
          catch (Exception)
          {
            doc = XDocument.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PythonEngine.XML"));
          }
        }
        catch (Exception)
        {
        }
      }

      if (doc != null)
      {
        PythonEngine.Initialize(doc.Root);
      }
    }

    public IEnumerable<EngineInfo> Engines
    {
      get
      {
        var names = PythonEngine.EngineNames();
        var supportedMappings = PythonEngine.SupportedMappings().ToList();
        var fileExtensions = PythonEngine.FileExtensions();
        var fileAssociations = PythonEngine.FileAssociations();
        var engineIcons = PythonEngine.PreferredIcons();

        var engines = new List<EngineInfo>();
        if (names != null)
        {
          foreach(var name in names)
          {
            var engine = new EngineInfo();
            engine.Name = name;
            engine.Icon = engineIcons[name];
            engine.SupportedMappings = new List<string>();
            foreach (var mapping in supportedMappings)
            {
              // A mapping joins this engine only when PythonEngine resolves it to exactly this
              // name.
              if (PythonEngine.ResolvedName(mapping) == name)
                engine.SupportedMappings.Add(mapping);
            }
            // The preferred extension goes first, followed by other extensions mapped to the same
            // engine, e.g. {".py"→A, ".pyw"→A} with preferred ".py" gives [".py", ".pyw"].
            var preferredExt = fileAssociations[name];
            engine.Extensions = new List<string>() { preferredExt };
            var alternatives = (from p in fileExtensions where p.Value == name && p.Key != preferredExt select p.Key).ToList();
            engine.Extensions.AddRange(alternatives);
            engines.Add(engine);
          }
        }
        return engines;
      }
    }

    public IScriptEngine CreateEngine(string Name, object Host)
    {
      return PythonEngine.EngineFactory(Name, Host);
    }

    public void ReleaseEngine(IScriptEngine engine)
    {
    }
  }
}
