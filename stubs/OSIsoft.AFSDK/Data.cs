// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: the data calls of
// an attribute (AFData) and of a PI point, answered from values held in memory (given through
// UpdateValues). Recorded values are the stored ones; interpolation is linear between numeric
// values and steps for others; summaries weigh every recorded value alike, whatever the basis;
// plot values are the first, last, lowest and highest value of each interval. Filters read the
// form '.' <op> number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Time;
using OSIsoft.AF.UnitsOfMeasure;

namespace OSIsoft.AF.Data
{
    public enum AFRetrievalMode { Auto, AtOrBefore, Before, AtOrAfter, After, Exact }

    public enum AFBoundaryType { Inside, Outside, Interpolated }

    public enum AFCalculationBasis
    {
        TimeWeighted, EventWeighted, TimeWeightedContinuous, TimeWeightedDiscrete,
        EventWeightedExcludeMostRecentEvent, EventWeightedExcludeEarliestEvent, EventWeightedIncludeBothEnds
    }

    public enum AFTimestampCalculation { Auto, EarliestTime, MostRecentTime }

    public enum AFUpdateOption { Replace, Insert, NoReplace, Remove }

    [Flags]
    public enum AFSummaryTypes
    {
        None = 0,
        Total = 1,
        Average = 2,
        Minimum = 4,
        Maximum = 8,
        Range = 16,
        StdDev = 32,
        PopulationStdDev = 64,
        Count = 128,
        PercentGood = 8192,
        AllForNonNumeric = Count | PercentGood,
        All = Total | Average | Minimum | Maximum | Range | StdDev | PopulationStdDev | Count | PercentGood
    }

    public class AFData
    {
        private readonly AFAttribute attribute;

        internal AFData(AFAttribute attribute)
        {
            this.attribute = attribute;
        }

        // Values stored on the attribute itself; an attribute that refers to a PI point reads the point's.
        internal ValueArchive Archive => attribute.PIPoint != null ? attribute.PIPoint.Archive : ownArchive;

        private readonly ValueArchive ownArchive = new ValueArchive();

        public void UpdateValues(IList<AFValue> values, AFUpdateOption option) => Archive.Update(values, option);

        public AFValue RecordedValue(AFTime time, AFRetrievalMode mode, UOM desiredUOM) => Stamp(Archive.RecordedValue(time, mode), desiredUOM);

        public AFValues RecordedValues(AFTimeRange timeRange, AFBoundaryType boundaryType, UOM desiredUOM, string filterExpression, bool includeFilteredValues, int maxCount = 0)
            => Stamp(Archive.RecordedValues(timeRange, boundaryType, filterExpression, maxCount), desiredUOM);

        public AFValue InterpolatedValue(AFTime time, UOM desiredUOM) => Stamp(Archive.InterpolatedValue(time), desiredUOM);

        public AFValues InterpolatedValues(AFTimeRange timeRange, AFTimeSpan interval, UOM desiredUOM, string filterExpression, bool includeFilteredValues)
            => Stamp(Archive.InterpolatedValues(timeRange, interval, filterExpression), desiredUOM);

        public IDictionary<AFSummaryTypes, AFValue> Summary(AFTimeRange timeRange, AFSummaryTypes summaryType, AFCalculationBasis calcBasis, AFTimestampCalculation timeType)
            => Archive.Summary(timeRange, summaryType, timeType).ToDictionary(p => p.Key, p => Stamp(p.Value, null));

        public IDictionary<AFSummaryTypes, AFValues> Summaries(AFTimeRange timeRange, AFTimeSpan summaryDuration, AFSummaryTypes summaryType, AFCalculationBasis calcBasis, AFTimestampCalculation timeType)
            => Archive.Summaries(timeRange, summaryDuration, summaryType, timeType).ToDictionary(p => p.Key, p => Stamp(p.Value, null));

        public AFValues PlotValues(AFTimeRange timeRange, int intervals, UOM desiredUOM) => Stamp(Archive.PlotValues(timeRange, intervals), desiredUOM);

        internal AFValues Stamp(AFValues values, UOM desiredUOM)
        {
            foreach (AFValue value in values)
                Stamp(value, desiredUOM);
            return values;
        }

        // Marks the value as the attribute's and converts it into the wanted unit of the same class.
        internal AFValue Stamp(AFValue value, UOM desiredUOM)
        {
            if (value == null)
                return null;
            value.Attribute = attribute;
            value.PIPoint = attribute.PIPoint;
            value.UOM = attribute.DefaultUOM;
            if (attribute.DefaultUOM != null && desiredUOM != null && desiredUOM != attribute.DefaultUOM && value.IsGood && ValueArchive.IsNumeric(value.Value))
            {
                value.Value = attribute.DefaultUOM.Convert(Convert.ToDouble(value.Value, CultureInfo.InvariantCulture), desiredUOM);
                value.UOM = desiredUOM;
            }
            return value;
        }
    }

    /// <summary>
    /// The recorded values of one attribute or PI point, in time order, and the data calls on them.
    /// Every call hands out new AFValue objects.
    /// </summary>
    internal class ValueArchive
    {
        private readonly List<AFValue> values = new List<AFValue>();

