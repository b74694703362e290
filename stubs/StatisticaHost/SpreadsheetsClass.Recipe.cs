// Stand-in for the STATISTICA host application: opening a spreadsheet file of the stand-in (the .sta
// that SaveAs writes, see SpreadsheetClass.get_ContentData), as the Data Miner Recipe (AlreRen.DataMinerRecipe) does. A file
// that is open already gives its open spreadsheet, as in the host.
using System;
using System.IO;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SpreadsheetsClass
    {
        public object Open(string FileName, bool Visible = false)
        {
            string path = Path.GetFullPath(FileName);
            SpreadsheetClass open = spreadsheets.Find(s => !s.Closed && string.Equals(s.FullName, path, StringComparison.Ordinal));
            if (open != null)
                return open;
            if (!File.Exists(path))
                throw new FileNotFoundException("No such spreadsheet file", FileName);
            var spreadsheet = (SpreadsheetClass)New(Path.GetFileNameWithoutExtension(path));
            spreadsheet.ImportData(FileFormat.scSTACompressedBase64, File.ReadAllText(path));
            spreadsheet.FullName = path;
            return spreadsheet;
        }

        // The stand-in writes nothing back unasked, so read-only is the same.
        public object OpenReadOnly(string FileName, bool Visible = false) => Open(FileName, Visible);
    }
}
