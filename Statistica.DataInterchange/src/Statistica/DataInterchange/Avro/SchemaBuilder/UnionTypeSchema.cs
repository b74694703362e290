using System.Collections.Generic;

namespace Statistica.DataInterchange.Avro.SchemaBuilder
{
    /// <summary>
    /// The value of "type" is of type union - this tells a list of available types.  Whenever a value for a field
    /// associated with an Avro union is specified - it must match one of the types in this schema.
    /// </summary>
    public class UnionTypeSchema : TypeSchema
    {
        /// <summary>
        /// Order matters: the first entry is written first in the JSON list, and ToAvroType tries
        /// the entries in this order.
        /// </summary>
        private readonly List<TypeSchema> _avroTypes = new List<TypeSchema>();

        public UnionTypeSchema()
        {
            Tag = SchemaType.Union;
        }

        public override object TypeObject
        {
            get
            {
                var o = new List<object>();

                foreach (var t in _avroTypes)
                    o.Add(t.TypeObject);

                return o;
            }
        }

        /// <summary>
        /// Duplicates are not checked, and a repeated type is listed twice.
        /// </summary>
        public void AddType(TypeSchema type)
        {
            _avroTypes.Add(type);
        }

        public override bool ToAvroType(object o, out object avroObject)
        {
            avroObject = null;
            // The first member that accepts the value wins, so if two members could both accept
            // it, the earlier one decides how it is encoded. An empty union accepts nothing.
            foreach (var t in _avroTypes)
            {
                if (t.ToAvroType(o, out avroObject))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
