/*
 * Builds text, integer arrays and factor-combination labels from the variable and code selections
 * in a data-mining node's input descriptor and spreadsheet. GetInputDescriptor fetches the
 * descriptor of the node's first input. The GetInputDescriptors* methods read that descriptor's
 * four variable groups, or its two categorical code groups, always in the same fixed order and
 * optionally cut to the first N items. The key helpers merge, count and join index lists into
 * space- or bar-separated strings. The Create*Combinations methods turn several name lists into
 * cross-product labels, each built part by part through string_Load. All members are static and
 * keep no state between calls.
 */
using AlreRen.DataMinerNodes.ViewModel.T_Test;
///////////////////////////////////////////////////////////////////////////
//  TITLE:      Funcs.cs
//  CONTENTS:   Funcs implementation file
//
//  STATISTICA .NET DATA MINER
//
//  Windows 2000/XP

using System.Linq;
using System.Collections.Generic;
using STATISTICA;

using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;


namespace AlreRen.DataMinerNodes.Model.Nodes
{
    namespace Modules
    {
        namespace BasicStatistics
        {
            namespace Support
            {
                /// <summary>
                /// A class for misc. methods.
                /// </summary>
                class Funcs
                {
                    /// <summary>
                    /// Joins the descriptor's selection strings in a fixed order: continuous
                    /// dependents, categorical dependents, continuous predictors, then categorical
                    /// predictors. A group is added only when its flag is set and its count is
                    /// above zero. A null descriptor returns a TextDisplay built with its
                    /// parameterless constructor.
                    /// </summary>
                    public static AlreRen.DataMinerNodes.ViewModel.TextDisplay GetInputDescriptorsVariableSelectionsAsTextDisplay(InputDescriptor inputDescriptor = null,
                        bool b_ContinuousDependents = true, bool b_CategoricalDependents = true, bool b_ContinuousPredictors = true, bool b_CategoricalPredictors = true, int N = 0)
                    {
                        // This default object is what callers get back when no descriptor is
                        // supplied.
                        TextDisplay retObj = new TextDisplay();
                        if (inputDescriptor != null)
                        {
                            string RetTxt = "";
                            string sep = " ";
                            // The counts decide whether each group takes part at all, so a group
                            // with a selection string but a zero count is left out.
                            int nCntVD = inputDescriptor.NumberOfContinuousDependentVariables;
                            int nCatVD = inputDescriptor.NumberOfCategoricalDependentVariables;
                            int nCntVP = inputDescriptor.NumberOfContinuousPredictors;
                            int nCatVP = inputDescriptor.NumberOfCategoricalPredictors;

                            int nTot = 0;
                            // nTot only records whether something has already been written, so
                            // that later groups are preceded by a single space and the result
                            // never starts with one.
                            if (b_ContinuousDependents && (nCntVD > 0))
                            {
                                RetTxt += inputDescriptor.ContinuousDependentVariablesString;
                                nTot += nCntVD;
                            }
                            // Example: continuous dependents "1 2" and categorical dependents "5"
                            // give "1 2" + " " + "5" = "1 2 5".
                            if (b_CategoricalDependents && (nCatVD > 0))
                            {
                                if (nTot > 0)
                                    RetTxt += sep;
                                RetTxt += inputDescriptor.CategoricalDependentVariablesString;
                                nTot += nCatVD;
                            }
                            if (b_ContinuousPredictors && (nCntVP > 0))
                            {
                                if (nTot > 0)
                                    RetTxt += sep;
                                RetTxt += inputDescriptor.ContinuousPredictorsString;
                                nTot += nCntVP;
                            }
                            if (b_CategoricalPredictors && (nCatVP > 0))
                            {
                                if (nTot > 0)
                                    RetTxt += sep;
                                RetTxt += inputDescriptor.CategoricalPredictorsString;
                            }
                            // N > 0 keeps only the first N space-separated tokens. For example, "1
                            // 2 5" with N = 2 becomes "1 2". When there are fewer than N tokens,
                            // the text is left as it is.
                            if (N > 0)
                            {
                                // Splitting on a single space means that a double space would
                                // produce an empty token, and that empty token counts toward N.
                                string[] Strs = RetTxt.Split(' ');
                                if (Strs != null && Strs.Length >= N)
                                {
                                    // The kept tokens are joined with a single space between them.
                                    RetTxt = string.Join(sep, Strs, 0, N);
                                }
                            }
                            // The same text is passed for all three constructor arguments.
                            retObj = new TextDisplay(RetTxt, RetTxt, RetTxt);
                        }
                        return retObj;
                    }