        internal void Update(IList<AFValue> newValues, AFUpdateOption option)
        {
            lock (values)
            {
                foreach (AFValue v in newValues)
                {
                    int at = values.FindIndex(x => x.Timestamp == v.Timestamp);
                    if (option == AFUpdateOption.Remove)
                    {
                        if (at >= 0) values.RemoveAt(at);
                        continue;
                    }
                    if (at >= 0 && option == AFUpdateOption.Replace)
                        values[at] = Copy(v);
                    else if (at < 0 || option == AFUpdateOption.Insert)
                        values.Add(Copy(v));
                }
                values.Sort((a, b) => a.Timestamp.CompareTo(b.Timestamp));
            }
        }

        private List<AFValue> Snapshot()
        {
            lock (values)
                return new List<AFValue>(values);
        }

        internal static bool IsNumeric(object o) => o is double || o is float || o is int || o is long || o is short || o is byte || o is decimal;

        private static AFValue Copy(AFValue v, AFTime? at = null) => new AFValue(v.Value, at ?? v.Timestamp) { Status = v.Status };

        private static AFValue NoData(AFTime time) => new AFValue("No Data", time) { Status = AFValueStatus.Bad };

        internal AFValue RecordedValue(AFTime time, AFRetrievalMode mode)
        {
            List<AFValue> all = Snapshot();
            AFValue found;
            switch (mode)
            {
                case AFRetrievalMode.Before: found = all.LastOrDefault(v => v.Timestamp < time); break;
                case AFRetrievalMode.AtOrAfter: found = all.FirstOrDefault(v => v.Timestamp >= time); break;
                case AFRetrievalMode.After: found = all.FirstOrDefault(v => v.Timestamp > time); break;
                case AFRetrievalMode.Exact: found = all.FirstOrDefault(v => v.Timestamp == time); break;
                default: found = all.LastOrDefault(v => v.Timestamp <= time); break;
            }
            return found != null ? Copy(found) : NoData(time);
        }

        internal AFValues RecordedValues(AFTimeRange range, AFBoundaryType boundary, string filter, int maxCount)
        {
            List<AFValue> all = Snapshot();
            var result = new AFValues();
            if (boundary == AFBoundaryType.Outside)
            {
                AFValue before = all.LastOrDefault(v => v.Timestamp < range.StartTime);
                if (before != null) result.Add(Copy(before));
            }
            else if (boundary == AFBoundaryType.Interpolated && !all.Any(v => v.Timestamp == range.StartTime))
                result.Add(InterpolatedValue(range.StartTime));
            result.AddRange(all.Where(v => v.Timestamp >= range.StartTime && v.Timestamp <= range.EndTime).Select(v => Copy(v)));
            if (boundary == AFBoundaryType.Outside)
            {
                AFValue after = all.FirstOrDefault(v => v.Timestamp > range.EndTime);
                if (after != null) result.Add(Copy(after));
            }
            else if (boundary == AFBoundaryType.Interpolated && !all.Any(v => v.Timestamp == range.EndTime))
                result.Add(InterpolatedValue(range.EndTime));
            result = Filter(result, filter);
            if (maxCount > 0 && result.Count > maxCount)
                result.RemoveRange(maxCount, result.Count - maxCount);
            return result;
        }

        internal AFValue InterpolatedValue(AFTime time)
        {
            List<AFValue> all = Snapshot();
            AFValue before = all.LastOrDefault(v => v.Timestamp <= time);
            if (before == null)
                return NoData(time);
            AFValue after = all.FirstOrDefault(v => v.Timestamp > time);
            if (before.Timestamp == time || after == null || !before.IsGood || !after.IsGood || !IsNumeric(before.Value) || !IsNumeric(after.Value))
                return Copy(before, time);
            double y0 = Convert.ToDouble(before.Value), y1 = Convert.ToDouble(after.Value);
            double f = (time.UtcTime - before.Timestamp.UtcTime).TotalSeconds / (after.Timestamp.UtcTime - before.Timestamp.UtcTime).TotalSeconds;
            return new AFValue(y0 + (y1 - y0) * f, time);
        }

        internal AFValues InterpolatedValues(AFTimeRange range, AFTimeSpan interval, string filter)
        {
            var result = new AFValues();
            for (AFTime t = range.StartTime; t <= range.EndTime; t = t + interval.Span)
                result.Add(InterpolatedValue(t));
            return Filter(result, filter);
        }

        // Values at count evenly spaced times, both ends included.
        internal AFValues InterpolatedValues(AFTimeRange range, int count)
        {
            var result = new AFValues();
            TimeSpan step = count > 1 ? TimeSpan.FromTicks((range.EndTime.UtcTime - range.StartTime.UtcTime).Ticks / (count - 1)) : TimeSpan.Zero;
            for (int i = 0; i < count; i++)
                result.Add(InterpolatedValue(range.StartTime + TimeSpan.FromTicks(step.Ticks * i)));
            return result;
        }

