/*
 * Turns either a directory of files or the cases of a spreadsheet into TextMinerDoc items. The
 * directory constructor keeps a lazy, extension-filtered file list. The spreadsheet constructor
 * instead fills InputFiles with case numbers "1" to N as strings. Whether InputSS is set tells
 * LazilyReadFiles which branch to take. Documents is deferred, so nothing is read until it is
 * enumerated.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.IO; 
using STATISTICA;
using System.Text; 
namespace AlreRen.DataMinerNodes.Model 
{
	internal class DumpFileReader 
	{
		internal readonly IEnumerable<string> InputFiles; 
		internal readonly int FilesCount; 
		private readonly int[] InputVars; 
		private Spreadsheet InputSS {get;set;}
		internal IEnumerable<TextMinerDoc> Documents { 
			get 
			{ 
				return InputFiles.SelectMany(file => LazilyReadFiles(file)); 
			} 
		} 
		
		internal DumpFileReader(string filesDirectory, string fileTypes = "*.xml") 
		{ 
			InputFiles = GetFiles(filesDirectory, fileTypes); 
			// Count() walks the directory once here; InputFiles stays lazy, so enumerating
			// Documents lists the directory again.
			FilesCount = InputFiles.Count(); 
			InputVars = null; 
		} 
		internal DumpFileReader(Spreadsheet pInput, int[] inputVars) 
		{ 
			InputSS = pInput; 
			InputVars = inputVars; 
			FilesCount = pInput.NumberOfCases; 
			InputFiles = Enumerable.Range(1, FilesCount).Select((i=>i.ToString())).ToArray(); 
		} 

		private IEnumerable<string> GetFiles(string sPath, string fileTypes) 
		{ 
			string[] exts= { "html", "xml", "odf", "pdf", "epub", "rtf", "txt", "csv", "doc", "docx", "xls", "xlsx" }; 
			// Any pattern other than "*.*" replaces the defaults, e.g. "*.xml;*.pdf" becomes
			// {"xml","pdf"}; the match below is a case-insensitive suffix test on the full path.
			if (string.Compare("*.*", fileTypes) != 0) 
			{ 
				exts = fileTypes.Split(';').Select(s => s.Replace("*.", "")).ToArray(); 
			} 
			return Directory.EnumerateFiles(sPath, "*.*").Where((file => exts.Any(x => file.EndsWith(x, StringComparison.OrdinalIgnoreCase)))); 
		} 
		private IEnumerable<TextMinerDoc> LazilyReadFiles(string file) 
		{ 
			if (InputSS == null) 
			{ 
				string content = Convert.ToBase64String(File.ReadAllBytes(file)); 
				yield return new TextMinerDoc { 
					Id = Path.GetFileName(file), 
					Content = content }; 
			} 
			else 
			{ 
				// In spreadsheet mode the "file" is a case number, so it is parsed back to the row
				// index.
				int index = Convert.ToInt32(file); 
				var content = new StringBuilder(); 
				foreach(var col in InputVars) 
				{ 
					content.AppendLine(InputSS.get_Text(index, col)); 
				} 
				yield return new TextMinerDoc { 
					Id = file, 
					Content = InputSS.StripFormatting(content.ToString()) }; 
			} 
		} 
	} 
}
