// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: the event frame
// search over the root frames of one in-memory database. The query reads Name:, Template: and
// Category: filters (wildcards * and ?, values quoted or not) and bare words as names; the search
// mode picks frames by their start and end against the given times. FindObjectFields fills each
// public field or property of T from the frame's property of the same name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using OSIsoft.AF.EventFrame;
using OSIsoft.AF.Time;

namespace OSIsoft.AF.Search
{
    public enum AFSearchMode { None, StartInclusive, EndInclusive, Inclusive, Overlapped, InProgress }

    public class AFEventFrameSearch : IDisposable
    {
        private static readonly Regex Token = new Regex(@"(?:(\w+):)?(?:'([^']*)'|""([^""]*)""|(\S+))");

        private readonly AFDatabase database;
        private readonly AFSearchMode searchMode;
        private readonly AFTime startTime;
        private readonly AFTime endTime;
        private readonly List<KeyValuePair<string, Regex>> filters = new List<KeyValuePair<string, Regex>>();

        public AFEventFrameSearch(AFDatabase database, string name, AFSearchMode searchMode, AFTime startTime, AFTime endTime, string query)
        {
            this.database = database;
            Name = name;
            this.searchMode = searchMode;
            this.startTime = startTime;
            this.endTime = endTime;
            foreach (Match m in Token.Matches(query ?? ""))
            {
                string key = m.Groups[1].Success ? m.Groups[1].Value : "Name";
                if (!new[] { "Name", "Template", "Category" }.Contains(key, StringComparer.OrdinalIgnoreCase))
                    throw new ArgumentException("Unknown search filter: " + key);
                string value = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                filters.Add(new KeyValuePair<string, Regex>(key.ToLowerInvariant(),
                    new Regex("^" + Regex.Escape(value).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase)));
            }
        }

        public string Name { get; }

        public TimeSpan CacheTimeout { get; set; }

        private bool Matches(AFEventFrame f)
        {
            switch (searchMode)
            {
                case AFSearchMode.StartInclusive: if (f.StartTime < startTime || f.StartTime > endTime) return false; break;
                case AFSearchMode.EndInclusive: if (f.EndTime < startTime || f.EndTime > endTime) return false; break;
                case AFSearchMode.Inclusive: if (f.StartTime < startTime || f.EndTime > endTime) return false; break;
                case AFSearchMode.Overlapped: if (f.StartTime > endTime || f.EndTime < startTime) return false; break;
                case AFSearchMode.InProgress: if (f.StartTime < startTime || f.StartTime > endTime || f.EndTime != AFTime.MaxValue) return false; break;
            }
            foreach (var filter in filters)
            {
                string text = filter.Key == "name" ? f.Name : filter.Key == "template" ? f.Template?.Name ?? "" : null;
                bool ok = text != null ? filter.Value.IsMatch(text) : f.CategoriesString.Split(';').Any(c => filter.Value.IsMatch(c.Trim()));
                if (!ok) return false;
            }
            return true;
        }

        public IEnumerable<AFEventFrame> FindEventFrames() => database.EventFrames.Where(Matches).OrderBy(f => f.StartTime).ToList();

        public IEnumerable<T> FindObjectFields<T>() where T : new()
        {
            var result = new List<T>();
            foreach (AFEventFrame frame in FindEventFrames())
            {
                object item = new T();
                foreach (MemberInfo member in typeof(T).GetMembers(BindingFlags.Public | BindingFlags.Instance))
                {
                    PropertyInfo source = typeof(AFEventFrame).GetProperty(member.Name, BindingFlags.Public | BindingFlags.Instance);
                    if (source == null)
                        continue;
                    if (member is FieldInfo field && !field.IsInitOnly)
                        field.SetValue(item, source.GetValue(frame));
                    else if (member is PropertyInfo property && property.CanWrite)
                        property.SetValue(item, source.GetValue(frame));
                }
                result.Add((T)item);
            }
            return result;
        }

        public void Dispose()
        {
        }
    }
}
