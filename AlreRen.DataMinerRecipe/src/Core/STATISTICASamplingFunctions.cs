using System;
using System.Collections;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// Case selection on a spreadsheet for the data definition options: strata, the three
    /// sampling methods, duplicate cases, and the mean and most frequent value of a variable.
    /// Case numbers start at 1.
    /// </summary>
    [ComVisible(false)]
    public static class STATISTICASamplingFunctions
    {
        /// <summary>
        /// The numbers in spr of the named variables (0 for a name spr does not have).
        /// </summary>
        public static void VariableNumbers(ref Spreadsheet spr, ArrayList names, ref int[] numbers)
        {
            numbers = new int[names == null ? 0 : names.Count];
            for (int i = 0; i < numbers.Length; i++)
                numbers[i] = spr.VariableNumber(names[i].ToString());
        }

        /// <summary>
        /// The strata of spr by the given variables: one ArrayList of the variables' texts per
        /// distinct combination, in the order the combinations first occur (sorted when sort is
        /// set).
        /// </summary>
        public static void BuildStratums(ref Spreadsheet spr, ref int[] variables, ref ArrayList list, bool sort)
        {
            list = new ArrayList();
            Hashtable seen = new Hashtable();
            for (int c = 1; c <= spr.NumberOfCases; c++)
            {
                string key = StratumKey(ref spr, variables, c);
                if (seen.ContainsKey(key)) continue;
                seen.Add(key, null);
                ArrayList group = new ArrayList();
                foreach (int v in variables) group.Add(spr.get_Text(c, v));
                list.Add(group);
            }
            if (sort) list.Sort(new StratumComparer());
        }

        private class StratumComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return string.CompareOrdinal(string.Join("\u0001", (string[])((ArrayList)x).ToArray(typeof(string))),
                                             string.Join("\u0001", (string[])((ArrayList)y).ToArray(typeof(string))));
            }
        }

        private static string StratumKey(ref Spreadsheet spr, int[] variables, int caseno)
        {
            string[] texts = new string[variables.Length];
            for (int i = 0; i < variables.Length; i++) texts[i] = spr.get_Text(caseno, variables[i]);
            return string.Join("\u0001", texts);
        }

        /// <summary>
        /// Every k-th case, starting with the first.
        /// </summary>
        public static int[] SystematicSample(int numberOfCases, int k)
        {
            if (k < 1) k = 1;
            ArrayList keep = new ArrayList();
            for (int c = 1; c <= numberOfCases; c += k) keep.Add(c);
            return (int[])keep.ToArray(typeof(int));
        }

        /// <summary>
        /// size cases drawn at random without replacement (all cases when size is not smaller),
        /// in case order; the same seed draws the same cases.
        /// </summary>
        public static int[] SimpleRandomSample(int numberOfCases, int size, int seed)
        {
            int[] cases = new int[numberOfCases];
            for (int i = 0; i < numberOfCases; i++) cases[i] = i + 1;
            if (size >= numberOfCases) return cases;
            if (size < 0) size = 0;
            Random random = new Random(seed);
            for (int i = 0; i < size; i++)
            {
                int j = i + random.Next(numberOfCases - i);
                int t = cases[i]; cases[i] = cases[j]; cases[j] = t;
            }
            int[] sample = new int[size];
            Array.Copy(cases, sample, size);
            Array.Sort(sample);
            return sample;
        }

        /// <summary>
        /// Cases drawn at random from each stratum of the strata variables: the same number from
        /// each (the smallest stratum's size, or NumberOfCases), or the numbers given per stratum
        /// in NumberOfCasesForEachStrata.
        /// </summary>
        public static int[] StratifiedSample(ref Spreadsheet spr, StratifiedSampling settings)
        {
            int[] variables = null;
            VariableNumbers(ref spr, settings.StrataVariables, ref variables);
            ArrayList groups = settings.StratificationGroups;
            if (groups == null) BuildStratums(ref spr, ref variables, ref groups, true);
            Hashtable casesOfGroup = new Hashtable();
            ArrayList keys = new ArrayList();
            foreach (ArrayList group in groups)
            {
                string key = string.Join("\u0001", (string[])group.ToArray(typeof(string)));
                keys.Add(key);
                casesOfGroup[key] = new ArrayList();
            }
            for (int c = 1; c <= spr.NumberOfCases; c++)
            {
                ArrayList cases = (ArrayList)casesOfGroup[StratumKey(ref spr, variables, c)];
                if (cases != null) cases.Add(c);
            }
            int[] sizes = new int[keys.Count];
            string[] each = settings.NumberOfCasesForEachStrata == null ? null : settings.NumberOfCasesForEachStrata.Trim().Split(' ');
            int smallest = int.MaxValue;
            foreach (string key in keys) smallest = Math.Min(smallest, ((ArrayList)casesOfGroup[key]).Count);
            for (int i = 0; i < keys.Count; i++)
            {
                if (settings.SelectEqualNumberOfCases)
                    sizes[i] = settings.SelectMaxFromSmallestStratum ? smallest : settings.NumberOfCases;
                else
                    sizes[i] = each != null && i < each.Length ? (int)double.Parse(each[i]) : 0;
            }
            ArrayList keep = new ArrayList();
            for (int i = 0; i < keys.Count; i++)
            {
                ArrayList cases = (ArrayList)casesOfGroup[keys[i]];
                foreach (int pick in SimpleRandomSample(cases.Count, sizes[i], i + 1))
                    keep.Add(cases[pick - 1]);
            }
            keep.Sort();
            return (int[])keep.ToArray(typeof(int));
        }

        /// <summary>
        /// Deletes every case of spr whose number is not in keep (sorted).
        /// </summary>
        public static void KeepCases(ref Spreadsheet spr, int[] keep)
        {
            int next = keep.Length - 1;
            int c = spr.NumberOfCases;
            while (c >= 1)
            {
                if (next >= 0 && keep[next] == c) { next--; c--; continue; }
                int to = c;
                while (c >= 1 && !(next >= 0 && keep[next] == c)) c--;
                spr.DeleteCases(c + 1, to);
            }
        }

        /// <summary>
        /// Deletes each case that repeats an earlier one in the named variables (and its case
        /// name, with useCaseNames).
        /// </summary>
        public static void RemoveDuplicateCases(ref Spreadsheet spr, ArrayList variables, bool useCaseNames)
        {
            int[] numbers = null;
            if (variables != null) VariableNumbers(ref spr, variables, ref numbers);
            else
            {
                numbers = new int[spr.NumberOfVariables];
                for (int i = 0; i < numbers.Length; i++) numbers[i] = i + 1;
            }
            Hashtable seen = new Hashtable();
            ArrayList keep = new ArrayList();
            for (int c = 1; c <= spr.NumberOfCases; c++)
            {
                string key = StratumKey(ref spr, numbers, c);
                if (useCaseNames) key = spr.get_CaseName(c) + "\u0002" + key;
                if (seen.ContainsKey(key)) continue;
                seen.Add(key, null);
                keep.Add(c);
            }
            if (keep.Count < spr.NumberOfCases) KeepCases(ref spr, (int[])keep.ToArray(typeof(int)));
        }

        /// <summary>
        /// Mean of the valid values of a variable; null when it has none.
        /// </summary>
        public static object Mean(ref Spreadsheet spr, int varno)
        {
            double sum = 0;
            int n = 0;
            for (int c = 1; c <= spr.NumberOfCases; c++)
            {
                if (spr.get_MissingData(c, varno)) continue;
                sum += spr.get_Value(c, varno);
                n++;
            }
            return n == 0 ? null : (object)(sum / n);
        }

        /// <summary>
        /// The most frequent valid text of a variable (the first one on ties); null when it has none.
        /// </summary>
        public static object MostFrequentValue(ref Spreadsheet spr, int varno)
        {
            Hashtable counts = new Hashtable();
            string best = null;
            int bestCount = 0;
            for (int c = 1; c <= spr.NumberOfCases; c++)
            {
                if (spr.get_MissingData(c, varno)) continue;
                string text = spr.get_Text(c, varno);
                int count = counts.ContainsKey(text) ? (int)counts[text] + 1 : 1;
                counts[text] = count;
                if (count > bestCount) { best = text; bestCount = count; }
            }
            return best;
        }
    }
}
