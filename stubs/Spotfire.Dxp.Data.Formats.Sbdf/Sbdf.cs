// Stand-in for Spotfire.Dxp.Data.Formats.Sbdf, the table-file library that Statistica.Spotfire
// reads and writes .sbdf files with; no registry serves it. Only the members Statistica.Spotfire calls, over a binary
// layout of this stand-in's own (not the published SBDF layout):
//   file header:  "SBDF" (4 bytes), major version, minor version (1 byte each)
//   metadata:     table properties; column count; per column: name, value type id, column properties
//                 (properties: count, then per property: name, kind byte 0 = string / 1 = int, value)
//   table:        per row a byte 1 followed by one cell per column, then a byte 0 after the last row;
//                 a cell is a byte 0 (valid) + its value, or a byte 1 for an invalid (missing) value.
// Strings are length-prefixed UTF-8 (BinaryWriter), dates and times are DateTime ticks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Spotfire.Dxp.Data.Formats.Sbdf
{
    public enum SbdfValueTypeId
    {
        Bool = 1,
        Int = 2,
        Long = 3,
        Float = 4,
        Double = 5,
        DateTime = 6,
        Date = 7,
        Time = 8,
        TimeSpan = 9,
        String = 10,
        Binary = 12,
        Decimal = 13,
    }

    /// <summary>
    /// One per value type; each has its own InvalidValue object, which stands for a missing value and
    /// is handed back by the reader as that same object.
    /// </summary>
    public sealed class SbdfValueType
    {
        private sealed class Invalid
        {
            public override string ToString() => "";
        }

        public static readonly SbdfValueType Bool = new SbdfValueType(SbdfValueTypeId.Bool, typeof(bool));
        public static readonly SbdfValueType Int = new SbdfValueType(SbdfValueTypeId.Int, typeof(int));
        public static readonly SbdfValueType Long = new SbdfValueType(SbdfValueTypeId.Long, typeof(long));
        public static readonly SbdfValueType Float = new SbdfValueType(SbdfValueTypeId.Float, typeof(float));
        public static readonly SbdfValueType Double = new SbdfValueType(SbdfValueTypeId.Double, typeof(double));
        public static readonly SbdfValueType DateTime = new SbdfValueType(SbdfValueTypeId.DateTime, typeof(DateTime));
        public static readonly SbdfValueType Date = new SbdfValueType(SbdfValueTypeId.Date, typeof(DateTime));
        public static readonly SbdfValueType Time = new SbdfValueType(SbdfValueTypeId.Time, typeof(DateTime));
        public static readonly SbdfValueType TimeSpan = new SbdfValueType(SbdfValueTypeId.TimeSpan, typeof(TimeSpan));
        public static readonly SbdfValueType String = new SbdfValueType(SbdfValueTypeId.String, typeof(string));
        public static readonly SbdfValueType Binary = new SbdfValueType(SbdfValueTypeId.Binary, typeof(byte[]));
        public static readonly SbdfValueType Decimal = new SbdfValueType(SbdfValueTypeId.Decimal, typeof(decimal));

        private static readonly SbdfValueType[] All = { Bool, Int, Long, Float, Double, DateTime, Date, Time, TimeSpan, String, Binary, Decimal };

        private SbdfValueType(SbdfValueTypeId typeId, Type clrType)
        {
            TypeId = typeId;
            ClrType = clrType;
        }

        public SbdfValueTypeId TypeId { get; }

        internal Type ClrType { get; }

        public object InvalidValue { get; } = new Invalid();

        public override string ToString() => TypeId.ToString();

        internal static SbdfValueType FromTypeId(SbdfValueTypeId typeId)
        {
            return All.FirstOrDefault(t => t.TypeId == typeId) ?? throw new FormatException("Unknown SBDF value type " + (int)typeId);
        }

        internal void WriteValue(BinaryWriter writer, object value)
        {
            if (value == InvalidValue)
            {
                writer.Write((byte)1);
                return;
            }
            if (value == null || value.GetType() != ClrType)
                throw new ArgumentException(string.Format("A {0} column takes {1} values, not {2}", this, ClrType.Name, value == null ? "null" : value.GetType().Name));
            writer.Write((byte)0);
            switch (value)
            {
                case bool b: writer.Write(b); break;
                case int i: writer.Write(i); break;
                case long l: writer.Write(l); break;
                case float f: writer.Write(f); break;
                case double d: writer.Write(d); break;
                case DateTime dt: writer.Write(dt.Ticks); break;
                case TimeSpan ts: writer.Write(ts.Ticks); break;
                case string s: writer.Write(s); break;
                case byte[] bytes: writer.Write(bytes.Length); writer.Write(bytes); break;
                case decimal m: writer.Write(m); break;
            }
        }

        internal object ReadValue(BinaryReader reader)
        {
            if (reader.ReadByte() == 1)
                return InvalidValue;
            switch (TypeId)
            {
                case SbdfValueTypeId.Bool: return reader.ReadBoolean();
                case SbdfValueTypeId.Int: return reader.ReadInt32();
                case SbdfValueTypeId.Long: return reader.ReadInt64();
                case SbdfValueTypeId.Float: return reader.ReadSingle();
                case SbdfValueTypeId.Double: return reader.ReadDouble();
                case SbdfValueTypeId.TimeSpan: return new TimeSpan(reader.ReadInt64());
                case SbdfValueTypeId.String: return reader.ReadString();
                case SbdfValueTypeId.Binary: return reader.ReadBytes(reader.ReadInt32());
                case SbdfValueTypeId.Decimal: return reader.ReadDecimal();
                default: return new DateTime(reader.ReadInt64());
            }
        }
    }

    public static class SbdfFileHeader
    {
        private static readonly byte[] Magic = { (byte)'S', (byte)'B', (byte)'D', (byte)'F' };
        private const byte MajorVersion = 1;
        private const byte MinorVersion = 0;

        public static void WriteCurrentVersion(BinaryWriter writer)
        {
            writer.Write(Magic);
            writer.Write(MajorVersion);
            writer.Write(MinorVersion);
        }

        /// <summary>Throws FormatException unless the stream starts with an SBDF header of a known version.</summary>
        public static void Read(BinaryReader reader)
        {
            byte[] magic = reader.ReadBytes(Magic.Length);
            if (!magic.SequenceEqual(Magic))
                throw new FormatException("Not an SBDF file");
            byte major = reader.ReadByte();
            reader.ReadByte();
            if (major != MajorVersion)
                throw new FormatException("Unsupported SBDF version " + major);
        }
    }

    /// <summary>Named string or int properties, as kept by tables and columns.</summary>
    public abstract class SbdfPropertyHolder
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public bool TryGetProperty<T>(string name, out T value)
        {
            if (Properties.TryGetValue(name, out object o) && o is T)
            {
                value = (T)o;
                return true;
            }
            value = default(T);
            return false;
        }

        internal void WriteProperties(BinaryWriter writer)
        {
            writer.Write(Properties.Count);
            foreach (KeyValuePair<string, object> property in Properties)
            {
                writer.Write(property.Key);
                if (property.Value is int)
                {
                    writer.Write((byte)1);
                    writer.Write((int)property.Value);
                }
                else
                {
                    writer.Write((byte)0);
                    writer.Write((string)property.Value);
                }
            }
        }

        internal void ReadProperties(BinaryReader reader)
        {
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string name = reader.ReadString();
                Properties[name] = reader.ReadByte() == 1 ? (object)reader.ReadInt32() : reader.ReadString();
            }
        }
    }

    public class SbdfColumnMetadata : SbdfPropertyHolder
    {
        public SbdfColumnMetadata(string name, SbdfValueType dataType)
        {
            Name = name;
            DataType = dataType;
        }

        public string Name { get; }

        public SbdfValueType DataType { get; }

        public void AddProperty(string name, int value) => Properties.Add(name, value);

        public void AddProperty(string name, string value) => Properties.Add(name, value);
    }

    public class SbdfTableMetadata : SbdfPropertyHolder
    {
        private readonly List<SbdfColumnMetadata> columns;

        internal SbdfTableMetadata(List<SbdfColumnMetadata> columns)
        {
            this.columns = columns;
            Columns = columns.AsReadOnly();
        }

        public IList<SbdfColumnMetadata> Columns { get; }

        public void Write(BinaryWriter writer)
        {
            WriteProperties(writer);
            writer.Write(columns.Count);
            foreach (SbdfColumnMetadata column in columns)
            {
                writer.Write(column.Name);
                writer.Write((int)column.DataType.TypeId);
                column.WriteProperties(writer);
            }
        }

        /// <summary>Throws FormatException for an unknown value type.</summary>
        public static SbdfTableMetadata Read(BinaryReader reader)
        {
            var table = new SbdfTableMetadata(new List<SbdfColumnMetadata>());
            table.ReadProperties(reader);
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                var column = new SbdfColumnMetadata(reader.ReadString(), SbdfValueType.FromTypeId((SbdfValueTypeId)reader.ReadInt32()));
                column.ReadProperties(reader);
                table.columns.Add(column);
            }
            return table;
        }
    }

    public class SbdfTableMetadataBuilder
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        private readonly List<SbdfColumnMetadata> columns = new List<SbdfColumnMetadata>();

        public void AddProperty(string name, string value) => properties.Add(name, value);

        public void AddColumn(SbdfColumnMetadata column) => columns.Add(column);

        public SbdfTableMetadata Build()
        {
            var table = new SbdfTableMetadata(columns.ToList());
            foreach (KeyValuePair<string, object> property in properties)
                table.Properties.Add(property.Key, property.Value);
            return table;
        }
    }

    /// <summary>Takes the values row by row, one column after the other; Dispose ends the table.</summary>
    public class SbdfTableWriter : IDisposable
    {
        private readonly BinaryWriter writer;
        private readonly SbdfTableMetadata metadata;
        private int column;

        public SbdfTableWriter(BinaryWriter writer, SbdfTableMetadata metadata)
        {
            this.writer = writer;
            this.metadata = metadata;
        }

        /// <summary>Throws ArgumentException for a value that is not of its column's type.</summary>
        public void AddValue(object value)
        {
            if (column == 0)
                writer.Write((byte)1);
            metadata.Columns[column].DataType.WriteValue(writer, value);
            column = (column + 1) % metadata.Columns.Count;
        }

        public void Dispose()
        {
            if (column != 0)
                throw new InvalidOperationException("The last SBDF row is incomplete");
            writer.Write((byte)0);
            writer.Flush();
        }
    }

    /// <summary>Hands out the values row by row, one column after the other; null after the last row.</summary>
    public class SbdfTableReader : IDisposable
    {
        private readonly BinaryReader reader;
        private readonly SbdfTableMetadata metadata;
        private int column;
        private bool ended;

        public SbdfTableReader(BinaryReader reader, SbdfTableMetadata metadata)
        {
            this.reader = reader;
            this.metadata = metadata;
        }

        public IList<SbdfColumnMetadata> Columns => metadata.Columns;

        public object ReadValue()
        {
            if (ended)
                return null;
            if (column == 0 && reader.ReadByte() == 0)
            {
                ended = true;
                return null;
            }
            object value = metadata.Columns[column].DataType.ReadValue(reader);
            column = (column + 1) % metadata.Columns.Count;
            return value;
        }

        public void Dispose()
        {
        }
    }
}
