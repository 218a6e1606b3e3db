// Stand-in for the Oracle EF6 provider manifest (Oracle.ManagedDataAccess.EntityFramework, not available here): maps the
// model's EDM types to the PostgreSQL store types of ProviderManifest.xml and back.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Xml;

namespace Syvaza.PostgreSql.EF6
{
    public class PostgreSqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "PostgreSql";

        private readonly Dictionary<string, PrimitiveType> _storeTypes;

        public PostgreSqlProviderManifest()
            : base(ManifestReader())
        {
            _storeTypes = GetStoreTypes().ToDictionary(t => t.Name, StringComparer.OrdinalIgnoreCase);
        }

        private static XmlReader ManifestReader()
        {
            var stream = typeof(PostgreSqlProviderManifest).Assembly.GetManifestResourceStream("Syvaza.PostgreSql.EF6.ProviderManifest.xml");
            return XmlReader.Create(stream);
        }

        /// <summary>
        /// Gives null for every information type, so no store schema definition or mapping XML is
        /// supplied; EF's tooling asks a provider manifest for these when it reads a database's
        /// schema.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            return null;
        }

        // Contains, StartsWith and EndsWith on a constant become LIKE patterns, the text's own % _ and \ escaped by \.
        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var storePrimitive = (PrimitiveType)storeType.EdmType;
            var edm = PrimitiveType.GetEdmPrimitiveType(storePrimitive.PrimitiveTypeKind);
            switch (storePrimitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    var fixedLength = storePrimitive.Name == "bpchar";
                    var maxLength = Bounded(storeType, "MaxLength");
                    return storePrimitive.Name == "text" || maxLength == null
                        ? TypeUsage.CreateStringTypeUsage(edm, true, fixedLength)
                        : TypeUsage.CreateStringTypeUsage(edm, true, fixedLength, maxLength.Value);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case PrimitiveTypeKind.Decimal:
                    var precision = Bounded(storeType, "Precision");
                    var scale = Bounded(storeType, "Scale");
                    return precision != null && scale != null
                        ? TypeUsage.CreateDecimalTypeUsage(edm, (byte)precision.Value, (byte)scale.Value)
                        : TypeUsage.CreateDecimalTypeUsage(edm);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                case PrimitiveTypeKind.DateTimeOffset:
                    return TypeUsage.CreateDateTimeOffsetTypeUsage(edm, null);
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return Default("bool");
                case PrimitiveTypeKind.Int16: return Default("int2");
                case PrimitiveTypeKind.Int32: return Default("int4");
                case PrimitiveTypeKind.Int64: return Default("int8");
                case PrimitiveTypeKind.Single: return Default("float4");
                case PrimitiveTypeKind.Double: return Default("float8");
                case PrimitiveTypeKind.Guid: return Default("uuid");
                case PrimitiveTypeKind.Binary: return Default("bytea");
                case PrimitiveTypeKind.DateTime: return Default("timestamp");
                case PrimitiveTypeKind.DateTimeOffset: return Default("timestamptz");
                case PrimitiveTypeKind.Time: return Default("time");
                case PrimitiveTypeKind.Decimal:
                    var precision = Bounded(edmType, "Precision");
                    var scale = Bounded(edmType, "Scale");
                    return TypeUsage.CreateDecimalTypeUsage(_storeTypes["numeric"], (byte)(precision ?? 18), (byte)(scale ?? 2));
                case PrimitiveTypeKind.String:
                    var maxLength = Bounded(edmType, "MaxLength");
                    if (maxLength == null)
                    {
                        return Default("text");
                    }
                    Facet fixedFacet;
                    var isFixed = edmType.Facets.TryGetValue("FixedLength", false, out fixedFacet) && fixedFacet.Value as bool? == true;
                    return TypeUsage.CreateStringTypeUsage(_storeTypes[isFixed ? "bpchar" : "varchar"], true, isFixed, maxLength.Value);
                default:
                    throw new NotSupportedException("PostgreSQL has no store type for " + kind);
            }
        }

        private TypeUsage Default(string storeTypeName)
        {
            return TypeUsage.CreateDefaultTypeUsage(_storeTypes[storeTypeName]);
        }

        private static int? Bounded(TypeUsage type, string facetName)
        {
            Facet facet;
            if (!type.Facets.TryGetValue(facetName, false, out facet) || facet.IsUnbounded || facet.Value == null)
            {
                return null;
            }
            return Convert.ToInt32(facet.Value);
        }
    }
}
