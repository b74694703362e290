using System;
using System.Linq;

namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// This class contains some small functions such as ConvertToArray, ResizeArray,...
    /// </summary>
    internal class Funcs
    {
        /// <summary>
        /// Converts an object to an array of type T.
        /// Returns a null size 0 size 1 array T[] a.
        /// null for nulls or wrong types, T[0] for empty arrays, T[1] for non-array objects
        /// </summary>
        public static T[] ConvertToArray<T>(object array)
        {
            T[] result = null;
            if (array != null)
            {
                // could check for boundary problems (array.Length>0),
                // but makes in this case probably more sense to clip the Array to size one
                if (array is Array)
                {
                    Array ar = (Array)array;
                    result = new T[ar.Length];
                    int i = 0;
                    // Each element is unboxed to T, so a boxed value of another type throws
                    // InvalidCastException instead of returning null.
                    foreach (object o in ar)    // iterate by object and convert
                    {
                        result[i++] = (T)o;
                    }
                }
                else  // at this point we can simply encapsulate it into T[1]
                    if (array is T)
                    result = new T[] { (T)array };
            }
            return result;
        }

        /// <summary>
        /// Converts an array of type T to an array of objects.
        /// </summary>
        public static object ArrayToObjectArray<T>(T[] array)
        {
            if (array == null)  // mirroring the mechanism for null and invalid types we
                return null;    // return here null, wrong types are already caught earlier

            // A new object array is built because T[] for a value type cannot be cast to object[]
            // directly.
            object[] dummy = new object[array.Length];     // cast all members to object   
            for (int i = 0; i < array.Length; i++)
            {
                dummy[i] = array[i];  // implicit cast to object type 
            }
            return dummy;
        }

        /// <summary>
        /// class ResizeArray
        /// Resizes an Array, works like the VB ReDim Preserve statement.
        /// </summary>
        /// <param name="oldArray"></param>
        /// <param name="newSize"></param>
        /// <returns></returns>
        public static Array ResizeArray(Array oldArray, int newSize)
        {
            Array newArray = null;
            // A null input returns null, and the callers test for that right after resizing to
            // start a fresh array.
            if (oldArray != null)
            {
                int oldSize = oldArray.Length;
                // type-agnostic creation
                newArray = Array.CreateInstance(oldArray.GetType().GetElementType(), newSize);
                // Copy the contents:
                int preserveLength = Math.Min(oldSize, newSize);
                // A zero new size still yields an empty array of the old element type; only the
                // overlap is copied, so growing 3 to 5 leaves two default elements at the end.
                if (preserveLength > 0)
                    Array.Copy(oldArray, newArray, preserveLength);
            }
            return newArray;
        }
        /// <summary>
        /// Truncates a source array to the first N elements if it is longer than N,
        /// otherwise returns the source array unchanged.
        /// </summary>
        /// <param name="source">Original source array</param>
        /// <param name="N">Intended output array size</param>
        /// <returns>Truncated array or Original source array.</returns>
        public static T[] TruncateList<T>(T[] source, int N)
        {
            T[] dest = new T[N];

            // Only a strictly shorter, positive N builds a new array; N at or above the length, N
            // of zero or less, or a null source return the source itself. The array allocated
            // above throws for a negative N before this check is reached.
            if (source != null && N > 0 && N < source.Length)
            {
                Array.Copy(source, dest, N);
                return dest;
            }

            return source;
        }

        /// <summary>
        /// Appends the second key list to the first one and removes duplicates.
        /// </summary>
        public static int[] MergeUniqueKeysInLists(int[] KeyList1, int[] KeyList2)
        {
            int[] result = null;
            if (KeyList1 != null)
            {
                // With KeyList2 null the caller's own array comes back, not a copy; a null
                // KeyList1 gives null even when KeyList2 has keys.
                result = KeyList1;
                if (KeyList2 != null)
                {
                    int N = KeyList1.Length;
                    int M = KeyList2.Length;
                    result = (int[])ResizeArray(result, N + M);
                    for (int i = 0; i < M; i++)
                    {
                        result[N + i] = KeyList2[i];
                    }
                    // Distinct keeps the first occurrence of each key in order, so {3,5} merged
                    // with {5,7} gives {3,5,7}; duplicates already inside KeyList1 are dropped
                    // too.
                    result = result.ToList().Distinct().ToList().ToArray();
                }
            }
            return result;
        }

        /// <summary>
        /// constitution of overlapping lists which have one or more variables in common:
        /// determines the number of unique variables.
        /// </summary>
        public static int NUniqueVarsInOverlappingLists(int[] VList1, int[] VList2)
        {
            int N = 0;
            if (VList1 != null) // exception handling to be performed at user level.
            {
                if (VList2 != null)
                {
                    // The count of distinct keys across both lists, e.g. {1,2,3} and {2,3,4} give
                    // 4, while a null VList2 counts VList1 as it is, duplicates included.
                    N = MergeUniqueKeysInLists(VList1, VList2).Length;
                }
                else
                {
                    N = VList1.Length;
                }
            }
            return N;
        }

        public static TextDisplay GetInputDescriptorsVariableSelectionsAsTextDisplay(InputDescriptorInfo InputDescriptor = null,
                                                                                     bool b_ContinuousDependents = true,
                                                                                     bool b_CategoricalDependents = true,
                                                                                     bool b_ContinuousPredictors = true,
                                                                                     bool b_CategoricalPredictors = true,
                                                                                     int N = 0)
        {
            TextDisplay result = new TextDisplay();
            if (InputDescriptor != null)
            {
                // Separator added between groups only once a previous group produced text, so no
                // leading blank appears.
                TextDisplay delta = new TextDisplay(" ", " ", " ");
                // A cleared flag forces its count to zero, so the cumulative checks below ignore
                // that group.
                int nCD = b_ContinuousDependents ? InputDescriptor.GetNumberofContinuousDependentVariables() : 0;
                int nCF = b_CategoricalDependents ? InputDescriptor.GetNumberofCategoricalDependentVariables() : 0;
                int nIP = b_ContinuousPredictors ? InputDescriptor.GetNumberofContinuousPredictors() : 0;
                int nCP = b_CategoricalPredictors ? InputDescriptor.GetNumberofCategoricalPredictors() : 0;
                int nn = 0;

                // obtain raw, unformatted user VPD selection from input descriptor
                if (b_ContinuousDependents && nCD > 0)                    // 1. continuous dependent variables
                {
                    result = InputDescriptor.ContinuousDependentVariable(N);
                    // A positive N caps the total count; when the continuous dependents alone
                    // reach N the remaining groups are skipped.
                    if (N > 0 && nCD >= N)
                        return result;

                    nn += nCD;
                }
                if (b_CategoricalDependents && nCF > 0)                   // 2. categorical dependent variables
                {                                                         // include N of continuous        
                    if (nn > 0)
                    {
                        result = result + delta;
                    }
                    // N - nn is the share of N left after the earlier groups; with N = 0 it turns
                    // negative, which this call receives as it is.
                    result = result + InputDescriptor.CategoricalDependentVariables(N - nn);
                    // The check adds nCD even when continuous dependents were switched off,
                    // because their count was already set to zero above.
                    if (N > 0 && nCD + nCF >= N)
                        return result;

                    nn += nCF;
                }
                if (b_ContinuousPredictors && nIP > 0)                    // 3. continuous predictors
                {                                                         // include N of categorical and continuous
                    if (nn > 0)
                    {
                        result = result + delta;
                    }
                    result = result + InputDescriptor.ContinuousPredictorVariables(N - nn);
                    if (N > 0 && nCD + nCF + nIP >= N)
                        return result;

                    nn += nIP;
                }
                if (b_CategoricalPredictors && nCP > 0)                   // 4. categorical predictors
                {                                                         // include N of continuous, categorical and continuous   
                    if (nn > 0)
                    {
                        result = result + delta;
                    }
                    result = result + InputDescriptor.CategoricalPredictorVariables(N - nn);
                }
            }
            return result;
        }

        public static int[] GetInputDescriptorsVariableSelectionsAsIntArray(InputDescriptorInfo InputDescriptor = null,
                                                                            bool b_ContinuousDependents = true,
                                                                            bool b_CategoricalDependents = true,
                                                                            bool b_ContinuousPredictors = true,
                                                                            bool b_CategoricalPredictors = true,
                                                                            int N = 0)                                      // valid values N > 0, otherwise complete array
        {
            int[] resultint32 = null;
            if (InputDescriptor != null)
            {
                int[] temp_result = null;
                // Unlike the text version, counts here are read regardless of the flags, and the
                // flags are tested in each step instead.
                int nCD = InputDescriptor.GetNumberofContinuousDependentVariables();
                int nCF = InputDescriptor.GetNumberofCategoricalDependentVariables();
                int nIP = InputDescriptor.GetNumberofContinuousPredictors();
                int nCP = InputDescriptor.GetNumberofCategoricalPredictors();
                int nn = 0;

                // obtain raw, unformatted user VPD selection from input descriptor
                if (b_ContinuousDependents && nCD > 0)   // 1. continuous dependent variables
                {
                    temp_result = ConvertToArray<int>(InputDescriptor.ArrayContinuousDependent());
                    resultint32 = temp_result;
                    nn += nCD;
                }
                if (b_CategoricalDependents && nCF > 0) // 2. categorical dependent variables
                {                                       // include N of continuous     
                    // Each step grows the array to hold the groups gathered so far plus this one,
                    // then appends at offset nn; the order continuous dependents, categorical
                    // dependents, continuous predictors, categorical predictors sets the
                    // positions.
                    resultint32 = (int[])ResizeArray(resultint32, nn + nCF);
                    // Reached only when no earlier group was taken, so nn is zero and a
                    // group-sized array suffices.
                    if (resultint32 == null)
                        resultint32 = new int[nCF];

                    temp_result = ConvertToArray<int>(InputDescriptor.ArrayCategoricalDependentVariables());
                    for (int i = 0; i < nCF; i++)
                    {
                        // Assumes the descriptor's array holds at least nCF entries; a shorter or
                        // null array throws here.
                        resultint32[nn + i] = temp_result[i];
                    }
                    nn += nCF;
                }
                if (b_ContinuousPredictors && nIP > 0)     // 3. continuous predictors
                {                                          // include N of categorical and continuous
                    resultint32 = (int[])ResizeArray(resultint32, nn + nIP);
                    if (resultint32 == null)
                        resultint32 = new int[nIP];

                    temp_result = ConvertToArray<int>(InputDescriptor.ArrayContinuousPredictors());
                    for (int i = 0; i < nIP; i++)
                    {
                        resultint32[nn + i] = temp_result[i];
                    }
                    nn += nIP;
                }
                if (b_CategoricalPredictors && nCP > 0)    // 4. categorical predictors
                {                                          // include N of continuous, categorical and continuous
                    resultint32 = (int[])ResizeArray(resultint32, nn + nCP);
                    if (resultint32 == null)
                        resultint32 = new int[nCP];

                    temp_result = ConvertToArray<int>(InputDescriptor.ArrayCategoricalPredictors());
                    for (int i = 0; i < nCP; i++)
                    {
                        resultint32[nn + i] = temp_result[i];
                    }
                }
                // Truncation happens once at the end, so all groups are gathered before the first
                // N are kept.
                if (N > 0)
                {
                    resultint32 = TruncateList<int>(resultint32, N);
                }
            }
            return resultint32;
        }

        public static string[] GetInputDescriptorsVariableSelectionsAsStringArray(InputDescriptorInfo InputDescriptor = null,
                                                                                  bool b_ContinuousDependents = true,                                                                                  
                                                                                  bool b_CategoricalDependents = true,                                                                                  
                                                                                  bool b_ContinuousPredictors = true,                                                                                  
                                                                                  bool b_CategoricalPredictors = true,
                                                                                  int N = 0)                                      // valid values N > 0, otherwise complete array
        {
            string[] resultstring = null;
            if (InputDescriptor != null)
            {
                string[] temp_result = null;
                int nCD = InputDescriptor.GetNumberofContinuousDependentVariables();
                int nCF = InputDescriptor.GetNumberofCategoricalDependentVariables();           
                int nIP = InputDescriptor.GetNumberofContinuousPredictors();
                int nCP = InputDescriptor.GetNumberofCategoricalPredictors();
                int nn = 0;

                // obtain raw, unformatted user VPD selection from input descriptor
                if (b_ContinuousDependents && nCD > 0)   // 1. continuous dependent variables
                {
                    temp_result = ConvertToArray<string>(InputDescriptor.ArrayContinuousDependentVariablesString());
                    resultstring = temp_result;
                    nn += nCD;
                }
                if (b_CategoricalDependents && nCF > 0) // 2. categorical dependent variables
                {                                       // include N of continuous     
                    resultstring = (string[])ResizeArray(resultstring, nn + nCF);
                    if (resultstring == null)
                        resultstring = new string[nCF];

                    temp_result = ConvertToArray<string>(InputDescriptor.ArrayCategoricalDependentVariablesString());
                    for (int i = 0; i < nCF; i++)
                    {
                        resultstring[nn + i] = temp_result[i];
                    }
                    nn += nCF;
                }
                if (b_ContinuousPredictors && nIP > 0)     // 3. continuous predictors
                {                                          // include N of categorical and continuous
                    resultstring = (string[])ResizeArray(resultstring, nn + nIP);
                    if (resultstring == null)
                        resultstring = new string[nIP];

                    // The continuous predictors come from a method without the String suffix,
                    // unlike the other three groups.
                    temp_result = ConvertToArray<string>(InputDescriptor.ArrayContinuousPredictorVariables());
                    for (int i = 0; i < nIP; i++)
                    {
                        resultstring[nn + i] = temp_result[i];
                    }
                    nn += nIP;
                }
                if (b_CategoricalPredictors && nCP > 0)    // 4. categorical predictors
                {                                          // include N of continuous, categorical and continuous
                    resultstring = (string[])ResizeArray(resultstring, nn + nCP);
                    if (resultstring == null)
                        resultstring = new string[nCP];

                    temp_result = ConvertToArray<string>(InputDescriptor.ArrayCategoricalPredictorVariables());
                    for (int i = 0; i < nCP; i++)
                    {
                        resultstring[nn + i] = temp_result[i];
                    }
                }
                if (N > 0)
                {
                    resultstring = TruncateList<string>(resultstring, N);
                }
            }
            return resultstring;
        }

        public static string[] GetInputDescriptorsCodeSelectionsAsString(InputDescriptorInfo InputDescriptor = null,
                                                                         bool b_CategoricalDependents = true,                                                                                                                                   
                                                                         bool b_CategoricalPredictors = true,
                                                                         int N = 0)                                       // valid values N > 0, otherwise complete array
        {
            string[] resultstring = null;
            if (InputDescriptor != null)
            {                
                int nCF = InputDescriptor.GetNumberofCategoricalDependentVariables();        
                int nCP = InputDescriptor.GetNumberofCategoricalPredictors();
                int nn = 0;
                string[] temp_result = null;

                // With a positive N the array is exactly N long; otherwise it holds both
                // categorical groups, and entries not filled stay null.
                resultstring = new string[(N > 0) ? N : nCF + nCP];

                // obtain raw, unformatted user VPD selection from input descriptor
                if (b_CategoricalDependents && nCF > 0)   // 1. categorical dependent variables
                {
                    // Codes are copied from index zero, so the dependents' codes always come
                    // first.
                    temp_result = InputDescriptor.GetCodesofNCategoricalDependents(N);
                    for (int i = 0; i < temp_result.Length; i++)
                    {
                        resultstring[i] = temp_result[i];
                    }
                    // When the dependents alone fill N the predictors are skipped.
                    if (N > 0 && nCF >= N)
                        return resultstring;

                    nn += nCF;
                }
                if (b_CategoricalPredictors && nCP > 0)   // 2. categorical predictors
                {                                         // include N of continuous, categorical and continuous
                    temp_result = InputDescriptor.GetCodesofNCategoricalPredictors(N - nn);
                    // Predictor codes are placed after the nCF dependent slots, counting from nn.
                    for (int i = nn; i < nn + temp_result.Length; i++)
                    {
                        resultstring[i] = temp_result[i-nn];
                    }
                }                
            }
            return resultstring;
        }


        /// <summary>
        /// Validates a string of space separated values as correct inputs betwen a minimum and maximum value
        /// </summary>
        /// <param name="value">The string to check</param>
        /// <param name="minval">The value for the lower limit</param>
        /// <param name="maxval">The value for the upper limit</param>
        /// <returns>the input string if validated, null if error</returns>
        public static string ValidateInputString(string value, double minval, double maxval)
        {
            // A null value throws here; splitting on single spaces yields empty tokens for
            // repeated spaces, which are skipped below.
            string[] substrings = value.Split(' ');
            // Split never returns null, so the trailing null return is not reached.
            if (substrings != null)    // at least one token 
            {
                foreach (string token in substrings)
                {
                    if (token != string.Empty)  // check for empty token
                    {
                        double tmpresult;
                        // Every token must parse and lie within minval to maxval inclusive, e.g.
                        // "1 2.5 7" with limits 0 and 5 fails on 7 and returns null.
                        if(!double.TryParse(token, out tmpresult))  // catch field letters or strings -- invalid
                        {
                            int tmpresult3;
                            if (!int.TryParse(token, out tmpresult3))   // blast through invalid strings
                            {
                                return null;
                            }
                            else    // parsable to int but double
                            {
                                if (tmpresult3 >= minval && tmpresult3 <= maxval)
                                {
                                    // do absolutely nothing !!!
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                        else if (tmpresult >= minval && tmpresult <= maxval)
                        {
                            // do absolutely nothing !!!
                        }
                        else
                        {
                            return null;
                        }
                    }

                }
                // The original string comes back unchanged on success, spacing included.
                return value;   // validated
            }
            return null;        // canceled
        }
        /// <summary>
        /// Converts a user category string into a quoted code string for the macro command line,
        /// doubling any embedded quotes. Returns null for null or blank input.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string CreateCodesStringForMacro(string val)
        {
            string strResult = val;
            // Blank input gives null rather than an empty quoted pair.
            if (strResult == null || strResult.Trim() == "")
            {
                return null;
            }
            if (strResult.IndexOf('"') >= 0)
            {
                // Embedded quotes are doubled, so ab"c becomes "ab""c" after wrapping.
                strResult = strResult.Replace("\"", "\"\"");
            }
            return String.Format("\"{0}\"", strResult);
        }

    }
}
