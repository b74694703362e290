using System.Collections.Generic;
using Newtonsoft.Json;

namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    /// <summary>
    /// A "record" definition - where "field" elements correspond to "column" definitions in a spreadsheet.
    /// 
    /// This can be used to form an Avro schema for serializing a given value.  Because "capability" is not readily
    /// queryable from the type definitions in C# the "Type" property of the FieldSchema object should be created
    /// manually.
    /// </summary>
    public class RecordSchema : NamedSchema
    {
        /// <summary>
        /// Fields hold the columns in the order added, which is also their order in the JSON.
        /// </summary>
        public RecordSchema()
        {
            Tag = SchemaType.Record;
        }

        public override object TypeObject
        {
            // A record always serializes its type as the literal "record".
            get { return "record"; }
        }

        [JsonProperty(PropertyName = "fields", Order = 3)]
        public List<FieldSchema> Fields { get; private set; } = new List<FieldSchema>();

        /// <summary>
        /// This is a statistica "extra" field - so both clients agree on how to interpret this field
        /// </summary>
        [JsonProperty(PropertyName = "statistica.header", Order = 4)]
        public string Header { get; set; } = "header";

        [JsonProperty(PropertyName = "statistica.infobox", Order = 5)]
        public string InfoBox { get; set; } = "infobox";

        /// <summary>
        /// Returns indented JSON with null properties omitted. Members appear by their Order
        /// values: name, type, fields, then the statistica extras.
        /// </summary>
        public string GetSchema()
        {
            var s = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };

            return JsonConvert.SerializeObject(this, Formatting.Indented, s);
        }
    }
}
