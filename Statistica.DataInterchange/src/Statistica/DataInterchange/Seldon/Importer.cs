using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Seldon.Protos;
using STATISTICA;

namespace Statistica.DataInterchange.Seldon
{
    /// <summary>
    /// Reads the DefaultData of a Seldon message into a new worksheet: its names become the variable
    /// names and its tensor, ndarray or tftensor the cases (rows) and variables (columns). A column
    /// that holds any text becomes a text variable; null and NaN become missing data.
    /// </summary>
    public class Importer
    {
        public static Spreadsheet Import(_Application app, string pathName)
        {
            using (FileStream fileStream = File.OpenRead(pathName))
            {
                return Import(app, fileStream);
            }
        }

        public static Spreadsheet Import(_Application app, Stream stream)
        {
            SeldonMessage message = SeldonMessage.Parser.ParseFrom(stream);
            if (message.DataOneofCase != SeldonMessage.DataOneofOneofCase.Data)
                throw new Exception("Unsupported Seldon message: it holds no DefaultData");
            DefaultData defaultData = message.Data;
            List<object[]> rows = GetRows(defaultData);
            int columns = rows.Count > 0 ? rows[0].Length : defaultData.Names.Count;

            Spreadsheet spreadsheet = (Spreadsheet)app.Spreadsheets.New();
            spreadsheet.SetSize(Math.Max(rows.Count, 1), columns);
            for (int j = 0; j < columns; j++)
            {
                if (j < defaultData.Names.Count && !string.IsNullOrEmpty(defaultData.Names[j]))
                    spreadsheet[j + 1] = defaultData.Names[j];
                List<string> texts = rows.Select(row => row[j] as string).Where(text => text != null).ToList();
                if (texts.Count > 0)
                    spreadsheet.VariableSetTextType(j + 1, Math.Max(1, texts.Max(text => text.Length)));
                else
                    spreadsheet.set_VariableType(j + 1, VariableType.scDouble);
            }
            for (int i = 0; i < rows.Count; i++)
            {
                // One whole case is written per call.
                spreadsheet.SetData(i + 1, 1, rows[i]);
            }
            spreadsheet.AutoFitVariables(true, true, true);
            return spreadsheet;
        }

        /// <summary>
        /// The cells of each row as double, string or null (missing data).
        /// </summary>
        private static List<object[]> GetRows(DefaultData defaultData)
        {
            List<object[]> rows = new List<object[]>();
            switch (defaultData.DataOneofCase)
            {
                case DefaultData.DataOneofOneofCase.Ndarray:
                    foreach (Value row in defaultData.Ndarray.Values)
                    {
                        // A flat ndarray is one case.
                        IEnumerable<Value> cells = row.KindCase == Value.KindOneofCase.ListValue ? row.ListValue.Values : new[] { row };
                        rows.Add(cells.Select(FromSeldonValue).ToArray());
                    }
                    break;
                case DefaultData.DataOneofOneofCase.Tensor:
                    AddRows(rows, defaultData.Tensor.Shape.Select(size => (long)size).ToList(), defaultData.Tensor.Values);
                    break;
                case DefaultData.DataOneofOneofCase.Tftensor:
                    Tensorflow.TensorProto tensor = defaultData.Tftensor;
                    AddRows(rows, tensor.TensorShape?.Dim.Select(dim => dim.Size).ToList() ?? new List<long>(), tensor.GetData());
                    break;
                default:
                    throw new Exception("Unsupported Seldon message: its DefaultData holds no tensor, ndarray or tftensor");
            }
            return rows;
        }

        /// <summary>
        /// Shape [cases, variables] in row-major order; a tensor of one dimension is one case.
        /// </summary>
        private static void AddRows(List<object[]> rows, List<long> shape, IList values)
        {
            int columns = shape.Count > 1 ? (int)shape[1] : values.Count;
            for (int start = 0; start + columns <= values.Count && columns > 0; start += columns)
            {
                object[] row = new object[columns];
                for (int j = 0; j < columns; j++)
                {
                    object value = values[start + j];
                    if (value is ByteString)
                        row[j] = ((ByteString)value).ToStringUtf8();
                    else if (value is bool)
                        row[j] = (bool)value ? 1d : 0d;
                    else
                        row[j] = FromNumber(Convert.ToDouble(value));
                }
                rows.Add(row);
            }
        }

        private static object FromSeldonValue(Value value)
        {
            switch (value.KindCase)
            {
                case Value.KindOneofCase.NumberValue:
                    return FromNumber(value.NumberValue);
                case Value.KindOneofCase.StringValue:
                    return value.StringValue;
                case Value.KindOneofCase.BoolValue:
                    return value.BoolValue ? 1d : 0d;
                case Value.KindOneofCase.NullValue:
                case Value.KindOneofCase.None:
                    return null;
                default:
                    throw new Exception("Unsupported Seldon value: a cell holds a " + value.KindCase);
            }
        }

        private static object FromNumber(double d)
        {
            return double.IsNaN(d) ? null : (object)d;
        }
    }
}
