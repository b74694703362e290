// Stand-in for ActiveQueryBuilder.Core (a commercial SQL query builder, not served by any registry):
// only the syntax provider classes, their version properties and enums that AlreRen.Query.ActiveQueryBuilderPanel3's SyntaxUtil names.
// They carry their settings and nothing else; no SQL is parsed or generated here.
namespace ActiveQueryBuilder.Core
{
    public abstract class BaseSyntaxProvider { }

    public class AutoSyntaxProvider : BaseSyntaxProvider { }
    public class GenericSyntaxProvider : BaseSyntaxProvider { }
    public class SQL89SyntaxProvider : BaseSyntaxProvider { }
    public class SQL92SyntaxProvider : BaseSyntaxProvider { }
    public class SQL2003SyntaxProvider : BaseSyntaxProvider { }
    public class DB2SyntaxProvider : BaseSyntaxProvider { }
    public class PostgreSQLSyntaxProvider : BaseSyntaxProvider { }
    public class SQLiteSyntaxProvider : BaseSyntaxProvider { }
    public class VistaDBSyntaxProvider : BaseSyntaxProvider { }

    public enum FirebirdVersion { Firebird10, Firebird15, Firebird20 }
    public class FirebirdSyntaxProvider : BaseSyntaxProvider
    {
        public FirebirdVersion ServerVersion { get; set; } = FirebirdVersion.Firebird20;
    }

    public enum InformixVersion { v8, v9, v10 }
    public class InformixSyntaxProvider : BaseSyntaxProvider
    {
        public InformixVersion ServerVersion { get; set; } = InformixVersion.v10;
    }

    public enum MSAccessServerVersion { v3, v4 }
    public class MSAccessSyntaxProvider : BaseSyntaxProvider
    {
        public MSAccessServerVersion ServerVersion { get; set; } = MSAccessServerVersion.v4;
    }

    public enum MSSQLServerVersion { v7, v8, v9, v10 }
    public class MSSQLSyntaxProvider : BaseSyntaxProvider
    {
        public MSSQLServerVersion ServerVersion { get; set; } = MSSQLServerVersion.v10;
    }

    public class MySQLSyntaxProvider : BaseSyntaxProvider
    {
        public int ServerVersionInt { get; set; } = 50000;
    }

    public enum OracleServerVersion { ov7, ov8, ov9, ov10 }
    public class OracleSyntaxProvider : BaseSyntaxProvider
    {
        public OracleServerVersion ServerVersion { get; set; } = OracleServerVersion.ov10;
    }

    public enum SybaseServerVersion { SybaseASE, SQLAnywhere }
    public class SybaseSyntaxProvider : BaseSyntaxProvider
    {
        public SybaseServerVersion ServerVersion { get; set; } = SybaseServerVersion.SybaseASE;
    }
}