                    /// <summary>
                    /// Returns the lower or upper quartile of column VIndex as a string, or the
                    /// column's text label for that value if one exists. A null spreadsheet, or any
                    /// other statistic type, returns "".
                    /// </summary>
                    public static string GetGroupingCodeFromInputBasedOnPercentiles(InputSpreadsheet iss, int VIndex, BlockStatsType statsType)
                    {
                        /* Allowed of statsType:
                         *  7	Lower Quartile (25th Percentile)	Compute the lower quartile (25th percentile) 
                         *  8	Upper Quartile (75th Percentile)	Compute the upper quartile (75th percentile)
                        */
                        string retStr = "";
                        if (iss != null)
                        {
                            // Only the two quartile statistic types are handled. Every other
                            // BlockStatsType leaves retStr empty.
                            if (statsType == BlockStatsType.LowerQuartile || statsType == BlockStatsType.UpperQuartile)
                            {
                                object vodouble = null;
                                // The statistic and text-label calls are made on the Spreadsheet
                                // type, so the InputSpreadsheet must be castable to it. Otherwise
                                // the cast throws InvalidCastException.
                                Spreadsheet m_SS = (Spreadsheet)iss;
                                // ColumnStats hands back the statistic through an object
                                // out-parameter, so its type is checked before it is used as a
                                // number.
                                m_SS.get_Variable(VIndex).ColumnStats(statsType, out vodouble);
                                // Looks up a text label attached to the numeric quartile in this
                                // column; a value that is not a double has no label.
                                string sNumber = (vodouble is double) ? m_SS.get_TextLabel(VIndex, (double)vodouble) : "";
                                // A non-empty label replaces the number. For example, a quartile
                                // of 2.0 that carries the label "Medium" returns "Medium" instead
                                // of "2".
                                if (sNumber != "")
                                    vodouble = (object)sNumber;                              
                                if (vodouble != null)
                                   retStr = vodouble.ToString();
                            }
                            else
                                retStr = "";
                        }
                        return retStr;
                    }

                    /// <summary>
                    /// Builds one int array of the selected variable indices in the same group
                    /// order as the text version: continuous dependents, categorical dependents,
                    /// continuous predictors, then categorical predictors. A null descriptor
                    /// returns null.
                    /// </summary>
                    public static int[] GetInputDescriptorsVariableSelectionsAsIntArray(InputDescriptor inputDescriptor = null,
                        bool b_ContinuousDependents = true, bool b_CategoricalDependents = true,
                        bool b_ContinuousPredictors = true, bool b_CategoricalPredictors = true,
                        int N = 0)
                    {
                        // varList stays null until the first selected, non-empty group is copied
                        // in. Each later group grows it to nTot plus that group's count.
                        int[] varList = null;
                        if (inputDescriptor != null)
                        {
                            int[] workArr = null;
                            int nCntVD = inputDescriptor.NumberOfContinuousDependentVariables;
                            int nCatVD = inputDescriptor.NumberOfCategoricalDependentVariables;
                            int nCntVP = inputDescriptor.NumberOfContinuousPredictors;
                            int nCatVP = inputDescriptor.NumberOfCategoricalPredictors;

                            int nTot = 0;
                            // The first group takes the converted array directly and does not copy
                            // it.
                            if (b_ContinuousDependents && (nCntVD > 0))
                            {
                                workArr = inputDescriptor.get_ContinuousDependentVariables().ConvertToArray<int>();
                                varList = workArr;
                                nTot += nCntVD;
                            }
                            if (b_CategoricalDependents && (nCatVD > 0))
                            {
                                // New entries are written from position nTot on, so earlier groups
                                // keep their places. For example, dependents {3,4} followed by one
                                // categorical dependent {7} give {3,4,7}.
                                varList = (int[])varList.ResizeArray(nTot+nCatVD);
                                if (varList == null)
                                    varList = new int[nCatVD];
                                workArr = inputDescriptor.get_CategoricalDependentVariables().ConvertToArray<int>();
                                for (int i = 0; i < nCatVD; i++)
                                    varList[nTot + i] = workArr[i];
                                nTot += nCatVD;
                            }
                            if (b_ContinuousPredictors && (nCntVP > 0))
                            {
                                varList = (int[])varList.ResizeArray(nTot + nCntVP);
                                if (varList == null)
                                    varList = new int[nCntVP];
                                workArr =inputDescriptor.get_ContinuousPredictors().ConvertToArray<int>();
                                for (int i = 0; i < nCntVP; i++)
                                    varList[nTot + i] = workArr[i];
                                nTot += nCntVP;
                            }
                            if (b_CategoricalPredictors && (nCatVP > 0))
                            {
                                varList = (int[])varList.ResizeArray(nTot + nCatVP);
                                if (varList == null)
                                    varList = new int[nCatVP];
                                workArr = inputDescriptor.get_CategoricalPredictors().ConvertToArray<int>();
                                for (int i = 0; i < nCatVP; i++)
                                    varList[nTot + i] = workArr[i];
                            }
                            // With N > 0, the result is passed through TruncateList with N, which
                            // is meant to keep the leading N indices.
                            if (N > 0)
                                varList = varList.TruncateList<int>(N);
                        }
                        return varList;
                    }

