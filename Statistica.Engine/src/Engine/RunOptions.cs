/*
 * Gathers the arguments for one engine run: the objects to run, their parameters, file paths,
 * filter criteria and output choices. A fluent Builder accumulates these values and Build copies
 * them into a RunOptions. RunOptions can then grow further through AddRunObject and AddParameter,
 * and ToString renders the whole set as one command-line string. Parameters are always stored as
 * strings; the builder converts objects with ToString and dictionaries into a single YAML text.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;
using Statistica.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using YamlDotNet.Serialization;

namespace Statistica.Engine
{
	/// <summary>
	/// Null fields are omitted from ToString. RunObjects is rendered as bare positional values,
	/// while every other field becomes a named flag.
	/// </summary>
	public class RunOptions
	{
		public List<string> RunObjects { get; set; }
		[CanBeNull] public List<string> Parameters { get; set; }
		[CanBeNull] public string InputPath { get; set; }
		[CanBeNull] public string OutputPath { get; set; }
		[CanBeNull] public string ResultsWorkbookPathname { get; set; }
		[CanBeNull] public bool? OverwriteResultsWorkbook { get; set; }

		[CanBeNull] public string SqlCriteria { get; set; }
		[CanBeNull] public string LabelCriteria { get; set; }
		[CanBeNull] public string DateCriteria { get; set; }
		[CanBeNull] public bool? RunAsAnalysis { get; set; }
		[CanBeNull] public string ScriptEngineName { get; set; }
		[CanBeNull] public string WorkingDir { get; set; }
		[CanBeNull] public string OutputFormat { get; set; }

		/// <summary>
		/// The two lists are assigned by reference, not copied. Later additions through the same
		/// builder therefore also appear in RunOptions objects it already built.
		/// </summary>
		private RunOptions(Builder builder)
		{
			this.RunObjects = builder.RunObjects;
			this.ResultsWorkbookPathname = builder.ResultsWorkbookPathname;
			this.OverwriteResultsWorkbook = builder.OverwriteResultsWorkbook;
			this.InputPath = builder.InputPath;
			this.OutputPath = builder.OutputPath;
			this.SqlCriteria = builder.SqlCriteria;
			this.LabelCriteria = builder.LabelCriteria;
			this.DateCriteria = builder.DateCriteria;
			this.RunAsAnalysis = builder.RunAsAnalysis;
			this.ScriptEngineName = builder.ScriptEngineName;
			this.Parameters = builder.Parameters;
			this.WorkingDir = builder.WorkingDir;
			this.OutputFormat = builder.OutputFormat;
		}

		public RunOptions Clone()
		{
			return Helpers.Clone<RunOptions>(this);
		}

		/// <summary>
		/// A call with no arguments binds here. Calls with one or more strings go to the params
		/// overload, and sequences go to the IEnumerable overload.
		/// </summary>
		public static Builder NewBuilder() => new Builder();
		public static Builder NewBuilder([NotNull] IEnumerable<string> runObjects) => new Builder(runObjects);
		public static Builder NewBuilder([NotNull] params string[] runObjects) => new Builder(runObjects);

		/// <summary>
		/// Writes the run objects first, then each flag in a fixed order, each item with a leading
		/// space that the final Trim removes.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			if (RunObjects != null)
			{
				foreach (var runObject in RunObjects)
				{
					sb.Append(' ');
					sb.Append(runObject.QuoteStringIfSpaces());
				}
			}
			// A non-null but empty list still emits a bare --parameters flag.
			if (Parameters != null)
			{
				sb.Append(" --parameters");
				foreach (var parameter in Parameters)
				{
					sb.Append(' ');
					sb.Append(parameter.QuoteStringIfSpaces());
				}
			}
			if (InputPath != null)
			{
				sb.Append(" --input ");
				sb.Append(InputPath.QuoteStringIfSpaces());
			}
			if (OutputPath != null)
			{
				sb.Append(" --output ");
				sb.Append(OutputPath.QuoteStringIfSpaces());
			}
			if (ResultsWorkbookPathname != null)
			{
				sb.Append(" --results ");
				sb.Append(ResultsWorkbookPathname.QuoteStringIfSpaces());
			}
			if (OverwriteResultsWorkbook != null && OverwriteResultsWorkbook.Value)
			{
				sb.Append(" --overwrite");
			}
			if (SqlCriteria != null)
			{
				sb.Append(" --sql_criteria ");
				sb.Append(SqlCriteria.QuoteStringIfSpaces());
			}
			if (LabelCriteria != null)
			{
				sb.Append(" --label_criteria ");
				sb.Append(LabelCriteria.QuoteStringIfSpaces());
			}
			if (DateCriteria != null)
			{
				sb.Append(" --date_criteria ");
				sb.Append(DateCriteria.QuoteStringIfSpaces());
			}
			// For example, with no run objects and only OverwriteResultsWorkbook and RunAsAnalysis
			// set to true, the result is "--overwrite --run_as_analysis".
			if (RunAsAnalysis != null && RunAsAnalysis.Value)
			{
				sb.Append(" --run_as_analysis");
			}
			if (ScriptEngineName != null)
			{
				sb.Append(" --engine ");
				sb.Append(ScriptEngineName.QuoteStringIfSpaces());
			}
			if (WorkingDir != null)
			{
				sb.Append(" --working-dir ");
				sb.Append(WorkingDir.QuoteStringIfSpaces());
			}
			if (OutputFormat != null)
			{
				sb.Append(" --output-format ");
				sb.Append(OutputFormat.QuoteStringIfSpaces());
			}
			return sb.ToString().Trim();
		}

		/// <summary>
		/// Creates the list on first use, because RunObjects may have been set to null through its
		/// public setter.
		/// </summary>
		public void AddRunObject(string runObject)
		{
			if (RunObjects == null)
			{
				RunObjects = new List<string>();
			}
			RunObjects.Add(runObject);
		}

		/// <summary>
		/// Stores the ToString text of the argument, so passing null throws a
		/// NullReferenceException.
		/// </summary>
		public void AddParameter(object parameter)
		{
			if (Parameters == null)
			{
				Parameters = new List<string>();
			}
			Parameters.Add(parameter.ToString());
		}

		public class Builder
		{
			[CanBeNull] internal List<string> Parameters { get; set; }
			[CanBeNull] internal string InputPath { get; set; }
			[CanBeNull] internal string OutputPath { get; set; }
			[CanBeNull] internal string ResultsWorkbookPathname { get; set; }
			[CanBeNull] internal bool? OverwriteResultsWorkbook { get; set; }
			[CanBeNull] internal string SqlCriteria { get; set; }
			[CanBeNull] internal string LabelCriteria { get; set; }
			[CanBeNull] internal string DateCriteria { get; set; }
			[CanBeNull] internal bool? RunAsAnalysis { get; set; }
			[CanBeNull] internal string ScriptEngineName { get; set; }
			[CanBeNull] internal string WorkingDir { get; set; }
			[CanBeNull] internal string OutputFormat { get; set; }
			/// <summary>
			/// Starts as an empty list, so a builder never holds null RunObjects and Build always
			/// passes a non-null list.
			/// </summary>
			internal List<string> RunObjects { get; set; } = new List<string>();

			internal Builder([NotNull] IEnumerable<string> runObjects)
			{
				this.RunObjects.AddRange(runObjects);
			}

			internal Builder([NotNull] params string[] runObjects)
			{
				this.RunObjects.AddRange(runObjects);
			}

			internal Builder([NotNull] string runObject)
			{
				this.RunObjects.Add(runObject);
			}

			internal Builder()
			{}

			[NotNull]
			public Builder WithRunObjects([NotNull] IEnumerable<string> runObjects)
			{
				RunObjects.AddRange(runObjects);
				return this;
			}
			[NotNull]
			public Builder WithRunObjects([NotNull] params string[] runObjects)
			{
				RunObjects.AddRange(runObjects);
				return this;
			}
			[NotNull]
			public Builder WithRunObject([NotNull] string runObject)
			{
				RunObjects.Add(runObject);
				return this;
			}

			/// <summary>
			/// Converts each element with ToString and appends the results after any parameters
			/// already added, one entry per element.
			/// </summary>
			[NotNull]
			public Builder WithParameters<T>([NotNull] IEnumerable<T> parameters)
			{
				if (Parameters == null)
				{
					Parameters = new List<string>();
				}
				Parameters.AddRange(parameters.ConvertAll(x => x.ToString()));
				return this;
			}

			/// <summary>
			/// Same conversion as the generic overload, but for arguments listed directly in the
			/// call.
			/// </summary>
			[NotNull]
			public Builder WithParameters([NotNull] params object[] parameters)
			{
				if (Parameters == null)
				{
					Parameters = new List<string>();
				}

				Parameters.AddRange(parameters.ConvertAll(x => x.ToString()));
				return this;
			}

			/// <summary>
			/// Adds the string as a single entry. WithParameter does the same for any object by
			/// storing its ToString text.
			/// </summary>
			[NotNull]
			public Builder WithParameters([NotNull] string parameter)
			{
				if (Parameters == null)
				{
					Parameters = new List<string>();
				}
				Parameters.Add(parameter);
				return this;
			}
			[NotNull]
			public Builder WithParameter([NotNull] object parameter)
			{
				if (Parameters == null)
				{
					Parameters = new List<string>();
				}
				Parameters.Add(parameter.ToString());
				return this;
			}

			/// <summary>
			/// Serializes the whole dictionary with the YamlFlowEmitter and adds the trimmed YAML
			/// as one parameter entry, not one entry per key.
			/// </summary>
			[NotNull]
			public Builder WithParameters([NotNull] IDictionary<string, string> parameters)
			{
				if (Parameters == null)
				{
					Parameters = new List<string>();
				}

				var serializer = new SerializerBuilder().WithEventEmitter(next => new YamlFlowEmitter(next)).Build();
				var yml = serializer.Serialize(parameters).Trim();
				Parameters.Add(yml);
				return this;
			}

			[NotNull]
			public Builder WithInputPath([NotNull] string inputPath)
			{
				InputPath = inputPath;
				return this;
			}
			[NotNull]
			public Builder WithOutputPath([NotNull] string outputPath)
			{
				OutputPath = outputPath;
				return this;
			}

			[NotNull]
			public Builder WithResultsWorkbook([NotNull] string resultsWorkbookPathname)
			{
				ResultsWorkbookPathname = resultsWorkbookPathname;
				return this;
			}

			[NotNull]
			public Builder OverwritingResultsWorkbook(bool b)
			{
				OverwriteResultsWorkbook = b;
				return this;
			}

			[NotNull]
			public Builder WithSqlCriteria([NotNull] string sqlCriteria)
			{
				SqlCriteria = sqlCriteria;
				return this;
			}

			[NotNull]
			public Builder WithLabelCriteria([NotNull] string labelCriteria)
			{
				LabelCriteria = labelCriteria;
				return this;
			}

			[NotNull]
			public Builder WithDateCriteria([NotNull] string dateCriteria)
			{
				DateCriteria = dateCriteria;
				return this;
			}

			[NotNull]
			public Builder RunningWorkspaceAsAnalysisConfig(bool b)
			{
				RunAsAnalysis = b;
				return this;
			}

			[NotNull]
			public Builder WithScriptEngine([NotNull] string scriptEngineName)
			{
				ScriptEngineName = scriptEngineName;
				return this;
			}

			[NotNull]
			public Builder WithWorkingDir([NotNull] string workingDir)
			{
				WorkingDir = workingDir;
				return this;
			}

			[NotNull]
			public Builder WithOutputFormat([NotNull] string outputFormat)
			{
				OutputFormat = outputFormat;
				return this;
			}

			/// <summary>
			/// Can be called more than once. Each result shares the builder's current lists, as
			/// noted at the constructor.
			/// </summary>
			[NotNull]
			public RunOptions Build()
			{
				return new RunOptions(this);
			}
		}
	}
}
