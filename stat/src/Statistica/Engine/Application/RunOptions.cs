/*
 * Defines the run verb's options and the logic that reads its -p parameters. Each parameter may be
 * literal text, a local file path or an Enterprise path; GetParameterContent turns paths into
 * their text, and the classifier methods inspect it. YAML results are cached per index in two
 * arrays sized from ParametersArray when first used, so the parameter list is expected to stay
 * fixed afterwards. The parsed YAML mappings supply Globals dictionaries, the workspace Nodes
 * check and input descriptors, and the All* methods merge the per-index results.
 */
using CommandLine;
using CommandLine.Text;
using DICTIONARYLib;
using System;

using System.Collections.Generic;
using System.IO;
using System.Linq;

using YamlDotNet.Serialization;
using YamlDotNet.RepresentationModel;

namespace Statistica.Engine.Application
{
	[Verb("run", HelpText = "Run a Statistica task (macro, workspace)")]
	public class RunOptions : CommonOptions
	{
		public enum ObjectSource
		{
			/// <summary>
			/// Local is fixed at 0, so it is the default source of a new ObjectSpec.
			/// </summary>
			Local = 0,
			Enterprise
		}

		public enum ObjectType
		{
			/// <summary>
			/// Unknown comes first and is therefore 0, the default type of a new ObjectSpec.
			/// </summary>
			Unknown,
			Workspace,
			Macro,
			Spreadsheet,
			Workbook,
			Rules,
			AnalysisConfiguration,
			DataConfiguration,
			ScriptEngine,
			PMML,
			DMI
		}

		public struct ObjectSpec
		{
			public ObjectType type;
			public ObjectSource source;
		}

		/// <summary>
		/// One entry per parameter: null means the parameter has not been tested yet; otherwise it
		/// holds the cached ParameterIsYAML answer.
		/// </summary>
		protected bool?[] _parameters_are_yaml;
		/// <summary>
		/// One entry per parameter, holding the deserialized YAML mapping; ParseYamlParameter fills
		/// entries lazily.
		/// </summary>
		protected Dictionary<string,object>[] _yaml_dictionaries;


		/// <summary>
		/// CommandLineHelpers moves this positional list right after the verb when it rebuilds a
		/// command line.
		/// </summary>
		[Value(0, Required = true, HelpText = "Items/files to process/run", MetaName = "Run Objects")]
		public IList<string> RunObjects { get; set; }

		/// <summary>
		/// This property has no Option or Value attribute, so the parser never fills it from the
		/// command line.
		/// </summary>
		public ObjectSpec RunObjectSpec { get; set; }

		[Option('i', "input", HelpText = "Path for the 'active dataset' override")]
		public string InputData { get; set; }

		[Option('r', "results", HelpText = "Path for the results Workbook")]
		public string ResultsWorkbook { get; set; }

		[Option("overwrite", HelpText = "Overwrite the results Workbook (default is to append to the results Workbook, if it exists")]
		public bool OverwriteResultsWorkbook { get; set; }

		[Option("ss1", HelpText = "Flag to use Spreadsheets(1) as ActiveDataSet for macros")]
		public bool ss1 { get; set; }

		[Option('v', "validate", HelpText = "Source path name to validate the results against")]
		public string ValidateSource { get; set; }

		[Option('o', "output", HelpText = "Pathname for the result spreadsheet, or a path only for workspace outputs")]
		public string OutputData { get; set; }


		[Option("sql_criteria", HelpText = "File with SQL Criteria for extracting Enterprise Data")]
		public string SQLCriteria { get; set; }


		[Option("label_criteria", HelpText = "File with Label Criteria for extracting Enterprise Data")]
		public string LabelCriteria { get; set; }


		[Option("date_criteria", HelpText = "File with Date Criteria for extracting Enterprise Data")]
		public string DateCriteria { get; set; }


		[Option("number", HelpText = "Number output documents (helpful for validation)", Default = false)]
		public bool NumberOutputs { get; set; }

		[Option("make-imgs", HelpText = "Create images of graphs (helpful for validation)", Default = false)]
		public bool MakeImages { get; set; }

		[Option("use-imgs", HelpText = "Use baseline images of graphs for comparison (helpful for validation", Default = false)]
		public bool UseImages { get; set; }

		[Option("difference", HelpText = "File name for difference workbook during validation")]
		public string DifferenceWorkbookFileName { get; set; }

		[Option("prefer-png", HelpText = "When doing graph comparison, prefer PNG to SVG")]
		public bool PreferPNG { get; set; }