        internal IDictionary<AFSummaryTypes, AFValue> Summary(AFTimeRange range, AFSummaryTypes types, AFTimestampCalculation timeType)
        {
            List<AFValue> inside = Snapshot().Where(v => v.Timestamp >= range.StartTime && v.Timestamp <= range.EndTime).ToList();
            List<double> good = inside.Where(v => v.IsGood && IsNumeric(v.Value)).Select(v => Convert.ToDouble(v.Value)).ToList();
            AFTime stamp = timeType == AFTimestampCalculation.MostRecentTime ? range.EndTime : range.StartTime;
            var result = new Dictionary<AFSummaryTypes, AFValue>();
            foreach (AFSummaryTypes type in new[] { AFSummaryTypes.Total, AFSummaryTypes.Average, AFSummaryTypes.Minimum, AFSummaryTypes.Maximum, AFSummaryTypes.Range,
                AFSummaryTypes.StdDev, AFSummaryTypes.PopulationStdDev, AFSummaryTypes.Count, AFSummaryTypes.PercentGood })
            {
                if ((types & type) == 0)
                    continue;
                double? x = null;
                int n = good.Count;
                double mean = n > 0 ? good.Average() : 0;
                double squares = good.Sum(g => (g - mean) * (g - mean));
                switch (type)
                {
                    case AFSummaryTypes.Total: if (n > 0) x = good.Sum(); break;
                    case AFSummaryTypes.Average: if (n > 0) x = mean; break;
                    case AFSummaryTypes.Minimum: if (n > 0) x = good.Min(); break;
                    case AFSummaryTypes.Maximum: if (n > 0) x = good.Max(); break;
                    case AFSummaryTypes.Range: if (n > 0) x = good.Max() - good.Min(); break;
                    case AFSummaryTypes.StdDev: if (n > 1) x = Math.Sqrt(squares / (n - 1)); break;
                    case AFSummaryTypes.PopulationStdDev: if (n > 0) x = Math.Sqrt(squares / n); break;
                    case AFSummaryTypes.Count: x = inside.Count(v => v.IsGood); break;
                    case AFSummaryTypes.PercentGood: if (inside.Count > 0) x = 100.0 * inside.Count(v => v.IsGood) / inside.Count; break;
                }
                result[type] = x.HasValue ? new AFValue(x.Value, stamp) : NoData(stamp);
            }
            return result;
        }

        internal IDictionary<AFSummaryTypes, AFValues> Summaries(AFTimeRange range, AFTimeSpan duration, AFSummaryTypes types, AFTimestampCalculation timeType)
        {
            var result = new Dictionary<AFSummaryTypes, AFValues>();
            for (AFTime t = range.StartTime; t < range.EndTime; t = t + duration.Span)
            {
                AFTime end = t + duration.Span > range.EndTime ? range.EndTime : t + duration.Span;
                foreach (var pair in Summary(new AFTimeRange(t, end), types, timeType))
                {
                    if (!result.ContainsKey(pair.Key)) result[pair.Key] = new AFValues();
                    result[pair.Key].Add(pair.Value);
                }
            }
            return result;
        }

        internal AFValues PlotValues(AFTimeRange range, int intervals)
        {
            List<AFValue> inside = Snapshot().Where(v => v.Timestamp >= range.StartTime && v.Timestamp <= range.EndTime).ToList();
            if (intervals <= 0)
                return new AFValues(inside.Select(v => Copy(v)));
            long width = Math.Max(1, (range.EndTime.UtcTime - range.StartTime.UtcTime).Ticks / intervals);
            var picked = new List<AFValue>();
            foreach (var group in inside.GroupBy(v => Math.Min(intervals - 1, (v.Timestamp.UtcTime - range.StartTime.UtcTime).Ticks / width)))
            {
                List<AFValue> g = group.ToList();
                List<AFValue> numeric = g.Where(v => v.IsGood && IsNumeric(v.Value)).OrderBy(v => Convert.ToDouble(v.Value)).ToList();
                picked.Add(g.First());
                picked.Add(g.Last());
                if (numeric.Count > 0) { picked.Add(numeric.First()); picked.Add(numeric.Last()); }
            }
            return new AFValues(picked.Distinct().OrderBy(v => v.Timestamp).Select(v => Copy(v)));
        }

        private static readonly Regex FilterForm = new Regex(@"^\s*'\.'\s*(<=|>=|<>|!=|=|<|>)\s*(-?\d+(?:\.\d+)?)\s*$");

        private static AFValues Filter(AFValues input, string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
                return input;
            Match m = FilterForm.Match(filter);
            if (!m.Success)
                throw new ArgumentException("Filter expression not understood: " + filter);
            double limit = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            Func<double, bool> keep;
            switch (m.Groups[1].Value)
            {
                case "<": keep = x => x < limit; break;
                case ">": keep = x => x > limit; break;
                case "<=": keep = x => x <= limit; break;
                case ">=": keep = x => x >= limit; break;
                case "=": keep = x => x == limit; break;
                default: keep = x => x != limit; break;
            }
            return new AFValues(input.Where(v => v.IsGood && IsNumeric(v.Value) && keep(Convert.ToDouble(v.Value))));
        }
    }
}
