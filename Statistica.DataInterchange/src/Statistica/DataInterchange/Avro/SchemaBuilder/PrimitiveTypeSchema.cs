/*
 * Represents one Avro primitive type. TypeObject renders it as the Avro type name, and ToAvroType
 * accepts a value only when its runtime type matches exactly, with a byte widened to int as the
 * single conversion.
 */
using Newtonsoft.Json;

namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    public class PrimitiveTypeSchema : TypeSchema
    {
        /// <summary>
        /// Definition of primitive types - useful to have as a separate enum because it won't have complex types
        /// like records or enumerated things.
        /// </summary>
        public enum PrimitiveSchemaType
        {
            /// <summary>
            /// The order must match the first eight SchemaType members, because the constructor
            /// casts between the two enums by number: Null=0 up to String=7.
            /// </summary>
            Null,
            Boolean,
            Int,
            Long,
            Float,
            Double,
            Bytes,
            String
        }

        public PrimitiveTypeSchema(PrimitiveSchemaType type)
        {
            // Stored in the shared Tag, so PrimitiveType below is simply the reverse cast.
            Tag = (SchemaType) type;
        }

        [JsonIgnore]
        public PrimitiveSchemaType PrimitiveType
        {
            get { return (PrimitiveSchemaType) Tag; }
        }

        public override object TypeObject
        {
            // For example, Int yields "int" via Schema.GetTypeString.
            get { return GetTypeString(Tag); }
        }

        public override bool ToAvroType(object o, out object avroObject)
        {
            avroObject = null;
            // Numeric values are never cross-converted, so an int offered to a Long field fails.
            // Bytes has no case and always returns false.
            switch (PrimitiveType)
            {
                case PrimitiveSchemaType.Boolean:
                    if (o is bool)
                        avroObject = o;
                    break;

                case PrimitiveSchemaType.Double:
                    if (o is double)
                        avroObject = o;
                    break;

                case PrimitiveSchemaType.Float:
                    if (o is float)
                        avroObject = o;
                    break;

                case PrimitiveSchemaType.Int:
                    if (o is int)
                        avroObject = o;
                    else if (o is byte)
                        avroObject = (int)(byte) o;
                    break;

                case PrimitiveSchemaType.Long:
                    if (o is long)
                        avroObject = o;
                    break;

                case PrimitiveSchemaType.String:
                    if (o is string)
                        avroObject = o;
                    break;

                // Returns true explicitly, because a null avroObject would otherwise read as a
                // failed conversion.
                case PrimitiveSchemaType.Null:
                    if (o == null)
                    {
                        avroObject = null;
                        return true; //avro expects a null object to be just null
                    }
                    break;
            }

            return avroObject != null;
        }
    }
}
