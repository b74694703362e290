// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: the asset tree.
// Elements and event frames (both AFBaseElement) carry attributes; an attribute keeps its own values
// or, when its PIPoint is set, reads that point's (a PI point data reference). The tree lives in
// memory and is built by the test or example through the Add methods.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using OSIsoft.AF.Data;
using OSIsoft.AF.PI;
using OSIsoft.AF.Time;
using OSIsoft.AF.UnitsOfMeasure;

namespace OSIsoft.AF.Asset
{
    public abstract class AFBaseElement
    {
        protected AFBaseElement(AFDatabase database, string name)
        {
            Database = database;
            Name = name;
            Attributes = new AFAttributes(this, null);
        }

        public Guid ID { get; } = Guid.NewGuid();

        public string Name { get; }

        public string Description { get; set; } = "";

        public AFDatabase Database { get; }

        public PISystem PISystem => Database.PISystem;

        public AFAttributes Attributes { get; }

        public abstract string GetPath();

        public override string ToString() => Name;
    }

    public class AFElementTemplate
    {
        public AFElementTemplate(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }

    public class AFElement : AFBaseElement
    {
        internal AFElement(AFDatabase database, AFElement parent, string name) : base(database, name)
        {
            Parent = parent;
            Elements = new AFElements(database, this);
        }

        public AFElement Parent { get; }

        public AFElements Elements { get; }

        // \\Server\Database\Parent\Element
        public override string GetPath() => (Parent != null ? Parent.GetPath() : Database.Path) + @"\" + Name;
    }

    public class AFElements : IEnumerable<AFElement>
    {
        private readonly AFDatabase database;
        private readonly AFElement parent;
        private readonly List<AFElement> list = new List<AFElement>();

        internal AFElements(AFDatabase database, AFElement parent)
        {
            this.database = database;
            this.parent = parent;
        }

        // Null when no element of this name stands at this level.
        public AFElement this[string name] => list.FirstOrDefault(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));

        public AFElement Add(string name)
        {
            var element = new AFElement(database, parent, name);
            list.Add(element);
            return element;
        }

        public IEnumerator<AFElement> GetEnumerator() => list.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class AFAttributes : IEnumerable<AFAttribute>
    {
        private readonly AFBaseElement element;
        private readonly AFAttribute parent;
        private readonly List<AFAttribute> list = new List<AFAttribute>();

        internal AFAttributes(AFBaseElement element, AFAttribute parent)
        {
            this.element = element;
            this.parent = parent;
        }

        // Null when the element has no attribute of this name.
        public AFAttribute this[string name] => list.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));

        public AFAttribute Add(string name)
        {
            var attribute = new AFAttribute(element, parent, name);
            list.Add(attribute);
            return attribute;
        }

        public int Count => list.Count;

        public IEnumerator<AFAttribute> GetEnumerator() => list.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    [Flags]
    public enum AFDataMethods
    {
        None = 0,
        RecordedValue = 1,
        RecordedValues = 2,
        PlotValues = 4,
        Summary = 8,
        Summaries = 16,
        InterpolatedValue = 32,
        InterpolatedValues = 64,
        Filtered = 128,
        All = RecordedValue | RecordedValues | PlotValues | Summary | Summaries | InterpolatedValue | InterpolatedValues | Filtered
    }

    public class AFAttribute
    {
        internal AFAttribute(AFBaseElement element, AFAttribute parent, string name)
        {
            Element = element;
            Parent = parent;
            Name = name;
            Attributes = new AFAttributes(element, this);
            Data = new AFData(this);
        }

        public Guid ID { get; } = Guid.NewGuid();

        public string Name { get; }

        public string Description { get; set; } = "";

        public AFBaseElement Element { get; }

        // The attribute this one is a child of; null for an attribute of the element itself.
        public AFAttribute Parent { get; }

        public AFAttributes Attributes { get; }

        public UOM DefaultUOM { get; set; }

        // The point this attribute's data reference reads; null for values kept on the attribute.
        public PIPoint PIPoint { get; set; }

        public AFDataMethods SupportedDataMethods { get; set; } = AFDataMethods.All;

        public AFData Data { get; }

        // \\Server\Database\Element|Attribute
        public string GetPath() => (Parent != null ? Parent.GetPath() : Element.GetPath()) + "|" + Name;

        // The referenced point's path; empty when the attribute refers to no point.
        public string RawPIPointPath(AFEncodeType encodeType) => PIPoint != null ? PIPoint.GetPath(encodeType) : string.Empty;

        // 0: the recorded values; more: that many interpolated values spread over the range, both
        // ends included; fewer: plot values over that many intervals.
        public AFValues GetValues(AFTimeRange timeRange, int numberOfValues, UOM desiredUOM)
        {
            if (numberOfValues == 0)
                return Data.RecordedValues(timeRange, AFBoundaryType.Inside, desiredUOM, null, false, 0);
            if (numberOfValues > 0)
                return Data.Stamp(Data.Archive.InterpolatedValues(timeRange, numberOfValues), desiredUOM);
            return Data.PlotValues(timeRange, -numberOfValues, desiredUOM);
        }

        public override string ToString() => Name;
    }

    public enum AFValueStatus
    {
        Good,
        Questionable,
        Substituted,
        Bad
    }

    public class AFValue
    {
        public AFValue()
        {
        }

        public AFValue(object value, AFTime timestamp)
        {
            Value = value;
            Timestamp = timestamp;
        }

        public AFValue(object value, AFTime timestamp, UOM uom) : this(value, timestamp)
        {
            UOM = uom;
        }

        public object Value { get; set; }

        public AFTime Timestamp { get; set; }

        public UOM UOM { get; set; }

        public AFValueStatus Status { get; set; } = AFValueStatus.Good;

        public bool IsGood => Status == AFValueStatus.Good;

        public Type ValueType => Value?.GetType();

        public AFAttribute Attribute { get; internal set; }

        public PIPoint PIPoint { get; internal set; }

        public override string ToString() => Convert.ToString(Value, CultureInfo.CurrentCulture);
    }

    public class AFValues : List<AFValue>
    {
        public AFValues()
        {
        }

        public AFValues(IEnumerable<AFValue> values) : base(values)
        {
        }
    }
}
