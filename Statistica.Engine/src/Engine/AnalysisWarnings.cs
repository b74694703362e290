using JetBrains.Annotations;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using YamlDotNet.Serialization;

namespace Statistica.Engine
{
	/// <summary>
	/// Represents an analysis warnings object that can be serialized to YAML.
	/// </summary>
	public class AnalysisWarnings
	{
		/// <summary>
		/// Serializes the object to YAML, optionally including a header.
		/// </summary>
		/// <param name="includeHeader">Whether to include the YAML header/footer.</param>
		/// <returns>YAML representation of the analysis warnings.</returns>
		public string ToYaml([NotNull] bool includeHeader)
		{
			// The header lines "---" and "..." mark the start and end of a YAML document, matching
			// the markers ExecutionResult looks for in the engine's error text.
			var stringWriter = new StringWriter();
			if (includeHeader)
			{
				stringWriter.WriteLine("---");
			}

			new Serializer().Serialize(stringWriter, this);

			if (includeHeader)
			{
				stringWriter.WriteLine("...");
			}

			return stringWriter.ToString();
		}
		/// <summary>
		/// Reads one YAML document into an AnalysisWarnings; invalid YAML throws, which
		/// ExecutionResult catches.
		/// </summary>
		public static AnalysisWarnings FromYaml([NotNull] string yaml)
		{
			var input = new StringReader(yaml);

			return new DeserializerBuilder()
				.Build()
				.Deserialize<AnalysisWarnings>(input);
		}

		/// <summary>
		/// The list of warnings (where each warning is a dictionary of key/values)
		/// </summary>
		public List<Dictionary<string, string>> Warnings { get; set; } = new List<Dictionary<string, string>>();
	}
}