		[Option("run_as_analysis", HelpText = "When a deployed Workspace/Rules object is executed, run it as an Analysis Configuration. Default is to run as a Workspace or Rules.")]
		public bool RunAsAnalysis { get; set; }


		[Option("engine", HelpText = "Script Engine name to use to execute the specified file")]
		public string Engine { get; set; }

		[Option('p', "parameters", HelpText = "One or more parameters; string or array set as the Script Argument for macros or workspace node scripts; or a serialized Dictionary XML or YAML string (or filename) to add to the Workspace dictionary; or workspace parameterization XML/YAML")]
		public IEnumerable<string> Parameters {
			get { return _parametersArray; }
			// The setter copies the sequence into an array and keeps null as null; until the
			// setter runs, the value is an empty array.
			set { _parametersArray = value == null ? null : value.ToArray(); }
		}

		[Option("output-format", HelpText = "When specifying an output directory for workspace outputs, controls the format the outputs are saved in. Can be 'native' (the default), 'spotfire-data' (spreadsheets only, as sbdf), 'spotfire-visual' (spreadsheets as sbdf, graphs as svg, reports as html, and macros as html), or 'web' (spreadsheets as csv, graphs as svg, and reports as html.) Alternatively, you can specify the file types by specifying a comma separated list of extensions in the order spreadsheet, graph, report, macro; e.g., 'sbdf,svg,htm,svb' or 'sta,png,html,htm'")]
		public string OutputFormat { get; set; }

		private string[] _parametersArray = new string[0];

		public string[] ParametersArray {
			get { return _parametersArray; }
		}

		public bool ParameterIsDictionary(int idx)
		{
			return ParameterIsStatisticaDictionary(idx) || ParameterIsYAML(idx);
		}

		/// <summary>
		/// Needs text that starts with '&lt;' and has "&lt;AmorphicObject" after position 0. For
		/// example, "&lt;?xml?&gt;&lt;AmorphicObject&gt;" passes, but text that begins with
		/// "&lt;AmorphicObject" and has no later match fails.
		/// </summary>
		public bool ParameterIsParameterizedWorkspaceXML(int idx)
		{
			string content = GetParameterContent(idx);

			return (content.Length > 0 && content[0] == '<' && content.IndexOf("<AmorphicObject") > 0);
		}

		/// <summary>
		/// Checks only that the parameter names an existing local file or an Enterprise path; the
		/// content is not read.
		/// </summary>
		public bool ParameterIsFile(int idx)
		{
			string paramAsFile = ParametersArray[idx];

			if (File.Exists(paramAsFile))
				return true;

			if (Sta.IsEnterprisePath(paramAsFile, true))
				return true;

			return false;
		}

		/// <summary>
		/// An existing local file is read as text and an Enterprise path is replaced by its
		/// document text. Any other string, null included, is returned as it is.
		/// </summary>
		public string GetParameterContent(int idx)
		{
			string paramAsFile = ParametersArray[idx];

			if (paramAsFile != null)
			{
				if (File.Exists(paramAsFile))
				{
					paramAsFile = File.ReadAllText(paramAsFile);
				}
				else if (Sta.IsEnterprisePath(paramAsFile, true))
				{
					paramAsFile = Sta.GetBinaryDocument(paramAsFile).DataAsText;
				}
			}

			return paramAsFile;
		}

		public DICTIONARYLib._Dictionary ParameterAsStaDictionary(int idx)
		{
			// YAML is tested first, so a parameter that passes both tests is read as YAML.
			if (ParameterIsYAML(idx))
				return StaDictionaryFromYAMLParameter(idx);
			else if (ParameterIsStatisticaDictionary(idx))
				return StaDictionaryFromXMLParameter(idx);

			return null;
		}

		/// <summary>
		/// The first non-null dictionary becomes the accumulator, and later ones are merged into it
		/// with AddFrom. For example, parameters [text, yaml, xml] give the YAML dictionary with
		/// the XML entries added. The result is null when no parameter is a dictionary.
		/// </summary>
		public DICTIONARYLib._Dictionary AllParametersAsStaDictionary()
		{
			DICTIONARYLib._Dictionary result = null;

			for (int i = 0; i < ParametersArray.Length; ++i)
			{
				DICTIONARYLib.Dictionary d = null;

				if (ParameterIsYAML(i))
					d = (DICTIONARYLib.Dictionary)StaDictionaryFromYAMLParameter(i);
				else if (ParameterIsStatisticaDictionary(i))
					d = (DICTIONARYLib.Dictionary)StaDictionaryFromXMLParameter(i);

				if (result == null)
					result = d;
				else if (d != null)
					result.AddFrom(d);
			}

			return result;
		}

