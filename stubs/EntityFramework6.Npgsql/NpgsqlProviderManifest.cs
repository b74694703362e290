// Stands in for EntityFramework6.Npgsql's provider manifest (not served): PostgreSQL store types and
// their mapping to and from the EDM primitive types.
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace Npgsql
{
    public class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public NpgsqlProviderManifest() : base(Manifest())
        {
        }

        static XmlReader Manifest()
        {
            return XmlReader.Create(typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("Npgsql.NpgsqlProviderManifest.xml"));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("The PostgreSQL provider has no " + informationType);
        }

        PrimitiveType Store(string name)
        {
            return StoreTypeNameToStorePrimitiveType[name];
        }

        static Facet Get(TypeUsage type, string name)
        {
            Facet facet;
            return type.Facets.TryGetValue(name, false, out facet) ? facet : null;
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var name = storeType.EdmType.Name;
            var edm = StoreTypeNameToEdmPrimitiveType[name];
            switch (name)
            {
                case "varchar":
                case "char":
                case "text":
                {
                    var maxLength = Get(storeType, "MaxLength");
                    bool fixedLength = name == "char";
                    if (name == "text" || maxLength == null || maxLength.IsUnbounded || maxLength.Value == null)
                        return TypeUsage.CreateStringTypeUsage(edm, true, fixedLength);
                    return TypeUsage.CreateStringTypeUsage(edm, true, fixedLength, (int)maxLength.Value);
                }
                case "bytea":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case "numeric":
                {
                    var precision = Get(storeType, "Precision");
                    var scale = Get(storeType, "Scale");
                    if (precision != null && precision.Value != null && scale != null && scale.Value != null)
                        return TypeUsage.CreateDecimalTypeUsage(edm, (byte)precision.Value, (byte)scale.Value);
                    return TypeUsage.CreateDecimalTypeUsage(edm);
                }
                case "timestamp":
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                case "timestamptz":
                    return TypeUsage.CreateDateTimeOffsetTypeUsage(edm, null);
                case "interval":
                    return TypeUsage.CreateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
                throw new ArgumentException("No PostgreSQL type for " + edmType);
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(Store("bool"));
                case PrimitiveTypeKind.Int16: return TypeUsage.CreateDefaultTypeUsage(Store("int2"));
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(Store("int4"));
                case PrimitiveTypeKind.Int64: return TypeUsage.CreateDefaultTypeUsage(Store("int8"));
                case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(Store("float4"));
                case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(Store("float8"));
                case PrimitiveTypeKind.Guid: return TypeUsage.CreateDefaultTypeUsage(Store("uuid"));
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDefaultTypeUsage(Store("timestamp"));
                case PrimitiveTypeKind.DateTimeOffset: return TypeUsage.CreateDefaultTypeUsage(Store("timestamptz"));
                case PrimitiveTypeKind.Time: return TypeUsage.CreateDefaultTypeUsage(Store("interval"));
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(Store("bytea"), false);
                case PrimitiveTypeKind.Decimal:
                {
                    var precision = Get(edmType, "Precision");
                    var scale = Get(edmType, "Scale");
                    byte p = precision != null && precision.Value != null ? (byte)precision.Value : (byte)18;
                    byte s = scale != null && scale.Value != null ? (byte)scale.Value : (byte)2;
                    return TypeUsage.CreateDecimalTypeUsage(Store("numeric"), p, s);
                }
                case PrimitiveTypeKind.String:
                {
                    var maxLength = Get(edmType, "MaxLength");
                    var fixedLength = Get(edmType, "FixedLength");
                    var unicode = Get(edmType, "Unicode");
                    bool isUnicode = unicode == null || unicode.Value == null || (bool)unicode.Value;
                    bool isFixed = fixedLength != null && fixedLength.Value != null && (bool)fixedLength.Value;
                    if (maxLength == null || maxLength.IsUnbounded || maxLength.Value == null)
                        return TypeUsage.CreateStringTypeUsage(Store("text"), isUnicode, false);
                    return TypeUsage.CreateStringTypeUsage(Store(isFixed ? "char" : "varchar"), isUnicode, isFixed, (int)maxLength.Value);
                }
                default:
                    throw new NotSupportedException("No PostgreSQL type for " + primitive.PrimitiveTypeKind);
            }
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }
    }
}
