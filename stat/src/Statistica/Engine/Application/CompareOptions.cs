/*
 * Holds the compare verb's arguments: two required workbook paths, image and PNG switches, and a
 * number tolerance that defaults to 15.
 */
using CommandLine;

namespace Statistica.Engine.Application
{
	[Verb("compare", HelpText = "Compare two workbooks for content")]
	public class CompareOptions : CommonOptions
	{
		[Option('b', "baseline", Required = true, HelpText = "The baseline workbook")]
		public string BaselineWorkbookPath { get; set; }

		[Option('w', "workbook", Required = true, HelpText = "Workbook to compare to the baseline")]
		public string WorkbookPath { get; set; }

		/// <summary>
		/// Switches ending in "-off" default to false, so giving the switch sets the property to
		/// true.
		/// </summary>
		[Option("use-imgs-off", HelpText = "Use baseline PNG images of graphs for comparison (helpful for validation", Default = false)]
		public bool UseImagesOff { get; set; }

		[Option("use-made-imgs-off", HelpText = "Use PNG images in subdirectory of WorkbookPath", Default = false)]
		public bool UseMadeImagesOff { get; set; }

		[Option("prefer-png", HelpText = "When doing graph comparison, prefer PNG to SVG")]
		public bool PreferPNG { get; set; }

		/// <summary>
		/// HandleCompare copies this value into Program.DoubleTolerance before it starts the
		/// comparison.
		/// </summary>
		[Option("tolerance", HelpText = "Tolerance for comparing numbers. ULP differential", Default = 15)]
		public int DoubleTolerance { get; set; }
	}
}
