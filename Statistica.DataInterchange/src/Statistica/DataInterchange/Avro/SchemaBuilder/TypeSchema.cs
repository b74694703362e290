namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    /// <summary>
    /// An unnamed schema that defines a primitive, array, map, or union
    /// </summary>
    public abstract class TypeSchema : UnnamedSchema
    {
        /// <summary>
        /// Attempt to convert the given value to an Avro object of the correct type - because C# doesn't
        /// have byte types (which are required by the Avro Serializer) and it wants a primitive type instead of a class.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="avroObject"></param>
        /// <returns></returns>
        public abstract bool ToAvroType(object o, out object avroObject);

        /// <summary>
        /// Each subclass decides which CLR values it accepts and how it reshapes them into the
        /// value the serializer writes.
        /// </summary>
        protected TypeSchema()
        { }
    }
}
