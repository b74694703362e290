using System.Collections;
using System.Globalization;
using System.Text;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Writes arrays as SVB macro text: Array("a", "b") for strings, Array(1, 2.5) for numbers;
    /// null for no array.
    /// </summary>
    public static class MacroRecordingHelper
    {
        public static string recordArray<T>(T[] array)
        {
            return Record(array);
        }

        public static string recordArray<T>(System.Collections.Generic.IEnumerable<T> list)
        {
            return Record(list);
        }

        public static string recordDoubleArray(double[] array)
        {
            return Record(array);
        }

        private static string Record(IEnumerable values)
        {
            if (values == null)
                return null;
            StringBuilder sb = new StringBuilder();
            foreach (object value in values)
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                if (value is string)
                    sb.Append('"').Append(((string)value).Replace("\"", "\"\"")).Append('"');
                else if (value is double)
                    sb.Append(((double)value).ToString("R", CultureInfo.InvariantCulture));
                else
                    sb.Append(System.Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            return "Array(" + sb.ToString() + ")";
        }
    }
}
