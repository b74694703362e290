/*
 * Describes an Avro logical type by pairing a logical kind with the primitive that carries it.
 * TypeObject serializes as an object with "type" and "logicalType" keys. ToAvroType normalizes
 * DateTime and TimeSpan inputs into the value shape each kind expects, and reports success only
 * when it produced a value.
 */
using Newtonsoft.Json;
using System;
namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    public class LogicalTypeSchema : TypeSchema
    {
        public enum LogicalSchemaType
        {
            Null,
            Date,
            TimeMillis,
            TimeMicros,
            TimeStampMillis,
            TimeStampMicros
        }
        /// <summary>
        /// Only the two getter properties reach the JSON, because both fields are JsonIgnore. For
        /// example, Date serializes as {"type":"int","logicalType":"date"}.
        /// </summary>
        private struct LogicalTypeData
        {
            [JsonIgnore]
            public PrimitiveTypeSchema _primitiveType;
            [JsonIgnore]
            public LogicalSchemaType _logicalType;

            [JsonProperty(PropertyName = "type")]
            public object PrimitiveTypeString { get { return _primitiveType.TypeObject; } }
            [JsonProperty(PropertyName = "logicalType")]
            public string LogicalTypeString { get { return GetLogicalTypeString(_logicalType); } }
        }
        /// <summary>
        /// A struct held by value, so TypeObject hands out a boxed copy of it.
        /// </summary>
        private LogicalTypeData _data;
        public LogicalTypeSchema(LogicalSchemaType logicalType)
        {
            // Date and TimeMillis are stored as int, and the micros and timestamp kinds as long.
            // Null is stored as null.
            _data._logicalType = logicalType;
            // No default branch: a value outside the enum leaves _primitiveType null, and reading
            // its Tag below then throws a NullReferenceException.
            switch (logicalType)
            {
                // For Null, GetLogicalTypeString falls to its default, so "logicalType" serializes
                // as an empty string.
                case LogicalSchemaType.Null:
                    _data._primitiveType = new PrimitiveTypeSchema(PrimitiveTypeSchema.PrimitiveSchemaType.Null);
                    break;
                case LogicalSchemaType.Date:
                case LogicalSchemaType.TimeMillis:
                    _data._primitiveType = new PrimitiveTypeSchema(PrimitiveTypeSchema.PrimitiveSchemaType.Int);
                    break;
                case LogicalSchemaType.TimeMicros:
                case LogicalSchemaType.TimeStampMicros:
                case LogicalSchemaType.TimeStampMillis:
                    _data._primitiveType = new PrimitiveTypeSchema(PrimitiveTypeSchema.PrimitiveSchemaType.Long);
                    break;
            }
            // Tag takes the underlying primitive's tag (Null, Int or Long), not a logical tag.
            Tag = _data._primitiveType.Tag;
        }
        public override object TypeObject { get { return _data; } }

        public PrimitiveTypeSchema.PrimitiveSchemaType PrimitiveType
        {
            get { return _data._primitiveType.PrimitiveType; }
        }
        public LogicalSchemaType LogicalType { get { return _data._logicalType; } }
        public override bool ToAvroType(object o, out object avroObject)
        {
            avroObject = null;
            switch (LogicalType)
            {

                case LogicalSchemaType.Date:
                case LogicalSchemaType.TimeStampMillis:
                case LogicalSchemaType.TimeStampMicros:
                    if (o is DateTime)
                    {
                        DateTime dt = (DateTime)o;
                        // Rebuilds the value with the same clock fields but Kind Utc, without any
                        // time-zone conversion: a Local 14:30 stays 14:30. The constructor takes
                        // milliseconds, so ticks below one millisecond are dropped.
                        avroObject = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, dt.Millisecond, DateTimeKind.Utc);
                    }
                    break;
                case LogicalSchemaType.TimeMillis:
                case LogicalSchemaType.TimeMicros:
                    if (o is DateTime)
                    {
                        // Keeps only the time since midnight and discards the date.
                        avroObject = ((DateTime)o).TimeOfDay;
                    }
                    else if (o is TimeSpan)
                        avroObject = o;
                    break;

            }
            // Any other input type, or a Null kind, yields null and therefore false, which lets a
            // UnionTypeSchema move on to its next member.
            return (avroObject != null);

        }

        /// <summary>
        /// Avro expects a string for these tags - so make it easy for us to convert them
        /// </summary>
        /// <param name="logicalType"></param>
        /// <returns></returns>
        public static string GetLogicalTypeString(LogicalSchemaType logicalType)
        {
            // Maps each kind to the Avro logicalType name; Null and any unlisted value map to "".
            switch (logicalType)
            {
                case LogicalSchemaType.Date:
                    return "date";
                case LogicalSchemaType.TimeMillis:
                    return "time-millis";
                case LogicalSchemaType.TimeMicros:
                    return "time-micros";
                case LogicalSchemaType.TimeStampMillis:
                    return "timestamp-millis";
                case LogicalSchemaType.TimeStampMicros:
                    return "timestamp-micros";
                default:
                    return "";
            }
        }
    }

}
