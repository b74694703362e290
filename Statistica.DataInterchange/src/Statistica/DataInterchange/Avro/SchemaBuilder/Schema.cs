using Newtonsoft.Json;

namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    public abstract class Schema
    {
        /// <summary>
        /// All types in Avro
        /// </summary>
        public enum SchemaType
        {
            /// <summary>
            /// PrimitiveSchemaType is cast straight into this enum, so its first eight members must
            /// keep these exact positions and order.
            /// </summary>
            Null,
            Boolean,
            Int,
            Long,
            Float,
            Double,
            Bytes,
            String,
            Record,
            Enumeration,
            Array,
            Map,
            Union,
            Fixed,
            Error
        }

        /// <summary>
        /// For the "Type" portion of the schema - we need an object to be able to output either
        /// strings (for things like primitives or "record"), an object (containing further information about the type), or
        /// lists (for unions)
        /// </summary>
        [JsonProperty(PropertyName = "type", Order = 2)]
        public abstract object TypeObject { get; }

        /// <summary>
        /// JSON doesn't natively support enumerated types - so we use C# to keep things symbolic
        /// </summary>
        [JsonIgnore]
        public SchemaType Tag { get; set; }

        /// <summary>
        /// Only derived schema kinds can be built, so Tag is always set by a subclass constructor.
        /// </summary>
        protected Schema() { }

        /// <summary>
        /// Avro expects a string for these tags - so make it easy for us to convert them
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetTypeString(SchemaType type)
        {
            // Each string is the type name Avro expects in a schema. Union has no name of its own,
            // because UnionTypeSchema writes a JSON list instead.
            switch (type)
            {
                case SchemaType.Null:
                    return "null";

                case SchemaType.Boolean:
                    return "boolean";

                case SchemaType.Int:
                    return "int";

                case SchemaType.Long:
                    return "long";

                case SchemaType.Float:
                    return "float";

                case SchemaType.Double:
                    return "double";

                case SchemaType.Bytes:
                    return "bytes";

                case SchemaType.String:
                    return "string";

                case SchemaType.Record:
                    return "record";

                case SchemaType.Enumeration:
                    return "enum";

                case SchemaType.Array:
                    return "array";

                case SchemaType.Map:
                    return "map";

                case SchemaType.Union:
                    return "union";

                case SchemaType.Fixed:
                    return "fixed";

                case SchemaType.Error:
                    return "error";

                // Any value not listed falls back to "null" rather than throwing.
                default:
                    return "null";
            }
        }
    }
}
