using System;
using Newtonsoft.Json;

namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    /// <summary>
    /// This represents a value in a record definition - you can have a field that's a record type, or a field that's
    /// a primitive - or a union of primitives or records or whatever.
    /// </summary>
    public class FieldSchema : NamedSchema
    {
        /// <summary>
        /// Create a field whose type is a single primitive
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public FieldSchema(string name, PrimitiveTypeSchema.PrimitiveSchemaType type)
        {
            Name = name;
            // Builds a single primitive type, so serialized "type" is a plain string such as
            // "double".
            Type = new PrimitiveTypeSchema(type);
        }

        /// <summary>
        /// A field whose type is a union of two types
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type1"></param>
        /// <param name="type2"></param>
        public FieldSchema(string name, PrimitiveTypeSchema.PrimitiveSchemaType type1, PrimitiveTypeSchema.PrimitiveSchemaType type2)
        {
            Name = name;
            // Union members keep argument order: type1 is listed first, and it is tried first
            // during conversion.
            var u = new UnionTypeSchema();
            u.AddType(new PrimitiveTypeSchema(type1));
            u.AddType(new PrimitiveTypeSchema(type2));
            Type = u;
        }

        /// <summary>
        /// A field whose type is any of three types
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type1"></param>
        /// <param name="type2"></param>
        /// <param name="type3"></param>
        public FieldSchema(string name, PrimitiveTypeSchema.PrimitiveSchemaType type1, PrimitiveTypeSchema.PrimitiveSchemaType type2, PrimitiveTypeSchema.PrimitiveSchemaType type3)
        {
            Name = name;
            var u = new UnionTypeSchema();
            u.AddType(new PrimitiveTypeSchema(type1));
            u.AddType(new PrimitiveTypeSchema(type2));
            u.AddType(new PrimitiveTypeSchema(type3));
            Type = u;
        }

        /// <summary>
        /// A generic function to create a field of one or more types - still need to cast the argument - but at least
        /// create all 3 possible constructors.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="types"></param>
        public FieldSchema(string name, params TypeSchema[] types)
        {
            Name = name;
            // A single argument is used as the type directly, with no union wrapper. Zero
            // arguments produce an empty union, which serializes as [] and accepts no value.
            if (types.Length == 1)
            {
                Type = types[0];
            }
            else
            {
                var u = new UnionTypeSchema();

                foreach (var t in types)
                    u.AddType(t);

                Type = u;
            }
        }

        /// <summary>
        /// Delegates to Type, so Type must be set before serializing or converting.
        /// </summary>
        public override object TypeObject
        {
            get { return Type.TypeObject; }
        }

        /// <summary>
        /// This is a statistica "extra" field - so both clients agree on how to interpret this field
        /// </summary>
        [JsonProperty(PropertyName = "statistica.format", Order = 4)]
        public string Format { get; set; }

        /// <summary>
        /// Another statistica extra field
        /// </summary>
        [JsonProperty(PropertyName = "statistica.vartype", Order = 5)]
        public int VariableType { get; set; }

        /// <summary>
        /// Another statistica extra field
        /// </summary>
        [JsonProperty(PropertyName = "statistica.varlen", Order = 6)]
        public int? VariableLength { get; set; }

        /// <summary>
        /// Another statistica extra field
        /// </summary>
        [JsonProperty(PropertyName = "statistica.longname", Order = 7)]
        public string LongName { get; set; }

        /// <summary>
        /// Another statistica extra field 
        /// </summary>
        [JsonProperty(PropertyName = "statistica.casename", Order = 8)]
        public bool? CaseName { get; set; }

        /// <summary>
        /// Missing data identifier
        /// </summary>
        [JsonProperty(PropertyName = "statistica.mdvalue", Order = 9)]
        public double? MDValue { get; set; }

        /// <summary>
        /// If this field is a union - the ordering is important because the first type listed is the default
        /// </summary>
        [JsonIgnore]
        public TypeSchema Type { get; set; }

        /// <summary>
        /// The C# language doesn't have all of the types that Avro supports - lengths of ints, strings vs. 
        /// UTF-8 strings, custom processing for enumerated values, timestamps, etc.  Having a common language to
        /// describe how to become enlightened with an Avro-like schema is really appealing.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public object ToAvroType(object o)
        {
            object avroObject;
            // Conversion failure throws instead of returning null, so a value the schema does not
            // accept cannot be written silently.
            if (Type.ToAvroType(o, out avroObject))
            {
                return avroObject;
            }

            throw new Exception(string.Format("Could not convert the type {0} to a corresponding Avro type", o.GetType().Name));


        }
    }
}
