// Stand-in for the STATISTICA host application: a range of a spreadsheet (the header, the info box, a
// case, a variable's header cell). It reads and writes through the spreadsheet that made it; a range
// without a value or raw data throws NotSupportedException there. Its font keeps what is set on it.
using System;
using System.Collections;
using System.Globalization;
using STATISTICA;

namespace StatisticaHost
{
    public partial class RangeClass : Range
    {
        private readonly Func<object> getValue;
        private readonly Action<object> setValue;
        private readonly Func<object> getRawData;
        private readonly Action<object> setRawData;

        public RangeClass(Func<object> getValue, Action<object> setValue, Func<object> getRawData = null, Action<object> setRawData = null, StaFont font = null)
        {
            this.getValue = getValue;
            this.setValue = setValue;
            this.getRawData = getRawData;
            this.setRawData = setRawData;
            Font = font ?? new StaFontClass();
        }

        public object Value
        {
            get => (getValue ?? throw new NotSupportedException("This range has no value"))();
            set => (setValue ?? throw new NotSupportedException("This range has no value"))(value);
        }

        public string Text => Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "";

        public StaFont Font { get; }

        public object RawData
        {
            get => (getRawData ?? throw new NotSupportedException("This range has no raw data"))();
            set => (setRawData ?? throw new NotSupportedException("This range has no raw data"))(value);
        }

        public void Clear() => Value = null;

        public void AutoFit()
        {
        }

        public IEnumerator GetEnumerator() => new[] { Value }.GetEnumerator();
    }

    /// <summary>A font that keeps its settings and draws nothing.</summary>
    public class StaFontClass : StaFont
    {
        public string Name { get; set; } = "Arial";
        public _Application Application => null;
        public object Parent => null;
        public int Size { get; set; } = 10;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool StrikeThrough { get; set; }
        public bool Underline { get; set; }
        public int Color { get; set; }
        public int Background { get; set; } = 0xFFFFFF;
    }
}