                    /// <summary>
                    /// Maps each variable index to the spreadsheet's value for that index, passed
                    /// through StripFormatting. The result has the same order and length as
                    /// VIndexList. A null spreadsheet, a null list or an empty list returns null.
                    /// </summary>
                    public static string[] GetNamesofSelectedVariables(InputSpreadsheet iss, int[] VIndexList)
                    {
                        string[] vNames = null;
                        if (iss != null && VIndexList != null)
                        {
                            int n_Vars = VIndexList.Length;
                            if (n_Vars > 0)
                            {
                                vNames = new string[n_Vars];
                                // Each index is used as it stands with the spreadsheet indexer,
                                // with no range check, so an index that is out of range for the
                                // indexer will fail there.
                                for (int i = 0; i < n_Vars; i++)
                                    vNames[i] = iss.StripFormatting(iss[VIndexList[i]]);
                            }
                        }
                        return vNames;
                    }

                    /// <summary>
                    /// Appends KeyList2 to KeyList1 and removes duplicates. For example, {1,2,3}
                    /// and {3,4} give {1,2,3,4}. A null KeyList1 returns null, and a null KeyList2
                    /// returns KeyList1 as it is, duplicates included.
                    /// </summary>
                    public static int[] MergeUniqueKeysInLists(int[] KeyList1, int[] KeyList2)
                    {
                        int[] outputList = null;
                        if (KeyList1 != null)
                        {
                            outputList = KeyList1;
                            if (KeyList2 != null)
                            {
                                int n1 = KeyList1.Length;
                                int n2 = KeyList2.Length;
                                // The array is grown to n1 + n2 so that the second list's keys can
                                // be written after the first list's keys.
                                outputList = (int[])outputList.ResizeArray(n1 + n2);
                                for (int i = 0; i < n2; i++)
                                   outputList[n1+i] = KeyList2[i];
                                // Distinct removes repeats across both lists and within each one,
                                // so {1,1} and null-free {1} together yield {1}.
                                outputList = outputList.ToList().Distinct().ToList().ToArray();
                            }
                        }
                        return outputList;
                    }
     
                    /// <summary>
                    /// Counts distinct indices across both lists through MergeUniqueKeysInLists.
                    /// When VList2 is null, it returns VList1.Length, which counts duplicates. When
                    /// VList1 is null, it returns 0 even if VList2 has entries.
                    /// </summary>
                    public static int NUniqueVarsInOverlappingLists(int[] VList1, int[] VList2)
                    {
                        int nVars = 0;
                        if (VList1 != null)
                        {
                            if (VList2 != null)
                                nVars = MergeUniqueKeysInLists(VList1,VList2).Length;
                            else
                                nVars = VList1.Length;
                        }
                        return nVars;
                    }

                    /// <summary>
                    /// Concatenates each key's ToString(). For example, {4,7,9} gives "4 7 9", or
                    /// "479" when AppendSpaceBetweenKeys is false. A null or empty array gives "".
                    /// </summary>
                    public static string AddKeysToString<T>(T[] KeyList, bool AppendSpaceBetweenKeys = true)
                    {
                        string retStr = "";
                        if (KeyList != null && KeyList.Length > 0)
                        {
                            for (int i = 0; i < KeyList.Length; i++)
                            {
                                retStr += KeyList[i].ToString();
                                // A space is added only between keys, so the result never ends
                                // with one.
                                if (AppendSpaceBetweenKeys && i < KeyList.Length - 1)
                                    retStr += " ";
                            }
                        }
                        return retStr;
                    }

