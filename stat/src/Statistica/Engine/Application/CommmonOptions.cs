/*
 * Declares a "nosta" verb with one required message option, and a concrete CommonOptions subclass
 * that adds no members.
 */
using CommandLine;

namespace Statistica.Engine.Application
{
	[Verb("nosta", HelpText = "A verb that does not require Sta Library")]
	public class NoStaOptions : CommonOptions
	{
		[Option('m', "msg", Required = true, HelpText = "Repeater input.")]
		public string Msg
		{
			get;
			set;
		}
	}


	public class ConcreteCommonOptions : CommonOptions
	{
	}
}