		/// <summary>
		/// Returns an empty dictionary, not null, when the parameter is neither form.
		/// </summary>
		public Dictionary<string, object> ParameterAsGenericDictionary(int idx)
		{
			var staDict = ParameterAsStaDictionary(idx);
			var dictionary = new Dictionary<string, object>();

			if (staDict != null)
			{
				foreach (string key in staDict.Keys as Array)
				{
					object k = key;
					// get_Item takes its key by reference, so the string key is first copied into
					// an object variable.
					dictionary[key] = staDict.get_Item(ref k);
				}
			}

			return dictionary;
		}

		public Dictionary<string, object> AllParametersAsGenericDictionary()
		{
			var staDict = AllParametersAsStaDictionary();
			var dictionary = new Dictionary<string, object>();

			if (staDict != null)
			{
				foreach (string key in staDict.Keys as Array)
				{
					object k = key;
					dictionary[key] = staDict.get_Item(ref k);
				}
			}

			return dictionary;
		}

		/// <summary>
		/// The check is against the resolved content, so leading whitespace before "&lt;Variables"
		/// makes it fail.
		/// </summary>
		public bool ParameterIsStatisticaDictionary(int idx)
		{
			var paramAsText = GetParameterContent(idx);

			return paramAsText.StartsWith("<Variables");
		}

		public bool ParameterIsYAML(int idx)
		{
			if (_parameters_are_yaml == null)
				_parameters_are_yaml = Enumerable.Repeat((bool?)null, ParametersArray.Length).ToArray();

			// A cached answer skips both the file checks and a second YAML parse.
			if (_parameters_are_yaml[idx].HasValue)
				return _parameters_are_yaml[idx].Value;

			// False is stored first, so every path through the method leaves a cached answer.
			_parameters_are_yaml[idx] = false;

			string paramAsText = ParametersArray[idx];

			if (File.Exists(paramAsText) || Sta.IsEnterprisePath(paramAsText, true))
			{
				// An existing file or Enterprise path ending in ".yaml", in any letter case,
				// counts as YAML without being read.
				if (String.Compare(Path.GetExtension(paramAsText), ".yaml", true) == 0)
				{
					_parameters_are_yaml[idx] = true;
					return _parameters_are_yaml[idx].Value;
				}
			}

			// Other parameters are parsed as the literal parameter text, not file contents. "a: 1"
			// gives a mapping and true, "hello" gives a scalar and false, and an empty string has
			// no documents, so Documents[0] throws and the result is false.
			try
			{
				var yaml = new YamlStream();
				yaml.Load(new StringReader(paramAsText));

				_parameters_are_yaml[idx] = yaml.Documents[0].RootNode is YamlMappingNode;
			}
			catch (Exception)
			{
				_parameters_are_yaml[idx] = false;
			}

			return _parameters_are_yaml[idx].Value;
		}

		private DICTIONARYLib._Dictionary StaDictionaryFromXMLParameter(int idx)
		{
			string content = GetParameterContent(idx);

			// A new dictionary is created on each call and filled from the XML content.
			DICTIONARYLib._Dictionary result = new DICTIONARYLib.DictionaryClass();
			result.Load(content);

			return result;
		}

		protected void ParseYamlParameter(int idx)
		{
			if (_yaml_dictionaries == null)
				_yaml_dictionaries = new Dictionary<string, object>[ParametersArray.Length];

			// A stored mapping is reused, so each parameter is deserialized at most once.
			if (_yaml_dictionaries[idx] != null)
				return;

			string paramAsText = ParametersArray[idx];

			if (File.Exists(paramAsText) || Sta.IsEnterprisePath(paramAsText, true))
			{
				// Only ".yaml" paths are read from disk or Enterprise; other text is deserialized
				// as it stands.
				if (String.Compare(Path.GetExtension(paramAsText), ".yaml", true) == 0)
				{
					paramAsText = GetParameterContent(idx);
				}
			}

			var sr = new StringReader(paramAsText);

			// DictionaryNodeTypeResolver makes a mapping under a Globals key become a
			// Dictionary<string, string>, which StaDictionaryFromYAMLParameter casts to.
			var d = new DeserializerBuilder()
				.WithNodeTypeResolver(new InputDescriptorNodeTypeResolver())
				.WithNodeTypeResolver(new DictionaryNodeTypeResolver())
				.Build();

			_yaml_dictionaries[idx] = d.Deserialize<Dictionary<string, object>>(sr);
		}