                    /// <summary>
                    /// Joins up to four key lists into a string such as "1 2 | 3 | 5". Each list
                    /// becomes space-separated text through AddKeysToString.
                    /// </summary>
                    public static string VariablesStringFromKeysLists<T>(T[] Keys1, T[] Keys2 = null, T[] Keys3 = null, T[] Keys4 = null)
                    {
                        string retStr = "";
                        string codesA = "";
                        string codesB = "";
                        string codesC = "";
                        string codesD = "";
                        codesA = AddKeysToString<T>(Keys1);
                        codesB = AddKeysToString<T>(Keys2);
                        codesC = AddKeysToString<T>(Keys3);
                        codesD = AddKeysToString<T>(Keys4);
                        // Lists are joined only while each one is non-empty, counting from the
                        // first. For example, Keys1 {1,2}, Keys2 {3}, Keys3 null and Keys4 {5}
                        // give "1 2 | 3", so Keys4 is dropped. An empty Keys1 gives "".
                        if (codesA != "")
                        {
                            if (codesB != "")
                            {
                                if (codesC != "")
                                {
                                    if (codesD != "")
                                        retStr = string.Format("{0}", codesA + " | " + codesB + " | " + codesC + " | " + codesD);
                                    else
                                        retStr = string.Format("{0}", codesA + " | " + codesB + " | " + codesC);
                                }
                                else
                                    retStr = string.Format("{0}", codesA + " | " + codesB);
                            }
                            else
                                retStr = string.Format("{0}", codesA);
                        }
                        return retStr;
                    }

                    /// <summary>
                    /// Copies Source into Dest, stopping at whichever array is shorter, and returns
                    /// Dest as a string. Any Dest characters past Source's length stay as they
                    /// were. For example, Source "ab" into a Dest of four blanks gives "ab  ".
                    /// </summary>
                    public static string string_Load(char[] Source, char[] Dest)
                    {
                        //Load characters from a character array into a fixed length destination character array
                        for (int i = 0; i < Dest.Length; i++)
                        {
                            // This check stops reads past the end of Source when Dest is the
                            // longer array.
                            if (i >= Source.Length)
                                break;
                            else
                                Dest[i] = Source[i];
                        }
                        // The returned string is always Dest.Length characters long.
                        return new string(Dest);
                    }

                    /// <summary>
                    /// Returns the structure of the node's input dataset, taken from input source
                    /// 1. It returns null when the node has no input sources or the helper call
                    /// throws.
                    /// </summary>
                    public static InputDescriptor GetInputDescriptor(IDMNodeHelper DataMinerHelper, DataMinerNode ThisNodePtr)
                    {
                        InputDescriptor m_InputDescriptor = null;
                        // The structure is requested only when at least one input source exists.
                        if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                        {
                            bool may_need_mapping = false;
                            try
                            {
                                // may_need_mapping receives the helper's out flag. It is not
                                // passed back to the caller.
                                m_InputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out may_need_mapping);
                            }
                            catch
                            {
                                // Any exception is caught here, so callers see null both for no
                                // input and for a failed read.
                                m_InputDescriptor = null;
                            }
                        }
                        return m_InputDescriptor;
                    }

                    /// <summary>
                    /// Collects the code strings of the categorical dependents and then of the
                    /// categorical predictors into one array. The descriptor accessors are called
                    /// with 1-based positions. A null descriptor returns null.
                    /// </summary>
                    public static string[] GetInputDescriptorsCodeSelectionsAsString(InputDescriptor inputDescriptor = null,
                    bool b_CategoricalDependents = true, bool b_CategoricalPredictors = true, int N = 0)
                    {
                        string[] CodesStrs = null;
                        if (inputDescriptor != null)
                        {
                            int nCatVD = inputDescriptor.NumberOfCategoricalDependentVariables;
                            int nCatVP = inputDescriptor.NumberOfCategoricalPredictors;

                            int nTot = 0;
                            bool b_Process = true;
                            // With N = 0, the array holds every categorical variable. For example,
                            // two dependents and one predictor give three slots: dependent codes 1
                            // and 2 at [0] and [1], and predictor code 1 at [2].
                            CodesStrs = new string[N > 0 ? N : nCatVD + nCatVP];
                            // With N > 0, this loop fills the first N slots from the dependent
                            // code accessor.
                            if ((b_CategoricalDependents && (nCatVD > 0)) && b_Process)
                            {
                                int n = N > 0 ? N : nCatVD;
                                for (int i = 0; i < n; i++)
                                    CodesStrs[i] = inputDescriptor.get_DependentVariableCodesString(i + 1);
                                nTot += nCatVD;
                            }
                            // When the dependents already account for N or more entries, the
                            // predictors are skipped entirely.
                            if (N > 0 && nTot >= N)
                                b_Process = false;

                            if ((b_CategoricalPredictors && (nCatVP > 0)) && b_Process)
                            {
                                // Predictor codes go after the dependents, starting at index nTot,
                                // and i - nTot + 1 converts the slot back to the predictor's
                                // 1-based position.
                                int n = (N > 0 ? N : nTot + nCatVP);
                                for (int i = nTot; i < n; i++)
                                    CodesStrs[i] = inputDescriptor.get_PredictorCodesString(i - nTot + 1);
                            }
                        }
                        return CodesStrs;
                    }

