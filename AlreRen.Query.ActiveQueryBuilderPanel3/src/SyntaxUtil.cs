/*
 * Converts between the dialect display names shown to users and ActiveQueryBuilder syntax provider
 * objects, in both directions. nameToSyntaxProviderObj builds a fresh provider for a name and, for
 * dialects with several server versions, sets that version on it. syntaxProviderObjToName goes the
 * other way, checking the provider's type first and then its version. The two methods share no
 * state, but they must keep the same name strings and version values. A round trip is not always
 * exact: several names share one provider setup, and unknown names fall back to a generic
 * provider.
 */
using ActiveQueryBuilder.Core;

namespace AlreRen.Query.ActiveQueryBuilderPanel3
{
    /// <summary>
    /// Holds only static methods and keeps no fields, so callers need no instance.
    /// </summary>
    class SyntaxUtil
    {
        /// <summary>
        /// Returns a new provider on each call and never returns null, because every branch,
        /// including default, assigns sp. Only the Universal case reads provider and cs; every
        /// other case ignores them.
        /// </summary>
        public static BaseSyntaxProvider nameToSyntaxProviderObj(string name,string provider, string cs)
        {
            BaseSyntaxProvider sp = null;
            // A C# string switch compares exactly, with case, so "auto" or a name with extra
            // spaces falls to default; a null name also lands in default.
            switch (name)
            {
                case "Auto":
                    sp = new AutoSyntaxProvider();
                    break;
                case "ANSI SQL-2003":
                    sp = new SQL2003SyntaxProvider();
                    break;
                case "ANSI SQL-89":
                    sp = new SQL89SyntaxProvider();
                    break;
                case "ANSI SQL-92":
                    sp = new SQL92SyntaxProvider();
                    break;
                // Versioned dialects reuse one provider type with different ServerVersion values;
                // syntaxProviderObjToName reads ServerVersion back to pick the name, so a version
                // set here needs a matching branch there.
                case "Firebird 1.0":
                    sp = new FirebirdSyntaxProvider();
                    (sp as FirebirdSyntaxProvider).ServerVersion = FirebirdVersion.Firebird10;
                    break;
                case "Firebird 1.5":
                    sp = new FirebirdSyntaxProvider();
                    (sp as FirebirdSyntaxProvider).ServerVersion = FirebirdVersion.Firebird15;
                    break;
                case "Firebird 2.0":
                    sp = new FirebirdSyntaxProvider();
                    (sp as FirebirdSyntaxProvider).ServerVersion = FirebirdVersion.Firebird20;
                    break;
                case "IBM DB2":
                    sp = new DB2SyntaxProvider();
                    break;
                case "IBM Informix 8":
                    sp = new InformixSyntaxProvider();
                    (sp as InformixSyntaxProvider).ServerVersion = InformixVersion.v8;
                    break;
                case "IBM Informix 9":
                    sp = new InformixSyntaxProvider();
                    (sp as InformixSyntaxProvider).ServerVersion = InformixVersion.v9;
                    break;
                case "IBM Informix 10":
                    sp = new InformixSyntaxProvider();
                    (sp as InformixSyntaxProvider).ServerVersion = InformixVersion.v10;
                    break;
                case "MS Access 97 (MS Jet 3.0)":
                    sp = new MSAccessSyntaxProvider();
                    (sp as MSAccessSyntaxProvider).ServerVersion = MSAccessServerVersion.v3;
                    break;
                // All three names configure the same v4 provider, so syntaxProviderObjToName gives
                // "MS Access 2000 (MS Jet 4.0)" back for any of them.
                case "MS Access 2000 (MS Jet 4.0)":
                case "MS Access XP (MS Jet 4.0)":
                case "MS Access 2003 (MS Jet 4.0)":
                    sp = new MSAccessSyntaxProvider();
                    (sp as MSAccessSyntaxProvider).ServerVersion = MSAccessServerVersion.v4;
                    break;
                case "MS SQL Server 7":
                    sp = new MSSQLSyntaxProvider();
                    (sp as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.v7;
                    break;
                case "MS SQL Server 2000":
                    sp = new MSSQLSyntaxProvider();
                    (sp as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.v8;
                    break;
                case "MS SQL Server 2005":
                    sp = new MSSQLSyntaxProvider();
                    (sp as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.v9;
                    break;
                case "MS SQL Server 2008":
                    sp = new MSSQLSyntaxProvider();
                    (sp as MSSQLSyntaxProvider).ServerVersion = MSSQLServerVersion.v10;
                    break;
                // MySQL versions go into ServerVersionInt as plain integers;
                // syntaxProviderObjToName matches these four exact values, so changing one here
                // without changing it there makes the reverse lookup return null.
                case "MySQL 3.xx":
                    sp = new MySQLSyntaxProvider();
                    (sp as MySQLSyntaxProvider).ServerVersionInt = 39999;
                    break;
                case "MySQL 4.0":
                    sp = new MySQLSyntaxProvider();
                    (sp as MySQLSyntaxProvider).ServerVersionInt = 40099;
                    break;
                case "MySQL 4.1":
                    sp = new MySQLSyntaxProvider();
                    (sp as MySQLSyntaxProvider).ServerVersionInt = 49999;
                    break;
                case "MySQL 5.0":
                    sp = new MySQLSyntaxProvider();
                    (sp as MySQLSyntaxProvider).ServerVersionInt = 50000;
                    break;
                case "Oracle 7":
                    sp = new OracleSyntaxProvider();
                    (sp as OracleSyntaxProvider).ServerVersion = OracleServerVersion.ov7;
                    break;
                case "Oracle 8":
                    sp = new OracleSyntaxProvider();
                    (sp as OracleSyntaxProvider).ServerVersion = OracleServerVersion.ov8;
                    break;
                case "Oracle 9":
                    sp = new OracleSyntaxProvider();
                    (sp as OracleSyntaxProvider).ServerVersion = OracleServerVersion.ov9;
                    break;
                case "Oracle 10":
                    sp = new OracleSyntaxProvider();
                    (sp as OracleSyntaxProvider).ServerVersion = OracleServerVersion.ov10;
                    break;
                case "PostgreSQL":
                    sp = new PostgreSQLSyntaxProvider();
                    break;
                case "SQLite":
                    sp = new SQLiteSyntaxProvider();
                    break;
                case "Sybase ASE":
                    sp = new SybaseSyntaxProvider();
                    (sp as SybaseSyntaxProvider).ServerVersion = SybaseServerVersion.SybaseASE;
                    break;
                case "Sybase SQL Anywhere":
                    sp = new SybaseSyntaxProvider();
                    (sp as SybaseSyntaxProvider).ServerVersion = SybaseServerVersion.SQLAnywhere;
                    break;
                case "VistaDB":
                    sp = new VistaDBSyntaxProvider();
                    break;
                case "Universal":
                    // When no provider name is given and OleDbHelper recognises the connection
                    // string cs, OleDbHelper.createSymtaxProviderForStat supplies the provider
                    // instead of the generic one; a non-empty provider always skips this check.
                    if (string.IsNullOrEmpty(provider) && OleDbHelper.isStatOleDbProvider(cs))
                    {
                        sp = OleDbHelper.createSymtaxProviderForStat();
                        break;
                    }
                    sp = new GenericSyntaxProvider();
                    break;
                // Unrecognised names get the same GenericSyntaxProvider as plain "Universal", so
                // after a round trip through syntaxProviderObjToName they come back as
                // "Universal".
                default:
                    sp = new GenericSyntaxProvider();
                    break;
            }
            return sp;
        }
        
        /// <summary>
        /// Tests the provider against one type after another and uses the first match; for
        /// versioned types, the name is set only when ServerVersion or ServerVersionInt equals one
        /// of the values listed. Any other version leaves name null, so this method can return
        /// null.
        /// </summary>
        public static string syntaxProviderObjToName(BaseSyntaxProvider sp)
        {
            string name = null;
            // Order matters for is-tests: if one provider type derived from another tested
            // earlier, it would get the earlier type's name.
            if (sp is AutoSyntaxProvider)
            {
                name = "Auto";
            }
            else if (sp is SQL2003SyntaxProvider)
            {
                name = "ANSI SQL-2003";
            }
            else if (sp is SQL89SyntaxProvider)
            {
                name = "ANSI SQL-89";
            }
            else if (sp is SQL92SyntaxProvider)
            {
                name = "ANSI SQL-92";
            }
            else if (sp is FirebirdSyntaxProvider)
            {
                // A Firebird provider whose ServerVersion is none of these three values matches no
                // branch, and the method returns null.
                if ((sp as FirebirdSyntaxProvider).ServerVersion == FirebirdVersion.Firebird10)
                {
                    name = "Firebird 1.0";
                }
                else if ((sp as FirebirdSyntaxProvider).ServerVersion == FirebirdVersion.Firebird15)
                {
                    name = "Firebird 1.5";
                }
                else if ((sp as FirebirdSyntaxProvider).ServerVersion == FirebirdVersion.Firebird20)
                {
                    name = "Firebird 2.0";
                }
            }
            else if (sp is DB2SyntaxProvider)
            {
                name = "IBM DB2";
            }
            else if (sp is InformixSyntaxProvider)
            {
                if ((sp as InformixSyntaxProvider).ServerVersion == InformixVersion.v8)
                {
                    name = "IBM Informix 8";
                }
                else if ((sp as InformixSyntaxProvider).ServerVersion == InformixVersion.v9)
                {
                    name = "IBM Informix 9";
                }
                else if ((sp as InformixSyntaxProvider).ServerVersion == InformixVersion.v10)
                {
                    name = "IBM Informix 10";
                }
            }
            else if (sp is MSAccessSyntaxProvider)
            {
                if ((sp as MSAccessSyntaxProvider).ServerVersion == MSAccessServerVersion.v3)
                {
                    name = "MS Access 97 (MS Jet 3.0)";
                }
                else if ((sp as MSAccessSyntaxProvider).ServerVersion == MSAccessServerVersion.v4)
                {
                    name = "MS Access 2000 (MS Jet 4.0)";
                }
            }
            else if (sp is MSSQLSyntaxProvider)
            {
                if ((sp as MSSQLSyntaxProvider).ServerVersion == MSSQLServerVersion.v7)
                {
                    name = "MS SQL Server 7";
                }
                else if ((sp as MSSQLSyntaxProvider).ServerVersion == MSSQLServerVersion.v8)
                {
                    name = "MS SQL Server 2000";
                }
                else if ((sp as MSSQLSyntaxProvider).ServerVersion == MSSQLServerVersion.v9)
                {
                    name = "MS SQL Server 2005";
                }
                else if ((sp as MSSQLSyntaxProvider).ServerVersion == MSSQLServerVersion.v10)
                {
                    name = "MS SQL Server 2008";
                }
            }
            else if (sp is MySQLSyntaxProvider)
            {
                // Only the four exact integers set in nameToSyntaxProviderObj are recognised; for
                // example, a value of 50100 gives null, not "MySQL 5.0".
                if ((sp as MySQLSyntaxProvider).ServerVersionInt == 39999)
                {
                    name = "MySQL 3.xx";
                }
                else if ((sp as MySQLSyntaxProvider).ServerVersionInt == 40099)
                {
                    name = "MySQL 4.0";
                }
                else if ((sp as MySQLSyntaxProvider).ServerVersionInt == 49999)
                {
                    name = "MySQL 4.1";
                }
                else if ((sp as MySQLSyntaxProvider).ServerVersionInt == 50000)
                {
                    name = "MySQL 5.0";
                }
            }
            else if (sp is OracleSyntaxProvider)
            {
                if ((sp as OracleSyntaxProvider).ServerVersion == OracleServerVersion.ov7)
                {
                    name = "Oracle 7";
                }
                else if ((sp as OracleSyntaxProvider).ServerVersion == OracleServerVersion.ov8)
                {
                    name = "Oracle 8";
                }
                else if ((sp as OracleSyntaxProvider).ServerVersion == OracleServerVersion.ov9)
                {
                    name = "Oracle 9";
                }
                else if ((sp as OracleSyntaxProvider).ServerVersion == OracleServerVersion.ov10)
                {
                    name = "Oracle 10";
                }
            }
            else if (sp is PostgreSQLSyntaxProvider)
            {
                name = "PostgreSQL";
            }
            else if (sp is SQLiteSyntaxProvider)
            {
                name = "SQLite";
            }
            else if (sp is SybaseSyntaxProvider)
            {
                if ((sp as SybaseSyntaxProvider).ServerVersion == SybaseServerVersion.SybaseASE)
                {
                    name = "Sybase ASE";
                }
                else if ((sp as SybaseSyntaxProvider).ServerVersion == SybaseServerVersion.SQLAnywhere)
                {
                    name = "Sybase SQL Anywhere";
                }
            }
            else if (sp is VistaDBSyntaxProvider)
            {
                name = "VistaDB";
            }
            else if (sp is GenericSyntaxProvider)
            {
                name = "Universal";
            }
            else
            {
                name = "Universal";
            }
            // Null here can only come from a versioned branch whose version value matched none of
            // its listed values.
            return name;
        }
    }
}