		public bool ParameterContainsWorkspaceParameters(int idx)
		{
			if (!ParameterIsYAML(idx))
				return false;

			if (_yaml_dictionaries == null || _yaml_dictionaries[idx] == null)
				ParseYamlParameter(idx);

			// Top-level "Nodes" key marks workspace parameterization.
			return _yaml_dictionaries[idx].ContainsKey("Nodes");
		}

		/// <summary>
		/// Returns null when the parameter is not YAML or has no InputDescriptors key.
		/// </summary>
		public List<InputDescriptorHelper> GetInputDescriptorsFromYAMLParameter(int idx)
		{
			if (!ParameterIsYAML(idx))
				return null;

			if (_yaml_dictionaries == null || _yaml_dictionaries[idx] == null)
				ParseYamlParameter(idx);

			if (_yaml_dictionaries[idx].ContainsKey("InputDescriptors"))
				return (List<InputDescriptorHelper>)_yaml_dictionaries[idx]["InputDescriptors"];

			return null;
		}

		/// <summary>
		/// The first non-null list is the one cached for its parameter, and later lists are
		/// appended to it in place. The result is null when no parameter has descriptors.
		/// </summary>
		public List<InputDescriptorHelper> GetInputDescriptorsFromAllYAMLParameters()
		{
			List<InputDescriptorHelper> result = null;

			for (int i = 0; i < ParametersArray.Length; ++i)
			{
				var ids = GetInputDescriptorsFromYAMLParameter(i);

				if (result == null)
					result = ids;
				else if (ids != null)
					result.AddRange(ids);
			}

			return result;
		}

		/// <summary>
		/// Returns an empty dictionary, not null, when the parameter is not YAML.
		/// </summary>
		public DICTIONARYLib._Dictionary StaDictionaryFromYAMLParameter(int idx)
		{
			DICTIONARYLib._Dictionary result = new DICTIONARYLib.DictionaryClass();

			if (!ParameterIsYAML(idx))
				return result;

			if (_yaml_dictionaries == null || _yaml_dictionaries[idx] == null)
				ParseYamlParameter(idx);

			// With a Globals key, only the entries under Globals are copied, and the rest of the
			// mapping is ignored.
			if (_yaml_dictionaries[idx].ContainsKey("Globals"))
			{
				foreach (var kvp in (Dictionary<string, string>)_yaml_dictionaries[idx]["Globals"])
				{
					object key = kvp.Key, o = kvp.Value;

					result.Set(ref key, ref o);
				}
			}
			else
			{
				// Without Globals, top-level string values are copied. For {a: x, b: [1, 2]}, a is
				// set first, then b's list clears the dictionary and the loop stops, leaving it
				// empty.
				foreach (var kvp in _yaml_dictionaries[idx])
				{
					if (kvp.Value is string)
					{
						object key = kvp.Key, value = kvp.Value as string;
						result.Set(ref key, ref value);
					}
					else
					{
						// Put out a blank dictionary if at least one value is not a string
						result.RemoveAll();
						break;
					}
				}
			}

			return result;
		}
	}

	/// <summary>
	/// Shares the previous event and its scalar text across all instances through static fields.
	/// When a scalar "Globals" is followed directly by a mapping start, it forces
	/// Dictionary&lt;string, string&gt;. Returning false lets other resolvers or the default
	/// decide.
	/// </summary>
	public class DictionaryNodeTypeResolver : INodeTypeResolver
	{
		protected static YamlDotNet.Core.Events.NodeEvent _prev_event;
		protected static string _prev_value;

		bool INodeTypeResolver.Resolve(YamlDotNet.Core.Events.NodeEvent nodeEvent, ref Type currentType)
		{
			bool result_found = false;

			if (_prev_event is YamlDotNet.Core.Events.Scalar &&
				_prev_value == "Globals" &&
				nodeEvent is YamlDotNet.Core.Events.MappingStart)
			{
				currentType = typeof(Dictionary<string, string>);
				result_found = true;
			}

			// The event is recorded on every call so the next call can see what came just before
			// it.
			_prev_event = nodeEvent;

			if (nodeEvent is YamlDotNet.Core.Events.Scalar)
				_prev_value = (nodeEvent as YamlDotNet.Core.Events.Scalar).Value;
			else
				_prev_value = null;

			return result_found;
		}
	}
}
