using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using STATISTICA;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Helpers shared by the nodes and solutions: variable lists, missing data, normal
    /// distribution, WPF hosting. Dialogs and deployment that the host itself draws are its
    /// exported functions (Funcs.Host.cs).
    /// </summary>
    public static partial class Funcs
    {
        /// <summary>The host's default missing-data value.</summary>
        public const double DefaultMD = -9999.0;

        public enum VariableListTextFlag
        {
            VariableListTextFlag_Normal = 0,
            VariableListTextFlag_FilterLongVariableNamesTextLength = 1,
        }

        /// <summary>Longest tooltip text for a variable list under the filtering flag.</summary>
        private const int MaxVariableListTextLength = 1024;

        public static double GetDefaultMD()
        {
            return DefaultMD;
        }

        public static bool CheckForDefaultMD(double value)
        {
            return value == DefaultMD;
        }

        public static bool CheckForNaN(double value)
        {
            return double.IsNaN(value);
        }

        /// <summary>The payload bits of a NaN (the mantissa without the quiet bit).</summary>
        public static long GetNanPayload(double value)
        {
            return BitConverter.DoubleToInt64Bits(value) & 0x0007FFFFFFFFFFFFL;
        }

        public static bool IsNumeric(string text)
        {
            double d;
            return IsNumeric(text, out d);
        }

        public static bool IsNumeric(string text, out double value)
        {
            value = 0;
            return text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public static T[] ConvertToArray<T>(object value)
        {
            return HelperFunctions.ConvertToArray<T>(value);
        }

        public static object[] ArrayToObjectArray<T>(T[] array)
        {
            if (array == null)
                return null;
            object[] result = new object[array.Length];
            Array.Copy(array, result, array.Length);
            return result;
        }

        public static byte[] ReadAllBytesFromStream(Stream stream, long length)
        {
            byte[] buffer = new byte[length];
            int offset = 0;
            while (offset < length)
            {
                int read = stream.Read(buffer, offset, (int)(length - offset));
                if (read <= 0)
                    break;
                offset += read;
            }
            if (offset < length)
                Array.Resize(ref buffer, offset);
            return buffer;
        }

        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            return ViewModel.ViewModelBase.FindParent<T>(child);
        }

        /// <summary>The screen's DPI against the 96 DPI that WPF lays out in.</summary>
        public static void GetDPIRatio(ref double horizontalRatio, ref double verticalRatio)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                horizontalRatio = g.DpiX / 96.0;
                verticalRatio = g.DpiY / 96.0;
            }
        }

        public static byte[] GetImageBytes(BitmapSource bitmap)
        {
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (MemoryStream ms = new MemoryStream())
            {
                encoder.Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>Creates an analysis on input without it being recorded into a macro.</summary>
        public static Analysis CreateAnalysisNoRecording(_Application application, AnalysisIdentifier id, object input)
        {
            return application.Analysis(id, input);
        }

        #region Variable lists

        // The spreadsheet arguments are the host's spreadsheet objects (Spreadsheet or
        // InputSpreadsheet), used through their _Spreadsheet interface.

        /// <summary>The 1-based number of the variable called name, 0 when there is none.</summary>
        public static int GetIndexofVariableName(string name, object spreadsheet)
        {
            _Spreadsheet ss = spreadsheet as _Spreadsheet;
            if (name == null || ss == null)
                return 0;
            for (int i = 1; i <= ss.NumberOfVariables; i++)
            {
                if (string.Compare(ss.StripFormatting(ss[i]), name, StringComparison.OrdinalIgnoreCase) == 0)
                    return i;
            }
            return 0;
        }

        public static int[] VariableNamesToVariableIndexes(string[] names, object spreadsheet)
        {
            if (names == null)
                return null;
            return names.Select(n => GetIndexofVariableName(n, spreadsheet)).ToArray();
        }

        /// <summary>
        /// The names of the 1-based variable numbers; flag 1 gives the long names.
        /// </summary>
        public static string[] VariableIndexesToVariableNames(int[] indexes, object spreadsheet, int flag = 0)
        {
            if (indexes == null)
                return null;
            _Spreadsheet ss = (_Spreadsheet)spreadsheet;
            return indexes.Select(i => flag == 1 ? ss.get_VariableLongName(i) : ss.StripFormatting(ss[i])).ToArray();
        }

        /// <summary>
        /// The variable numbers of names as macro text ("1 4 7"); indexes receives the numbers.
        /// </summary>
        public static string VariableNamesToMacroString(string[] names, object spreadsheet, ref int[] indexes)
        {
            indexes = VariableNamesToVariableIndexes(names, spreadsheet) ?? new int[0];
            return string.Join(" ", indexes.Select(i => i.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Reads a macro variable list ("1 3-5 7", numbers or names) into variable names.
        /// </summary>
        public static string[] MacroVariableStringToVariableNameArray(string variables, object spreadsheet)
        {
            _Spreadsheet ss = (_Spreadsheet)spreadsheet;
            List<string> names = new List<string>();
            if (string.IsNullOrWhiteSpace(variables))
                return names.ToArray();
            foreach (string token in variables.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match range = Regex.Match(token, @"^(\d+)-(\d+)$");
                int number;
                if (range.Success)
                {
                    int from = int.Parse(range.Groups[1].Value, CultureInfo.InvariantCulture);
                    int to = int.Parse(range.Groups[2].Value, CultureInfo.InvariantCulture);
                    for (int i = from; i <= to; i++)
                        names.Add(ss.StripFormatting(ss[i]));
                }
                else if (int.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                    names.Add(ss.StripFormatting(ss[number]));
                else
                    names.Add(token);
            }
            return names.ToArray();
        }

        /// <summary>
        /// A variable may be in only one of the lists (dependent, continuous, categorical).
        /// </summary>
        public static void CheckForOverlappingVariables(int[] first, int[] second, int[] third)
        {
            IEnumerable<int>[] lists = { first ?? new int[0], second ?? new int[0], third ?? new int[0] };
            HashSet<int> seen = new HashSet<int>();
            foreach (IEnumerable<int> list in lists)
            {
                foreach (int v in list.Distinct())
                {
                    if (!seen.Add(v))
                        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Variable {0} is selected in more than one list.", v));
                }
            }
        }

        public static string ListofCommaSeparatedVariablesFromList(IEnumerable<string> names)
        {
            return names == null ? "" : string.Join(", ", names);
        }

        /// <summary>
        /// The names of the selected variables as one text; the filtering flag cuts the text to
        /// a tooltip's length and ends it with "...".
        /// </summary>
        public static string TableWriteVarList(VariableListTextFlag flag, int[] variables, object spreadsheet)
        {
            if (variables == null || variables.Length == 0)
                return "";
            string text = string.Join(", ", VariableIndexesToVariableNames(variables, spreadsheet));
            if (flag == VariableListTextFlag.VariableListTextFlag_FilterLongVariableNamesTextLength && text.Length > MaxVariableListTextLength)
                text = text.Substring(0, MaxVariableListTextLength) + "...";
            return text;
        }

        /// <summary>
        /// Matches a variable name against a filter with * and ? wildcards, ignoring case; a
        /// filter without wildcards matches names that contain it.
        /// </summary>
        public static bool WildcardMatchForWoEVariables(string name, string filter)
        {
            if (name == null)
                return false;
            if (string.IsNullOrEmpty(filter))
                return true;
            if (filter.IndexOfAny(new[] { '*', '?' }) < 0)
                return name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
            string pattern = "^" + Regex.Escape(filter).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase);
        }

        #endregion

        #region Normal distribution

        /// <summary>The normal distribution function: P(X &lt;= x) for X ~ N(mu, sigma).</summary>
        public static double INormal(double x, double mu, double sigma)
        {
            double z = (x - mu) / (sigma * Math.Sqrt(2.0));
            return 0.5 * Erfc(-z);
        }

        /// <summary>The inverse normal distribution function: x with P(X &lt;= x) = p.</summary>
        public static double VNormal(double p, double mu, double sigma)
        {
            if (p <= 0.0)
                return double.NegativeInfinity;
            if (p >= 1.0)
                return double.PositiveInfinity;

            // Acklam's rational approximation, then one Newton step on the distribution function.
            double[] a = { -3.969683028665376e+01, 2.209460984245205e+02, -2.759285104469687e+02, 1.383577518672690e+02, -3.066479806614716e+01, 2.506628277459239e+00 };
            double[] b = { -5.447609879822406e+01, 1.615858368580409e+02, -1.556989798598866e+02, 6.680131188771972e+01, -1.328068155288572e+01 };
            double[] c = { -7.784894002430293e-03, -3.223964580411365e-01, -2.400758277161838e+00, -2.549732539343734e+00, 4.374664141464968e+00, 2.938163982698783e+00 };
            double[] d = { 7.784695709041462e-03, 3.224671290700398e-01, 2.445134137142996e+00, 3.754408661907416e+00 };
            const double plow = 0.02425;
            double q, r, z;
            if (p < plow)
            {
                q = Math.Sqrt(-2 * Math.Log(p));
                z = (((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
            }
            else if (p <= 1 - plow)
            {
                q = p - 0.5;
                r = q * q;
                z = (((((a[0] * r + a[1]) * r + a[2]) * r + a[3]) * r + a[4]) * r + a[5]) * q / (((((b[0] * r + b[1]) * r + b[2]) * r + b[3]) * r + b[4]) * r + 1);
            }
            else
            {
                q = Math.Sqrt(-2 * Math.Log(1 - p));
                z = -(((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
            }
            double e = 0.5 * Erfc(-z / Math.Sqrt(2)) - p;
            double u = e * Math.Sqrt(2 * Math.PI) * Math.Exp(z * z / 2);
            z = z - u / (1 + z * u / 2);
            return mu + sigma * z;
        }

        /// <summary>Complementary error function (Numerical Recipes' erfcc, relative error below 1.2e-7).</summary>
        private static double Erfc(double x)
        {
            double z = Math.Abs(x);
            double t = 1.0 / (1.0 + 0.5 * z);
            double ans = t * Math.Exp(-z * z - 1.26551223 + t * (1.00002368 + t * (0.37409196 + t * (0.09678418 +
                t * (-0.18628806 + t * (0.27886807 + t * (-1.13520398 + t * (1.48851587 +
                t * (-0.82215223 + t * 0.17087277)))))))));
            return x >= 0.0 ? ans : 2.0 - ans;
        }

        #endregion

        /// <summary>Shows the wait cursor until disposed.</summary>
        public sealed class TempMouseCursor : IDisposable
        {
            private readonly Cursor m_Previous;

            public TempMouseCursor()
            {
                m_Previous = Mouse.OverrideCursor;
                Mouse.OverrideCursor = Cursors.Wait;
            }

            public void Dispose()
            {
                Mouse.OverrideCursor = m_Previous;
            }
        }

        /// <summary>Orders doubles with NaN (missing) values last.</summary>
        public sealed class DoubleComparer : IComparer<double>
        {
            public int Compare(double x, double y)
            {
                if (double.IsNaN(x))
                    return double.IsNaN(y) ? 0 : 1;
                if (double.IsNaN(y))
                    return -1;
                return x.CompareTo(y);
            }
        }
    }
}
