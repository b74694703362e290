// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: PI Data Archive
// servers and their points. No server is reached: the servers table is kept in this process and a
// test or example fills it through PIServers.Add, PIServer.CreatePIPoint and PIPoint.UpdateValues.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Data;
using OSIsoft.AF.Time;

namespace OSIsoft.AF.PI
{
    public class PIServers
    {
        private static readonly Dictionary<string, PIServer> servers = new Dictionary<string, PIServer>(StringComparer.OrdinalIgnoreCase);

        // Null when the name is not in the servers table.
        public PIServer this[string name]
        {
            get
            {
                lock (servers)
                    return name != null && servers.TryGetValue(name, out PIServer server) ? server : null;
            }
        }

        public PIServer Add(string name)
        {
            lock (servers)
            {
                if (servers.ContainsKey(name))
                    throw new InvalidOperationException($"PIServer '{name}' is already in the servers table.");
                return servers[name] = new PIServer(name);
            }
        }

        public bool Remove(string name)
        {
            lock (servers)
                return servers.Remove(name);
        }
    }

    public class PIServer
    {
        private readonly List<PIPoint> points = new List<PIPoint>();

        internal PIServer(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public PIPoint CreatePIPoint(string pointName)
        {
            lock (points)
            {
                var point = new PIPoint(this, points.Count + 1, pointName);
                points.Add(point);
                return point;
            }
        }

        internal List<PIPoint> Points
        {
            get
            {
                lock (points)
                    return new List<PIPoint>(points);
            }
        }

        public override string ToString() => Name;
    }

    public class PIPoint
    {
        internal PIPoint(PIServer server, int id, string name)
        {
            Server = server;
            ID = id;
            Name = name;
        }

        public PIServer Server { get; }

        public int ID { get; }

        public string Name { get; }

        internal ValueArchive Archive { get; } = new ValueArchive();

        // \\Server\Point
        public string GetPath() => @"\\" + Server.Name + @"\" + Name;

        public string GetPath(AFEncodeType encodeType) => encodeType == AFEncodeType.ID ? @"\\" + Server.Name + @"\?" + ID : GetPath();

        // Name filter with * and ?, matched ignoring case.
        public static IEnumerable<PIPoint> FindPIPoints(PIServer piServer, string nameFilter)
        {
            var pattern = new Regex("^" + Regex.Escape(nameFilter ?? "*").Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            return piServer.Points.Where(p => pattern.IsMatch(p.Name)).ToList();
        }

        public void UpdateValues(IList<AFValue> values, AFUpdateOption option) => Archive.Update(values, option);

        public AFValue RecordedValue(AFTime time, AFRetrievalMode mode) => Stamp(Archive.RecordedValue(time, mode));

        public AFValues RecordedValues(AFTimeRange timeRange, AFBoundaryType boundaryType, string filterExpression, bool includeFilteredValues, int maxCount = 0)
            => Stamp(Archive.RecordedValues(timeRange, boundaryType, filterExpression, maxCount));

        public AFValue InterpolatedValue(AFTime time) => Stamp(Archive.InterpolatedValue(time));

        public AFValues InterpolatedValues(AFTimeRange timeRange, AFTimeSpan interval, string filterExpression, bool includeFilteredValues)
            => Stamp(Archive.InterpolatedValues(timeRange, interval, filterExpression));

        public IDictionary<AFSummaryTypes, AFValue> Summary(AFTimeRange timeRange, AFSummaryTypes summaryType, AFCalculationBasis calculationBasis, AFTimestampCalculation timeType)
            => Archive.Summary(timeRange, summaryType, timeType).ToDictionary(p => p.Key, p => Stamp(p.Value));

        public IDictionary<AFSummaryTypes, AFValues> Summaries(AFTimeRange timeRange, AFTimeSpan summaryDuration, AFSummaryTypes summaryType, AFCalculationBasis calculationBasis, AFTimestampCalculation timeType)
            => Archive.Summaries(timeRange, summaryDuration, summaryType, timeType).ToDictionary(p => p.Key, p => Stamp(p.Value));

        public AFValues PlotValues(AFTimeRange timeRange, int intervals) => Stamp(Archive.PlotValues(timeRange, intervals));

        private AFValue Stamp(AFValue value)
        {
            value.PIPoint = this;
            return value;
        }

        private AFValues Stamp(AFValues values)
        {
            values.ForEach(v => v.PIPoint = this);
            return values;
        }

        public override string ToString() => Name;
    }

    public class PIException : Exception
    {
        public PIException(string message) : base(message)
        {
        }
    }
}