                    /// <summary>
                    /// Writes the integers from LBound to UBound, separated by single spaces. For
                    /// example, 2 and 5 give "2 3 4 5".
                    /// </summary>
                    public static string GetSequenceofNumbersAsString(int LBound, int UBound)
                    {
                        string retStr = "";
                        // A reversed range, for example 5 and 2, yields only LBound, "5", and is
                        // not treated as empty.
                        if (UBound < LBound)
                            retStr += LBound.ToString();
                        else
                        {
                            // Bounds are inclusive, so equal bounds such as 3 and 3 give "3".
                            for (int i = LBound; i <= UBound; i++)
                            {
                                retStr += i.ToString();
                                if (i < UBound)
                                    retStr += " ";
                            }
                        }
                        return retStr;
                    }

                    /// <summary>
                    /// Repeats the resource factor label followed by a space, the 1-based list
                    /// number and nTrailingSpaces blanks. For example, nLists 2 gives
                    /// "&lt;label&gt; 1 &lt;label&gt; 2 ". nLists of 0 or less gives "".
                    /// </summary>
                    public static string MakeFactorsHeaderString(int nLists, int nTrailingSpaces = 1)
                    {
                        string retStr = "";
                        string spacerBlank = "";
                        // The spacer is built once and reused after every factor.
                        for (int i = 0; i < nTrailingSpaces; i++)
                            spacerBlank += " ";
                        // Numbering starts at 1 to match the factor positions shown to the user.
                        for (int i = 1; i <= nLists; i++)
                            retStr += Resource.ID_GETSELECTIONSDIALOG_FACTOR + " " + (i).ToString() + spacerBlank;
                        return retStr;
                    }

                    /// <summary>
                    /// An string for the empty or all factor group.
                    /// </summary>
                    private static string ID_GETSELECTIONSDIALOG_ALLFACTORS
                    {
                       // This fixed text is the leading entry of the two-way and six-list table
                       // combinations. The at-most-six factor version uses a resource string
                       // instead.
                       get{return "All Tables";}
                    }

                    /// <summary>
                    /// Expand the two variable definition lists that are pair-wise overlapping
                    /// from one dimension and other dimension to include the cross product combinations
                    /// of the variables from one list to another within each pairwise combo of defs.
                    /// </summary>
                    public static string[] CreateTwoWayFactorTableCombinationsFromVariableNameLists(string[] firstNames, string[] secondNames, bool addAllTablesString = false)
                    {
                        // Each combination is a firstNames entry plus a space, then a secondNames entry plus
                        // a space. For example, {"a"},{"x","y"} gives "a x " and "a y ". When
                        // requested, "All Tables" comes first.
                        List<string> CompleteFactorList = null;
                        if (firstNames != null)
                        {
                            CompleteFactorList = new List<string>();
                            int strLen = 8;
                            // The optional "All Tables" entry is added before any combination, so
                            // it is always at index 0 when present.
                            if (addAllTablesString)
                                CompleteFactorList.Add(ID_GETSELECTIONSDIALOG_ALLFACTORS);
                            for (int i = 0; i < firstNames.Length; i++)
                            {
                                // A blank buffer exactly as long as the name is filled by
                                // string_Load, so FactorA comes out equal to the name itself.
                                strLen = firstNames[i].Length;
                                // This pattern builds each part of every combination in the
                                // two-way and six-list methods.
                                string FactorA = new string(' ', strLen); FactorA = string_Load(firstNames[i].ToArray<char>(), FactorA.ToArray<char>());
                                FactorA += " ";
                                // secondNames is checked on every outer iteration, so a non-null
                                // but empty secondNames produces no pairs and leaves only the
                                // optional "All Tables" entry.
                                if (secondNames != null)
                                {
                                    for (int j = 0; j < secondNames.Length; j++)
                                    {
                                        strLen = secondNames[j].Length;
                                        string FactorB = new string(' ', strLen); FactorB = string_Load(secondNames[j].ToArray<char>(), FactorB.ToArray<char>());
                                        FactorB += " ";
                                        CompleteFactorList.Add(FactorA + FactorB);
                                    }
                                }
                                else
                                {
                                    // A null secondNames makes the whole result null, including the "All
                                    // Tables" entry. A null firstNames also returns null.
                                    CompleteFactorList = null;
                                }
                            }
                        }
                        // The List is converted to an array only when it survived. Otherwise
                        // callers get null and not an empty array.
                        if (CompleteFactorList != null)
                            return CompleteFactorList.ToArray();
                        else
                            return null;
                    }

