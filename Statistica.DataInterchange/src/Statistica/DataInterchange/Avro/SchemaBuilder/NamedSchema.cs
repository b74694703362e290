using Newtonsoft.Json;

namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    /// <summary>
    /// A named type - like a record or an enumeration
    /// </summary>
    public abstract class NamedSchema : Schema
    {
        /// <summary>
        /// Serialized first (Order 1), ahead of "type", so the name leads each JSON object.
        /// </summary>
        [JsonProperty(PropertyName = "name", Order = 1)]
        public string Name { get; set; }

        protected NamedSchema()
        { }
    }
}
