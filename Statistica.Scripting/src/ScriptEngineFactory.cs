/*
 * Finds script engine plugins among the DLLs in a ScriptEngines folder beside the executing
 * assembly, then hands out engines by language name or file extension. InitEngines fills the
 * static tables once per process and is guarded by a null check on s_Engines. During that scan the
 * resolve handler is attached, so an engine DLL or any of its dependencies can be found by simple
 * name. Every ScriptEngineBroker instance shares those static tables; an instance adds only a host
 * object, which it passes on to each engine it creates.
 */
namespace Statistica.Scripting
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Reflection;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	public class EngineInfo
	{
		public string Name;					// engine/language name
		public List<string> Extensions;		// list of extensions recognized by this script engine
		/// <summary>
		/// Only values above zero end up in the broker's icon table.
		/// </summary>
		public int Icon;					// index to preferred document/project icons
		public List<string> SupportedMappings; // a list of mapping types supported by this script engine
	}

	public class ScriptEngineBroker
	{
		private const string ScriptEnginesDir = "ScriptEngines";
		/// <summary>
		/// Maps each DLL's file name without extension to its full path, so "Foo.Engine.dll"
		/// becomes the key "Foo.Engine".
		/// </summary>
		static Dictionary<string, string> s_engineAssemblyNames;
		/// <summary>
		/// Keyed case-sensitively by language name and also by mapping name.
		/// </summary>
		static Dictionary<string, EngineDescriptor> s_Engines;
		static List<string> s_LanguageNames;
		/// <summary>
		/// Maps an extension to a language name, ignoring case; the first engine to claim an
		/// extension keeps it.
		/// </summary>
		static Dictionary<string, string> dict_FileExtensions;
		/// <summary>
		/// Maps a language name to the first extension it listed.
		/// </summary>
		static Dictionary<string, string> dict_FileAssociations;
		static Dictionary<string, int> dict_Icons;

		[DllImport("ole32.dll")]
		static extern int CreateObjrefMoniker([MarshalAs(UnmanagedType.IUnknown)] object pUnk, out IMoniker ppMk);

		[DllImport("ole32.dll")]
		static extern int CreateBindCtx(uint reserved, out IBindCtx ppbc);

		/// <summary>
		/// Runs once, because a non-null table makes it return at once. A missing folder makes
		/// GetFiles throw, and that exception reaches the caller.
		/// </summary>
		static void LoadEngineAssemblyNames()
		{
			if (s_engineAssemblyNames != null)
				return;

			s_engineAssemblyNames = new Dictionary<string, string>();
			string[] files = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ScriptEnginesDir));
			// Engines load in file-name order, which GetFiles does not promise on every file system.
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			for (int i = 0; i < files.Length; i++)
			{
				// The extension test ignores case, so ".DLL" files are listed too.
				if (Path.GetExtension(files[i]).Equals(".dll", StringComparison.CurrentCultureIgnoreCase))
					s_engineAssemblyNames[Path.GetFileNameWithoutExtension(files[i])] = files[i];
			}
		}

		/// <summary>
		/// Reduces the requested display name to its simple name, so "Foo, Culture=neutral" becomes
		/// "Foo". Returning null for a name not in the folder lets the load fail as usual.
		/// </summary>
		static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
		{
			Assembly A = null;
			LoadEngineAssemblyNames();
			string simpleName = new AssemblyName(args.Name).Name;
			if (s_engineAssemblyNames.ContainsKey(simpleName))
				A = Assembly.LoadFrom(s_engineAssemblyNames[simpleName]);
			return A;
		}

		static void InitEngines()
		{
			if (s_Engines != null)
				return;

			LoadEngineAssemblyNames();

			s_Engines = new Dictionary<string, EngineDescriptor>();
			s_LanguageNames = new List<string>();
			dict_FileExtensions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			dict_FileAssociations = new Dictionary<string, string>();
			dict_Icons = new Dictionary<string, int>();

			AppDomain.CurrentDomain.AssemblyResolve += MyResolveEventHandler;

			try
			{
				foreach (string asmb in s_engineAssemblyNames.Keys)
				{
					try
					{
						var assembly = Assembly.Load(asmb);

						foreach (Type ptype in assembly.GetExportedTypes())
						{
							// Matches the interface by full name, so only exported classes that
							// implement IScriptEngineFactory are created.
							if (ptype.IsClass && (ptype.GetInterface(typeof(IScriptEngineFactory).FullName) != null))
							{
								try
								{
									// Needs a public parameterless constructor; Initialize gets no
									// config.
									IScriptEngineFactory T = (IScriptEngineFactory)Activator.CreateInstance(ptype);
									T.Initialize();

									foreach (EngineInfo info in T.Engines)
									{
										// This throw lands in the catch below. It stops the rest
										// of this factory's engines from registering, but entries
										// it already added stay.
										if (s_Engines.ContainsKey(info.Name))
											throw new Exception(string.Format("duplicate language name {0}", info.Name));

										EngineDescriptor D = new EngineDescriptor();
										D.LanguageName = info.Name;
										D.EngineProvider = T;
										s_Engines.Add(info.Name, D);
										s_LanguageNames.Add(info.Name);

										// A mapping name gets a descriptor that points at the same
										// factory. It never overwrites an existing name and is not
										// listed in s_LanguageNames.
										foreach (dynamic s in info.SupportedMappings)
										{
											if (!s_Engines.ContainsKey(s))
											{
												EngineDescriptor N = new EngineDescriptor();
												N.LanguageName = s;
												N.EngineProvider = T;
												s_Engines.Add(s, N);
											}
										}

										// For engine "Py" with ".py" and ".pyw", each extension
										// not yet claimed maps to "Py", and "Py" is associated
										// with ".py".
										foreach (dynamic ext in info.Extensions)
										{
											if (!dict_FileExtensions.ContainsKey(ext))
												dict_FileExtensions.Add(ext, info.Name);

											if (!dict_FileAssociations.ContainsKey(info.Name))
												dict_FileAssociations.Add(info.Name, ext);
										}

										if (info.Icon > 0 && !dict_Icons.ContainsKey(info.Name))
											dict_Icons.Add(info.Name, info.Icon);
									}
								}
								catch (Exception)
								{
								}
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= MyResolveEventHandler;
			}
		}

		public ScriptEngineBroker()
		{
			InitEngines();
		}

		/// <summary>
		/// The default constructor leaves m_Host null, so engines receive a null host.
		/// </summary>
		public ScriptEngineBroker(object Host)
		{
			m_Host = Host;
			InitEngines();
		}

		private class EngineDescriptor
		{
			public string LanguageName;
			public IScriptEngineFactory EngineProvider;
		}

		private object m_Host;

		/// <summary>
		/// These accessors start discovery if needed and return the shared collections themselves,
		/// so a caller's changes alter what the broker sees.
		/// </summary>
		public static IEnumerable<string> SupportedLanguages()
		{
			if (s_LanguageNames == null)
				InitEngines();

			return s_LanguageNames;
		}

		public static Dictionary<string, string> SupportedFileExtensions()
		{
			if (dict_FileExtensions == null)
				InitEngines();

			return dict_FileExtensions;
		}

		public static Dictionary<string, string> AssociatedFileExtensions()
		{
			if (dict_FileAssociations == null)
				InitEngines();

			return dict_FileAssociations;
		}

		public static Dictionary<string, int> PreferredIcons()
		{
			if (dict_Icons == null)
				InitEngines();

			return dict_Icons;
		}

		/// <summary>
		/// s_Engines is filled by the constructor. Each call asks the factory for a new engine, and
		/// mapping names resolve as well.
		/// </summary>
		public IScriptEngine GetEngine(string name)
		{
			if (name == null || !s_Engines.ContainsKey(name))
				return null;
			return s_Engines[name].EngineProvider.CreateEngine(name, m_Host);
		}

		public string GetEngineNameFromExtension(string ext)
		{
			if (ext == null || !dict_FileExtensions.ContainsKey(ext))
				return null;

			return dict_FileExtensions[ext];
		}

		public IScriptEngine GetEngineByExtension(string ext)
		{
			if (ext == null || !dict_FileExtensions.ContainsKey(ext))
				return null;

			return GetEngine(dict_FileExtensions[ext]);
		}

		/// <summary>
		/// Builds an OBJREF moniker for the object and returns its display name. A failure HRESULT
		/// from CreateObjrefMoniker throws COMException.
		/// </summary>
		public static string ObjToMoniker(object Obj)
		{
			IMoniker pmk;
			if (CreateObjrefMoniker(Obj, out pmk) < 0)
				throw new COMException();

			IBindCtx pbc; CreateBindCtx(0, out pbc);
			string moniker;
			pmk.GetDisplayName(pbc, null, out moniker);
			return moniker;
		}
	}

	#region Engine callbacks INTERFACE
	// the following interfaces must be implemented by the host PROGRAM.
	public interface IEngineEvents
	{
		void OnCreate(bool IsNewNode, object pDataMiner, object pThisNode);
		void PostLoad(object pDataMiner, object pThisNode);
		void OnClose(object pDataMiner, object pThisNode);
	}
	#endregion

	/// <summary>
	/// Engines reach callers through GetEngine; the broker calls none of these members itself.
	/// </summary>
	public interface IScriptEngine
	{
		string Name { get; }
		string SampleScript { get; }
		IDictionary<string, object> Globals { get; }
		void Execute(string Code);
	}

	/// <summary>
	/// The broker uses only Initialize, Engines and CreateEngine; it never calls Name or
	/// ReleaseEngine.
	/// </summary>
	public interface IScriptEngineFactory
	{
		string Name { get; }
		void Initialize(string config = null);
		IEnumerable<EngineInfo> Engines { get; }
		IScriptEngine CreateEngine(string Name, object Host);
		void ReleaseEngine(IScriptEngine engine);
	}

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Resources
	{
		static global::System.Resources.ResourceManager resourceMan;


		static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}


		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The manager is created on first access and then reused.
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Caltelix.Scripting.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		/// When Culture is null, the resource manager uses the current UI culture.
		/// </summary>
		internal static string DefaultEnginesXML
		{
			get
			{
				return ResourceManager.GetString("DefaultEnginesXML", resourceCulture);
			}
		}
	}
}