                    /// <summary>
                    /// Expand up to six variable definition lists that are pair-wise overlapping
                    /// from one dimension and other dimension to include the cross product combinations
                    /// of the variables from one list to another.
                    /// </summary>
                    public static string[] CreateFactorTableCombinationsFromSixVariableNameLists(List<string[]> SixVarLists,
                        int[] varListsWithVarSelections, bool addAllTablesString = false)
                    {
                        // Exactly six selection flags are needed. Any entries after the sixth are
                        // ignored.
                        if (varListsWithVarSelections == null || varListsWithVarSelections.Length < 6)
                            return null;
                        List<string> CompleteFactorList = null;
 
                        string[] listA = null; string[] listC = null; string[] listE = null;
                        string[] listB = null; string[] listD = null; string[] listF = null;
                       
                        // Selected lists are packed in order into listA..listF, skipping the unselected
                        // ones. SixVarLists must therefore have an entry at every flagged index.
                        int iCount = 0; for (int i = 0; i < 6; i++) if (varListsWithVarSelections[i] > 0) { switch (iCount) { case 0: listA = SixVarLists[i]; break; case 1: listB = SixVarLists[i]; break; case 2: listC = SixVarLists[i]; break; case 3: listD = SixVarLists[i]; break; case 4: listE = SixVarLists[i]; break; case 5: listF = SixVarLists[i]; break; } iCount++; }

                        // Here a null or empty list counts as absent. The cross product stops at
                        // the first absent list after listA.
                        if (listA != null && listA.Length > 0)
                        {
                            // The result list is created only when listA has entries. A null or
                            // empty first selected list returns null.
                            CompleteFactorList = new List<string>();
                            int strLen = 8;
                            // The optional "All Tables" entry is added once, before the
                            // combinations.
                            if (addAllTablesString)
                                CompleteFactorList.Add(ID_GETSELECTIONSDIALOG_ALLFACTORS);
                            for (int i = 0; i < listA.Length; i++)
                            {
                                // Each part is the list entry copied through string_Load, followed
                                // by one space. That gives combination strings such as "a x " with
                                // a trailing blank.
                                strLen = listA[i].Length; string FactorA = new string(' ', strLen); FactorA = string_Load(listA[i].ToArray<char>(), FactorA.ToArray<char>()); FactorA += " ";
                                // Only one selected list leaves listB absent, so every iteration
                                // takes the else branch and the method returns null. At least two
                                // selected, non-empty lists are needed.
                                if (listB != null && listB.Length > 0)
                                {
                                    for (int j = 0; j < listB.Length; j++)
                                    {
                                        strLen = listB[j].Length; string FactorB = new string(' ', strLen); FactorB = string_Load(listB[j].ToArray<char>(), FactorB.ToArray<char>()); FactorB += " ";
                                        if (listC != null && listC.Length > 0)
                                        {
                                            for (int k = 0; k < listC.Length; k++)
                                            {
                                                strLen = listC[k].Length; string FactorC = new string(' ', strLen); FactorC = string_Load(listC[k].ToArray<char>(), FactorC.ToArray<char>()); FactorC += " ";
                                                if (listD != null && listD.Length > 0)
                                                {
                                                    for (int l = 0; l < listD.Length; l++)
                                                    {
                                                        strLen = listD[l].Length; string FactorD = new string(' ', strLen); FactorD = string_Load(listD[l].ToArray<char>(), FactorD.ToArray<char>()); FactorD += " ";
                                                        if (listE != null && listE.Length > 0)
                                                        {
                                                            for (int m = 0; m < listE.Length; m++)
                                                            {
                                                                strLen = listE[m].Length; string FactorE = new string(' ', strLen); FactorE = string_Load(listE[m].ToArray<char>(), FactorE.ToArray<char>()); FactorE += " ";
                                                                // The nesting depth matches the number of selected
                                                                // lists. For example, flags {1,0,1,0,0,0} with lists
                                                                // {"a","b"} and {"x"} give "a x " and "b x ".
                                                                if (listF != null && listF.Length > 0)
                                                                {
                                                                    for (int n = 0; n < listF.Length; n++)
                                                                    {
                                                                        strLen = listF[n].Length; string FactorF = new string(' ', strLen); FactorF = string_Load(listF[n].ToArray<char>(), FactorF.ToArray<char>()); FactorF += " ";
                                                                        // The count of results is the product of the
                                                                        // selected list lengths, so six lists of three names
                                                                        // each give 729 strings.
                                                                        CompleteFactorList.Add(FactorA + FactorB + FactorC + FactorD + FactorE + FactorF);
                                                                    }
                                                                }
                                                                else
                                                                    CompleteFactorList.Add(FactorA + FactorB + FactorC + FactorD + FactorE);
                                                            }
                                                        }
                                                        else
                                                            CompleteFactorList.Add(FactorA + FactorB + FactorC + FactorD);
                                                    }
                                                }
                                                else
                                                    CompleteFactorList.Add(FactorA + FactorB + FactorC);
                                            }
                                        }
                                        else
                                            CompleteFactorList.Add(FactorA + FactorB);
                                    }
                                }
                                else
                                {
                                    // Discarding the list makes the method return null, even
                                    // though listA had entries.
                                    CompleteFactorList = null;
                                }
                            }
                        }
                        // A null list means either no usable first list or no second list.
                        if (CompleteFactorList != null)
                            return CompleteFactorList.ToArray();
                        else
                            return null;
                    }

