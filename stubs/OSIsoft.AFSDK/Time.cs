// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: the time types.
// AFTime keeps a UTC instant and reads the PI time syntax: "*" (now), "t"/"today", "y"/"yesterday",
// an absolute date, each optionally followed by offsets such as "-1d", "+8h", "-30m"; an offset
// alone counts from now. AFTimeSpan reads "<number><unit>" with s, m, h, d, w.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace OSIsoft.AF.Time
{
    public struct AFTime : IComparable<AFTime>
    {
        private readonly DateTime utc;

        public AFTime(DateTime time)
        {
            utc = time.Kind == DateTimeKind.Utc ? time : time.ToUniversalTime();
        }

        public static readonly AFTime MinValue = new AFTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
        public static readonly AFTime MaxValue = new AFTime(new DateTime(9999, 12, 31, 23, 59, 59, DateTimeKind.Utc));

        public static AFTime Now => new AFTime(DateTime.UtcNow);

        public DateTime UtcTime => utc;

        public DateTime LocalTime => utc.ToLocalTime();

        private const string Units = @"(s|sec|second|m|min|minute|h|hr|hour|d|day|w|week)s?";
        private static readonly Regex Form = new Regex(@"^(?<base>.*?)\s*(?<offsets>(?:[+-]\s*\d+(?:\.\d+)?\s*" + Units + @"\s*)*)$", RegexOptions.IgnoreCase);
        private static readonly Regex Offset = new Regex(@"([+-])\s*(\d+(?:\.\d+)?)\s*" + Units, RegexOptions.IgnoreCase);

        public static bool TryParse(string s, out AFTime result)
        {
            result = default(AFTime);
            if (string.IsNullOrWhiteSpace(s))
                return false;
            Match form = Form.Match(s.Trim());
            string basePart = form.Groups["base"].Value;
            DateTime time;
            switch (basePart.ToLowerInvariant())
            {
                case "": case "*": time = DateTime.Now; break;
                case "t": case "today": time = DateTime.Today; break;
                case "y": case "yesterday": time = DateTime.Today.AddDays(-1); break;
                default:
                    if (!DateTime.TryParse(basePart, CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out time)
                        && !DateTime.TryParse(basePart, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out time))
                        return false;
                    break;
            }
            foreach (Match m in Offset.Matches(form.Groups["offsets"].Value))
                time += TimeSpan.FromTicks((m.Groups[1].Value == "-" ? -1 : 1) * Unit(m.Groups[3].Value, double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)).Ticks);
            result = new AFTime(time);
            return true;
        }

        internal static TimeSpan Unit(string unit, double n)
        {
            switch (unit.ToLowerInvariant())
            {
                case "s": case "sec": case "second": return TimeSpan.FromSeconds(n);
                case "m": case "min": case "minute": return TimeSpan.FromMinutes(n);
                case "h": case "hr": case "hour": return TimeSpan.FromHours(n);
                case "d": case "day": return TimeSpan.FromDays(n);
                default: return TimeSpan.FromDays(7 * n);
            }
        }

        public static AFTime Parse(string s)
        {
            if (!TryParse(s, out AFTime t))
                throw new FormatException("Cannot parse time: " + s);
            return t;
        }

        public int CompareTo(AFTime other) => utc.CompareTo(other.utc);

        public override bool Equals(object obj) => obj is AFTime t && t.utc == utc;

        public override int GetHashCode() => utc.GetHashCode();

        public static bool operator ==(AFTime a, AFTime b) => a.utc == b.utc;
        public static bool operator !=(AFTime a, AFTime b) => a.utc != b.utc;
        public static bool operator <(AFTime a, AFTime b) => a.utc < b.utc;
        public static bool operator >(AFTime a, AFTime b) => a.utc > b.utc;
        public static bool operator <=(AFTime a, AFTime b) => a.utc <= b.utc;
        public static bool operator >=(AFTime a, AFTime b) => a.utc >= b.utc;
        public static AFTime operator +(AFTime a, TimeSpan b) => new AFTime(a.utc + b);

        // Local time in the current culture, as the SDK shows it.
        public override string ToString() => LocalTime.ToString(CultureInfo.CurrentCulture);
    }

    public struct AFTimeRange
    {
        public AFTimeRange(AFTime startTime, AFTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }

        public AFTime StartTime { get; }

        public AFTime EndTime { get; }

        public override string ToString() => StartTime + " - " + EndTime;
    }

    public struct AFTimeSpan
    {
        private static readonly Regex Form = new Regex(@"^\s*(\d+(?:\.\d+)?)\s*(s|sec|second|m|min|minute|h|hr|hour|d|day|w|week)s?\s*$", RegexOptions.IgnoreCase);

        private AFTimeSpan(TimeSpan span)
        {
            Span = span;
        }

        internal TimeSpan Span { get; }

        public static AFTimeSpan Parse(string s)
        {
            Match m = Form.Match(s ?? "");
            if (!m.Success || double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) <= 0)
                throw new FormatException("Cannot parse time span: " + s);
            return new AFTimeSpan(AFTime.Unit(m.Groups[2].Value, double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)));
        }

        public override string ToString() => Span.ToString();
    }
}
