/*
 * Utilities for turning values into macro text and back: array-to-literal rendering, swapping
 * culture and US number and list separators outside quoted regions, regex validation with flags,
 * generic array coercion, and space-joined variable lists quoted by a native export. Apart from
 * VariablesArrayToString, which calls native code, the methods are string or array transforms.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
	public static class SupportFunctions
	{
		/// <summary>
		/// Native helper that can rewrite the boxed name in place with quoting; its return value is
		/// ignored by the caller in this class.
		/// </summary>
		[DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern int QuoteVarNameIfNeededSVB(ref object name);

		#region error handler helper

		internal static void ShowErrorMessage(string message)
		{
        }

        #endregion

        /// <summary>
        /// Example: {1, "a", 2.5} renders as Array(1, "a", 2.5); strings get double quotes, other
        /// values use ToString, and an empty array gives "Array()".
        /// </summary>
        public static string RecordArray(Array array)
		{
			if (array != null)
			{
				string arrayStr = null;
				foreach (object value in array)
				{
					arrayStr += (arrayStr != null ? ", " : "");
					if (value is string)
					{
						arrayStr += string.Format("\"{0}\"", value);
					}
					else
					{
						arrayStr += value.ToString();
					}
				}
				return string.Format("Array({0})", arrayStr);
			}
			return null;
		}

		/// <summary>
		/// With bRecordMacro the caller gets the literal text, otherwise the array itself.
		/// </summary>
		public static object ObjectValueOfArray(Array array, bool bRecordMacro)
		{
			if (array == null)
				return null;

			if (bRecordMacro)
			{
				return RecordArray(array);
			}
			return array;
		}

		/// <remarks>Value could be Array of values or single values</remarks>
		public static T[] SetObjectValueOfArray<T>(object value)
		{
			// Arrays go to the shared helper conversions, with a separate path for double; a
			// single T is wrapped in a one-element array; any other non-null value throws a
			// COMException.
			if (value == null)
				return null;

			if (value is Array)
			{
				if (typeof(double) == typeof(T))
				{
                    return STATISTICA.NET.Include.Support.HelperFunctions.ConvertToDoubleArray(value) as T[];
				}
				else
				{
                    return STATISTICA.NET.Include.Support.HelperFunctions.ConvertToArray<T>(value);
				}
			}

			if (value is T)
			{
				return new T[] { (T)value };
			}

			throw new System.Runtime.InteropServices.COMException(Resource.ERROR_RECODEOUTLIER_INVALIDOBJECT);
		}

        /// <summary>
        /// Swaps '.' and ',' for the current culture's decimal and list separators, or back with
        /// bToUS, outside quoted text. Example in a culture using ',' and ';': "f(1.5, 'a.b')"
        /// becomes "f(1,5; 'a.b')". A culture that already uses '.' and ',' gets the input back
        /// unchanged.
        /// </summary>
        public static string ParseTo(string sInput, bool bToUS = false)
		{ 
			if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "." && System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator == ",")
			{
				return sInput;
			}

            bool bIsString = false;
            char separator = '"';
            string sScript = "";
            foreach (char c in sInput)
            {
                if (bIsString)
                {
                    if (c == separator)
                    {
                        bIsString = false;
					}
                    sScript += c.ToString();
				}
                else
                {
                    // A single quote, double quote or '[' opens a region copied verbatim until its
                    // closer, ']' for '['; regions do not nest and an unclosed region runs to the
                    // end.
                    if (c == '\'' || c == '[' || c == '"')
                    {
                        bIsString = true;
						separator = c;
                        if (separator == '[')
                            separator = ']';
						sScript += c.ToString();
					}
                    else
                    {
						if (bToUS)
						{
							// Only the first character of each culture separator is compared.
							if (c == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0])
							{
								sScript += ".";
							}
							else if (c == System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator.ToCharArray()[0])
							{
								sScript += ",";
							}
							else
							{
								sScript += c;
							} 
						}
						else
						{
							if (c == '.')
							{
								sScript += System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
							}
							else if (c == ',')
							{
								sScript += System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
							}
							else
							{
								sScript += c;
							}
						} 
					}
				}
			}
			return sScript;

		}

		public static string FormatStringForMacro(string strValue)
		{
			// Null, empty or whitespace-only strings pass through unquoted; any other string is
			// wrapped in double quotes.
			return (!string.IsNullOrEmpty(strValue) && !string.IsNullOrWhiteSpace(strValue)) ? string.Format("\"{0}\"", strValue) : strValue;
		}

		/// <summary>
		/// Bit 2 of iflag accepts null or empty input; bit 1 requires the first match to be as long
		/// as the value, so "ab1" against "\d" fails with the default flag 1 but passes with 0.
		/// </summary>
		public static bool ValidateUsingRegEx(string value, string regex, int iflag = 1)
		{
			if (((iflag & 2) == 2) && string.IsNullOrEmpty(value))
			{
				return true;
			}
			var rgx = System.Text.RegularExpressions.Regex.Match(value, regex);
			if ((iflag & 1) == 1)
			{
				return rgx.Success && rgx.Value.Length == value.Length;
			}
			// partial matching is allow, if its part of the input, we good
			return rgx.Success;
		}

		/// <summary>
		/// Each element is cast to T, so an element of another type throws InvalidCastException; a
		/// single T is wrapped, and anything else, null included, gives null.
		/// </summary>
		public static T[] ConvertToArray<T>(object array)
		{
			T[] returnArray = null;
			if (array != null)
			{
				if (array is Array)
				{
					Array values = (Array)array;
					returnArray = new T[values.Length];
					int counter = 0;
					foreach (object value in values)
					{
						returnArray[counter++] = (T)value;
					}
				}
				else if (array is T)
				{
					returnArray = new T[] { (T)array };
				}
			}
			return returnArray;
		}

		/// <remarks>Use this method to quote "identifier" (ie. &lt; in name, or &lt; in type name) before being pass it to SVB at the exec layer</remarks>
		public static string VariablesArrayToString(string[] vars)
		{
			// Each name is boxed, passed to the native quoting helper and appended with a trailing
			// space; the final Trim drops the last space, and null input gives an empty string.
			StringBuilder result = new StringBuilder();
			if (vars != null)
			{
				for (int counter = 0; counter < vars.Length; counter++)
				{
					object varName = vars[counter];
					QuoteVarNameIfNeededSVB(ref varName);
					result.Append(varName);
					result.Append(" ");
				}
			}
			return result.ToString().Trim();
		}
	}
}