                    /// <summary>
                    /// Expand up to six variable definition lists that are pair-wise overlapping
                    /// from one dimension and other dimension to include the cross product combinations
                    /// of the variables from one list to another.
                    /// </summary>
                    public static string[] CreateFactorCombinationsFromAtMostSixVariableFactorLists(List<string[]> SixVariableFactorLists,
                        int[] variablesSelected, bool addAllTablesString = false)
                    {
                        // Six selection flags are needed here too, and selected lists are packed
                        // into listA..listF in the same way as the table version.
                        if (variablesSelected == null || variablesSelected.Length < 6)
                            return null;
                        List<string> CompleteFactorList = null;

                        string[] listA = null; string[] listC = null; string[] listE = null;
                        string[] listB = null; string[] listD = null; string[] listF = null;

                        // Every flagged index must exist in SixVariableFactorLists, or indexing
                        // the list throws ArgumentOutOfRangeException.
                        int iCount = 0; for (int i = 0; i < 6; i++) if (variablesSelected[i] > 0) { switch (iCount) { case 0: listA = SixVariableFactorLists[i]; break; case 1: listB = SixVariableFactorLists[i]; break; case 2: listC = SixVariableFactorLists[i]; break; case 3: listD = SixVariableFactorLists[i]; break; case 4: listE = SixVariableFactorLists[i]; break; case 5: listF = SixVariableFactorLists[i]; break; } iCount++; }

                        // Unlike the table version, only null marks a list as absent. An empty
                        // listA still creates the result list, which gives an empty array or just
                        // the all-groups entry.
                        if (listA != null)
                        {
                            CompleteFactorList = new List<string>();
                            int strLen = 8;
                            // The leading entry here is the all-groups resource text, not "All
                            // Tables".
                            if (addAllTablesString)
                                CompleteFactorList.Add(Resource.ID_GETSELECTIONSDIALOG_ALLGROUPS);
                            for (int i = 0; i < listA.Length; i++)
                            {
                                strLen = listA[i].Length; string FactorA = new string(' ', strLen); FactorA = string_Load(listA[i].ToArray<char>(), FactorA.ToArray<char>()); FactorA += " ";
                                // A null listB discards the whole result, so a single selected
                                // list returns null.
                                if (listB != null)
                                {
                                    // An empty but non-null inner list runs no iterations and adds
                                    // nothing, so the outer entries that lead to it produce no
                                    // combinations.
                                    for (int j = 0; j < listB.Length; j++)
                                    {
                                        strLen = listB[j].Length; string FactorB = new string(' ', strLen); FactorB = string_Load(listB[j].ToArray<char>(), FactorB.ToArray<char>()); FactorB += " ";
                                        if (listC != null)
                                        {
                                            for (int k = 0; k < listC.Length; k++)
                                            {
                                                strLen = listC[k].Length; string FactorC = new string(' ', strLen); FactorC = string_Load(listC[k].ToArray<char>(), FactorC.ToArray<char>()); FactorC += " ";
                                                if (listD != null)
                                                {
                                                    for (int l = 0; l < listD.Length; l++)
                                                    {
                                                        strLen = listD[l].Length; string FactorD = new string(' ', strLen); FactorD = string_Load(listD[l].ToArray<char>(), FactorD.ToArray<char>()); FactorD += " ";
                                                        if (listE != null)
                                                        {
                                                            for (int m = 0; m < listE.Length; m++)
                                                            {
                                                                strLen = listE[m].Length; string FactorE = new string(' ', strLen); FactorE = string_Load(listE[m].ToArray<char>(), FactorE.ToArray<char>()); FactorE += " ";
                                                                if (listF != null)
                                                                {
                                                                    for (int n = 0; n < listF.Length; n++)
                                                                    {
                                                                        strLen = listF[n].Length; string FactorF = new string(' ', strLen); FactorF = string_Load(listF[n].ToArray<char>(), FactorF.ToArray<char>()); FactorF += " ";
                                                                        CompleteFactorList.Add(FactorA + FactorB + FactorC + FactorD + FactorE + FactorF);
                                                                    }
                                                                }
                                                                // The shorter combination is added only when the
                                                                // deeper list is null, which is the same rule the
                                                                // nested else branches follow in the table version.
                                                                if (listF == null)
                                                                    CompleteFactorList.Add(FactorA + FactorB + FactorC + FactorD + FactorE);
                                                            }
                                                        }
                                                        // Missing lists are handled at every level in the
                                                        // same way: the combination ends at the deepest
                                                        // non-null list.
                                                        if (listE == null)
                                                            CompleteFactorList.Add(FactorA + FactorB + FactorC + FactorD);
                                                    }
                                                }
                                                if (listD == null)
                                                    CompleteFactorList.Add(FactorA + FactorB + FactorC);
                                            }
                                        }
                                        if (listC == null)
                                            CompleteFactorList.Add(FactorA + FactorB);
                                    }
                                }
                                else
                                {
                                    // This returns null even when listA has entries.
                                    CompleteFactorList = null;
                                }
                            }
                        }
                        // Without a surviving list, control falls through to return null.
                        if (CompleteFactorList != null)
                            return CompleteFactorList.ToArray();
                        return null;
                    }

