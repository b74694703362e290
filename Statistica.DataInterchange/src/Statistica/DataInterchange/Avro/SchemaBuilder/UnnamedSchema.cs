using Newtonsoft.Json;

namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    /// <summary>
    /// Any type that is not a Record, Enumeration, or Fixed
    /// </summary>
    public abstract class UnnamedSchema : Schema
    {
        /// <summary>
        /// Gives a shared base for unnamed kinds. It adds no members of its own.
        /// </summary>
        protected UnnamedSchema()
        { }
    }
}
