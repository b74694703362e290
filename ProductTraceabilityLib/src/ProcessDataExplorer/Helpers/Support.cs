/*
 * Static helpers for a WPF view: an ancestor search in the visual tree, a pair of methods that
 * join strings into one space-separated line with quoting and parse it back, a formatter that
 * collapses consecutive integers into ranges, and a lookup that picks the unit-operation folder
 * for an object. ListToString and StringToList work as inverses because quoting uses a delimiter
 * pair that does not appear in the word.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.IO;

namespace ProcessDataExplorer.Helpers
{
    public class Support
    {
        /// <summary>
        /// Returns item itself when it is already a T; otherwise it climbs one parent per call
        /// until it finds a T or a subclass of T, and returns null at the root.
        /// VisualTreeHelper.GetParent throws for objects that are not a Visual or Visual3D.
        /// </summary>
        internal static T FindParent<T>(DependencyObject item) where T : class
        {
            Type parentType = typeof(T);
            if (item is T)
            {
                return item as T;
            }
            DependencyObject parent = VisualTreeHelper.GetParent(item);
            if (parent == null)
            {
                return null;
            }
            Type type = parent.GetType();
            if (parentType != null)
            {
                if (type.IsSubclassOf(parentType) || type == parentType)
                {
                    return (parent as T);
                }
            }
            else if (type.IsSubclassOf(typeof(T)) || type == typeof(T))
            {
                return (parent as T);
            }
            // go up the tree
            return FindParent<T>(parent);
        }

        /// <summary>
        /// A word needs quoting if it contains a quote, a bracket, a space or a dot; a null
        /// argument throws.
        /// </summary>
        public static bool NeedsQuoted(string s)
        {
            return s.Contains("\"") || s.Contains("'") || s.Contains("[") || s.Contains("]") || s.Contains(" ") || s.Contains(".");
        }

        /// <summary>
        /// Tries double quotes, then single quotes, then brackets, and uses the first pair that is
        /// not already in the text. For example, a b becomes "a b" and say "hi" becomes 'say "hi"'.
        /// Text that contains both quote kinds and a bracket is returned unquoted.
        /// </summary>
        public static string QuoteString(string s)
        {
            if (!NeedsQuoted(s))
                return s;

            if (TryQuoteString("\"", "\"", ref s))
                return s;

            if (TryQuoteString("'", "'", ref s))
                return s;

            TryQuoteString("[", "]", ref s);
            return s;
        }

        private static bool TryQuoteString(string open, string close, ref string s)
        {
            if (s.Contains(open) || s.Contains(close))
                return false;

            s = s.Insert(0, open);
            s = s + close;
            return true;
        }

        private static bool IsOpenQuoteChar(char ch)
        {
            return ch == '\'' || ch == '"' || ch == '[';
        }

        private static bool IsCloseQuoteChar(char ch)
        {
            return ch == '\'' || ch == '"' || ch == ']';
        }

        private static char GetCloseQuoteChar(char openquote)
        {
            if (openquote == '[')
                return ']';
            return openquote;
        }

        /// <summary>
        /// Every element must be a string: any other element becomes null through the as cast, and
        /// NeedsQuoted then throws.
        /// </summary>
        public static String ListToString(System.Collections.IList list)
        {
            string s = "";
            foreach (object o in list)
            {
                string ss = o as string;
                if (NeedsQuoted(ss))
                    ss = QuoteString(ss);
                if (s.Length > 0)
                    s += " ";
                s += ss;
            }
            return s;
        }

        private static String ReadToDelimiter(StringReader sr, char delimiter)
        {
            System.Text.StringBuilder sResult = new System.Text.StringBuilder();

            while (sr.Peek() != -1 && (char)sr.Peek() != delimiter)
                sResult.Append((char)sr.Read());
            return sResult.ToString();
        }

        /// <summary>
        /// Skips whitespace, then reads up to the close character that matches an opening quote, or
        /// otherwise up to the next space. The final Read consumes that delimiter. Returns false
        /// only at end of input.
        /// </summary>
        private static bool ReadWord(StringReader sr, out string s)
        {
            s = null;
            while (sr.Peek() != -1 && char.IsWhiteSpace((char)sr.Peek()))
                sr.Read();

            if (sr.Peek() == -1)
                return false;

            if (IsOpenQuoteChar((char)sr.Peek()))
                s = ReadToDelimiter(sr, GetCloseQuoteChar((char)sr.Read()));
            else
                s = ReadToDelimiter(sr, ' ');
            sr.Read();
            return true;
        }

        /// <summary>
        /// For example, "a b" c [d] yields a b, c and d.
        /// </summary>
        public static List<String> StringToList(string s)
        {
            List<string> result = new List<string>();
            StringReader sr = new StringReader(s);

            while (sr.Peek() != -1)
            {
                string ss;
                if (ReadWord(sr, out ss))
                    result.Add(ss);
            }
            return result;
        }

        /// <summary>
        /// Expects ascending input and collapses runs that step by one, so [1,2,3,5,7,8] gives "1-3
        /// 5 7-8". Duplicates are not merged ([2,2] gives "2 2"), and an empty list gives "".
        /// </summary>
        public static string VarListToString(List<int> vars)
        {
            string result = "";

            for (int i = 0; i < vars.Count; i++)
            {
                int startvar = vars[i];
                int nextvar = i + 1;

                while (nextvar < vars.Count && vars[nextvar] == (vars[nextvar - 1] + 1))
                    nextvar++;

                int endvar = nextvar > (i + 1) && nextvar <= vars.Count ? vars[nextvar - 1] : startvar;
                if (startvar == endvar)
                    result += startvar + " ";
                else
                {
                    result += String.Format("{0}-{1} ", startvar, endvar);

                    // Moves i to the last index of the run, so the loop's i++ resumes after it.
                    i = nextvar - 1;
                }
            }
            return result.Trim();
        }

        /// <summary>
        /// Depth-first search of startFolder and its descendants, following FirstChild and then
        /// each Next sibling.
        /// </summary>
        private static bool PathContainsFolder(TalreRix.SPCFolder startFolder, int fid)
        {
            if (startFolder.ID == fid)
                return true;

            for (TalreRix.SPCFolder cf = startFolder.FirstChild; cf != null; cf = cf.Next)
                if (PathContainsFolder(cf, fid))
                    return true;

            return false;
        }

        /// <summary>
        /// A single folder from the helper is returned as is, and a result that is neither a folder
        /// nor an array gives null. For an array of candidates, only those whose subtree contains
        /// the object's first placement folder are kept; the placements are read through
        /// reflection.
        /// </summary>
        public static TalreRix.SPCFolder GetAssociatedUnitOp(TalreRix.ObjectManager om, object o)
        {
            object var = om.ProductTraceabilityHelper[o];
            TalreRix.SPCFolder folder = null;
            if (var is TalreRix.SPCFolder)
                folder = (TalreRix.SPCFolder)var;
            else if (var is object[])
            {
                int folderId = 0;
                object[] placements = (object[])o.GetType().InvokeMember("Placements", System.Reflection.BindingFlags.GetProperty, null, o, null);
                if (placements != null && placements.Length > 0)
                    folderId = ((TalreRix.SPCFolder)placements[0]).ID;

                object[] uops = (object[])var;
                // try to find our UnitOp in these placements
                ArrayList uopsContaining = new System.Collections.ArrayList(); 
                foreach (TalreRix.SPCFolder uop in uops)
                {
                    if (PathContainsFolder(uop, folderId))
                        uopsContaining.Add(uop);
                }
                if (uopsContaining.Count == 0)
                {
                    // can't find Op, just pick first UnitOp if any
                    if (uops.Length > 0)
                        folder = (TalreRix.SPCFolder)uops[0];
                }
                else if (uopsContaining.Count == 1)
                {
                    folder = (TalreRix.SPCFolder)uopsContaining[0];
                }
                else
                {
                    // find the UnitOp that has the longest path (say)
                    int len = 0;
                    // The longest path wins, and on a tie the earlier candidate stays because the
                    // comparison is strict.
                    foreach (TalreRix.SPCFolder uop in uopsContaining)
                    {
                        string p = uop.get_PathEx(false, true);
                        if (p.Length > len)
                        {
                            len = p.Length;
                            folder = uop;
                        }
                    }
                }
            }
            return folder;
        }
    }
}
