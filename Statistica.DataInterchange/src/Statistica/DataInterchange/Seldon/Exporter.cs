using System;
using System.IO;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Seldon.Protos;
using STATISTICA;

namespace Statistica.DataInterchange.Seldon
{
    /// <summary>
    /// Writes a worksheet as one Seldon message: DefaultData with the variable names and an ndarray
    /// that holds one list per case. Numbers stay numbers, text stays text and missing data is null,
    /// so Importer can read the columns back with their types.
    /// </summary>
    public class Exporter
    {
        public static void Export(_Spreadsheet spreadsheet, string pathName, bool bOverwrite = false)
        {
            // CreateNew makes Export throw if the file exists, unless bOverwrite is set.
            using (FileStream fileStream = File.Open(pathName, bOverwrite ? FileMode.Create : FileMode.CreateNew))
            {
                Export(spreadsheet, fileStream);
            }
        }

        public static void Export(_Spreadsheet ss, Stream stream)
        {
            DefaultData defaultData = new DefaultData { Ndarray = new ListValue() };
            int spreadsheetCases = ss.NumberOfCases;
            int spreadsheetVars = ss.NumberOfVariables;
            for (int j = 1; j <= spreadsheetVars; j++)
            {
                defaultData.Names.Add(ss.StripFormatting(ss[j]));
            }
            if (spreadsheetCases > 0 && spreadsheetVars > 0)
            {
                // Missing data comes back empty, text variables as strings and the others as numbers.
                dynamic data = ss.GetData2(1, spreadsheetCases, 1, spreadsheetVars, GetDataOptions.scMDAsEmpty);
                for (int i = 0; i < spreadsheetCases; i++)
                {
                    ListValue row = new ListValue();
                    for (int j = 0; j < spreadsheetVars; j++)
                    {
                        row.Values.Add(ToSeldonValue(data[i + 1, j + 1]));
                    }
                    defaultData.Ndarray.Values.Add(new Value { ListValue = row });
                }
            }
            new SeldonMessage { Data = defaultData }.WriteTo(stream);
            stream.Flush();
        }

        private static Value ToSeldonValue(object o)
        {
            if (o == null || o is DBNull)
                return Value.ForNull();
            if (o is string)
                return Value.ForString((string)o);
            if (o is bool)
                return Value.ForBool((bool)o);
            // Anything else must be a number; a date or any other kind throws here.
            return Value.ForNumber(Convert.ToDouble(o));
        }
    }
}