                    /// <summary>
                    /// Wraps every string in double quotes. For example, {"ab","c"} gives "\"ab\""
                    /// and "\"c\"". A null array gives an empty list, never null.
                    /// </summary>
                    public static List<string> QuoteStringList(string[] l1)
                    {
                        List<string> retList = new List<string>();
                        if (l1 != null)
                        {
                            foreach (string s in l1)
                            {
                                // Quote characters inside s are kept as they are here.
                                // CreateCodesStringForMacro is the method that doubles them.
                                retList.Add(string.Format("\"{0}\"", s));
                            }
                        }
                        return retList;
                    }

                    /// <summary>
                    /// Special conversion for a macro string; two double quote characters are substituted for one double character
                    /// in the macro string. Protection added for Null or "" val.
                    /// </summary>
                    public static string CreateCodesStringForMacro(string val)
                    {
                        // The value becomes a quoted macro literal. For example, a"b becomes
                        // "a""b" with the outer quotes added.
                        string retObj;
                        if (val == null) return null;
                        // Whitespace-only input is treated like null. A value that is not blank
                        // keeps its leading and trailing spaces, because Trim is used only for
                        // this test.
                        if ((val.Trim() == "")) return null;
                        retObj = val;
                        // Each embedded double quote is doubled so that it stays part of the
                        // literal in the macro string.
                        if ((retObj.IndexOf('\"') >= 0)) 
                            retObj = retObj.Replace("\"", "\"\""); 
                        // The outer quotes are added after the doubling, so they are not doubled
                        // themselves.
                        return string.Format("\"{0}\"", retObj);
                    }
                }
            }
        }
    }
}
