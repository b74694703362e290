/*
 * Turns a parsed options object back into a command-line string, keeping the positional value
 * argument directly after the verb. For the three mapped option types, it first formats a new
 * instance that holds only that value and strips the verb from the result. It then sets the value
 * to null on the caller's object, formats the whole object and restores the value in a finally
 * block. Finally it inserts the value text right after the verb. Any other options type is
 * formatted in one pass.
 */
using CommandLine;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Statistica.Engine.Application
{
	internal class CommandLineHelpers
	{
		private class ValueOptionInfo
		{
			public string VerbName { get; set; }
			public string ValueOptionName { get; set; }
		}

		/// <summary>
		/// The caller's object is changed for the length of the call, and the value goes back even
		/// if formatting throws. For example, a run that formats as "run a.svb" gives value text
		/// "a.svb ", and the rest formats as "run --log x", so the result is "run a.svb --log x".
		/// </summary>
		internal static string CommandLineToString(CommonOptions opts)
		{
			var valueOptions = new Dictionary<Type, ValueOptionInfo>
			{
				{ typeof(ValidateOptions), new ValueOptionInfo { VerbName = "validate", ValueOptionName = "MacrosToRun" } },
				{ typeof(ListenOptions), new ValueOptionInfo { VerbName = "listen", ValueOptionName = "Endpoint" } },
				{ typeof(RunOptions), new ValueOptionInfo { VerbName = "run", ValueOptionName = "RunObjects" } }
			};

			string valueArgs = null;
			string commandLine;
			PropertyInfo clearedProperty = null;
			object clearedValue = null;

			if (valueOptions.ContainsKey(opts.GetType()))
			{
				Type optsType = opts.GetType();
				ValueOptionInfo info = valueOptions[optsType];

				// Format the value option on its own, then strip the verb from it
				object valueOnly = Activator.CreateInstance(optsType);
				PropertyInfo property = optsType.GetProperty(info.ValueOptionName);
				property.SetValue(valueOnly, property.GetValue(opts));

				valueArgs = Parser.Default.FormatCommandLine<object>(valueOnly);

				string verbPrefix = info.VerbName + " ";
				int verbPos = valueArgs.IndexOf(verbPrefix);

				if (verbPos < 0)
					throw new Exception("Invalid command");

				// The trailing space keeps the inserted value apart from whatever option text
				// follows the verb.
				valueArgs = valueArgs.Remove(verbPos, verbPrefix.Length) + " ";

				// This clears the value on the caller's object until the full line is formatted,
				// then it is put back.
				clearedProperty = property;
				clearedValue = property.GetValue(opts);
				property.SetValue(opts, null);
			}

			try
			{
				// With the value cleared, this output holds the verb and the named options but not
				// the value.
				commandLine = Parser.Default.FormatCommandLine<CommonOptions>(opts);
			}
			finally
			{
				if (clearedProperty != null)
					clearedProperty.SetValue(opts, clearedValue);
			}

			if (valueArgs != null)
			{
				// IndexOf finds the first occurrence, so the value goes after the first "verb "
				// text in the line.
				string verbPrefix = valueOptions[opts.GetType()].VerbName + " ";
				int verbPos = commandLine.IndexOf(verbPrefix);

				if (verbPos < 0)
					throw new Exception("Invalid command");

				commandLine = commandLine.Insert(verbPos + verbPrefix.Length, valueArgs);
			}

			return commandLine;
		}
	}
}
