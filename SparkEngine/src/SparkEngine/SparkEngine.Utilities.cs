using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Statistica.Scripting;
using STATISTICADataMiner;

namespace SparkEngine
{
    public partial class SparkEngine : IScriptEngine, IEngineEvents
    {
        /// <summary>
        /// A node runs on Spark when its GUID is in the workspace's list of Spark nodes, which PostLoad
        /// keeps.
        /// </summary>
        private bool IsSparkNode(DataMinerNode node)
        {
            return dictionary.Exists(SPARK_NODE_GUIDS) && ((string)dictionary[SPARK_NODE_GUIDS]).Contains(node.GUID);
        }

        /// <summary>
        /// The Scala code without its // and /* */ comments; string literals are kept as they are.
        /// </summary>
        private static string RemoveAllComments(string sCode)
        {
            if (sCode == null)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            bool inString = false;
            for (int i = 0; i < sCode.Length; i++)
            {
                char c = sCode[i];
                if (inString)
                {
                    if (c == '\\' && i + 1 < sCode.Length)
                    {
                        sb.Append(c).Append(sCode[++i]);
                        continue;
                    }
                    inString = c != '"';
                }
                else if (c == '"')
                {
                    inString = true;
                }
                else if (c == '/' && i + 1 < sCode.Length && sCode[i + 1] == '/')
                {
                    while (i + 1 < sCode.Length && sCode[i + 1] != '\n') i++;
                    continue;
                }
                else if (c == '/' && i + 1 < sCode.Length && sCode[i + 1] == '*')
                {
                    int end = sCode.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sCode.Length : end + 1;
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }

    internal static class EnumerableExtensions
    {
        /// <summary>
        /// The items in consecutive groups of size; the last group holds what is left.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Partition<T>(this IEnumerable<T> source, int size)
        {
            var group = new List<T>(size);
            foreach (var item in source)
            {
                group.Add(item);
                if (group.Count == size)
                {
                    yield return group;
                    group = new List<T>(size);
                }
            }
            if (group.Count > 0)
            {
                yield return group;
            }
        }
    }
}
