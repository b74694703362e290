// Stands in for EntityFramework6.Npgsql's SQL generation (not served): turns Entity Framework 6
// command trees (queries, inserts, updates, deletes) into PostgreSQL. Every relational node becomes a
// SELECT; a node folds into the SELECT below it where SQL allows, else that SELECT becomes a derived
// table. Query constants are written inline; the values of inserts and updates become parameters.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Npgsql
{
    class SqlGenerator
    {
        /// <summary>A value in SQL: a scalar expression, or a row of named values.</summary>
        abstract class Val { }

        class Scalar : Val
        {
            public readonly string Sql;
            public Scalar(string sql) { Sql = sql; }
        }

        class Row : Val
        {
            public readonly List<KeyValuePair<string, Val>> Props = new List<KeyValuePair<string, Val>>();
            public Val this[string name] { get { return Props.First(p => p.Key == name).Value; } }
            public void Add(string name, Val value) { Props.Add(new KeyValuePair<string, Val>(name, value)); }
        }

        /// <summary>A SELECT under construction.</summary>
        class Select
        {
            public string From;
            public Val Input;
            public readonly List<string> Where = new List<string>();
            public Val Projection;
            public List<string> OrderBy;
            public string Limit, Offset;
            public bool Distinct;
            public List<string> GroupBy;
            public bool Grouped;

            public Val Current { get { return Projection ?? Input; } }
            public bool Plain
            {
                get { return Where.Count == 0 && Projection == null && OrderBy == null && Limit == null && Offset == null && !Distinct && !Grouped; }
            }
        }

        readonly List<Dictionary<string, Val>> scopes = new List<Dictionary<string, Val>>();
        int aliasCount;
        public readonly Dictionary<string, Tuple<object, TypeUsage>> Values = new Dictionary<string, Tuple<object, TypeUsage>>();
        bool parameterizeConstants;

        public static string Quote(string name)
        {
            return "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }

        public static string TableName(EntitySetBase set)
        {
            var table = set.MetadataProperties.Contains("Table") ? set.MetadataProperties["Table"].Value as string : null;
            return Quote(string.IsNullOrEmpty(table) ? set.Name : table);
        }

        string NewAlias() { return "t" + (aliasCount++); }

        public string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                Val shape;
                return Render(CompileRel(query.Query), out shape);
            }
            parameterizeConstants = true;
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                Bind(insert.Target);
                var sql = "INSERT INTO " + TableName(((DbScanExpression)insert.Target.Expression).Target);
                if (insert.SetClauses.Count == 0)
                    sql += " DEFAULT VALUES";
                else
                    sql += " (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))) +
                        ") VALUES (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Value))) + ")";
                return sql + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                Bind(update.Target);
                var target = ((DbScanExpression)update.Target.Expression).Target;
                var sets = update.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Sql(c.Value)).ToList();
                if (sets.Count == 0)
                {
                    // Nothing to change but the row must still count as updated.
                    var key = Quote(target.ElementType.KeyMembers[0].Name);
                    sets.Add(key + " = " + key);
                }
                return "UPDATE " + TableName(target) + " SET " + string.Join(", ", sets) +
                    (update.Predicate != null ? " WHERE " + Sql(update.Predicate) : "") + Returning(update.Returning);
            }
            var delete = tree as DbDeleteCommandTree;
            if (delete != null)
            {
                Bind(delete.Target);
                return "DELETE FROM " + TableName(((DbScanExpression)delete.Target.Expression).Target) +
                    (delete.Predicate != null ? " WHERE " + Sql(delete.Predicate) : "");
            }
            throw new NotSupportedException("Command tree " + tree.GetType().Name);
        }

        /// <summary>DML targets are referred to by bare column names.</summary>
        void Bind(DbExpressionBinding target)
        {
            var row = new Row();
            foreach (var p in ((EntitySet)((DbScanExpression)target.Expression).Target).ElementType.Properties)
                row.Add(p.Name, new Scalar(Quote(p.Name)));
            scopes.Add(new Dictionary<string, Val> { { target.VariableName, row } });
        }

        string Returning(DbExpression returning)
        {
            if (returning == null) return "";
            var cols = new List<string>();
            Flatten(Visit(returning), cols);
            return " RETURNING " + string.Join(", ", cols);
        }

        // ---------------------------------------------------------------- relational nodes

        Select Wrap(Select s)
        {
            Val shape;
            var sql = Render(s, out shape);
            var alias = NewAlias();
            return new Select { From = "(" + sql + ") AS " + alias, Input = BindShape(alias, shape) };
        }

        static Val BindShape(string alias, Val shape)
        {
            var scalar = shape as Scalar;
            if (scalar != null) return new Scalar(alias + "." + scalar.Sql);
            var row = new Row();
            foreach (var p in ((Row)shape).Props) row.Add(p.Key, BindShape(alias, p.Value));
            return row;
        }

        /// <summary>Lists the leaves of a value as select items named c0, c1 …; gives the same value in those names.</summary>
        Val Flatten(Val value, List<string> items, bool named = false)
        {
            var scalar = value as Scalar;
            if (scalar != null)
            {
                var name = "c" + items.Count;
                items.Add(named ? scalar.Sql + " AS " + name : scalar.Sql);
                return new Scalar(name);
            }
            var row = new Row();
            foreach (var p in ((Row)value).Props) row.Add(p.Key, Flatten(p.Value, items, named));
            return row;
        }

        string Render(Select s, out Val shape)
        {
            var items = new List<string>();
            shape = Flatten(s.Current, items, true);
            var sql = new StringBuilder("SELECT ");
            if (s.Distinct) sql.Append("DISTINCT ");
            sql.Append(string.Join(", ", items));
            if (s.From != null) sql.Append(" FROM ").Append(s.From);
            if (s.Where.Count > 0) sql.Append(" WHERE ").Append(string.Join(" AND ", s.Where));
            if (s.GroupBy != null && s.GroupBy.Count > 0) sql.Append(" GROUP BY ").Append(string.Join(", ", s.GroupBy));
            if (s.OrderBy != null && s.OrderBy.Count > 0) sql.Append(" ORDER BY ").Append(string.Join(", ", s.OrderBy));
            if (s.Limit != null) sql.Append(" LIMIT ").Append(s.Limit);
            if (s.Offset != null) sql.Append(" OFFSET ").Append(s.Offset);
            return sql.ToString();
        }

        Select CompileInput(DbExpressionBinding binding, Func<Select, bool> mustWrap)
        {
            var s = CompileRel(binding.Expression);
            if (mustWrap(s)) s = Wrap(s);
            return s;
        }

        void Push(string name, Val value) { scopes.Add(new Dictionary<string, Val> { { name, value } }); }
        void Pop() { scopes.RemoveAt(scopes.Count - 1); }

        Select CompileRel(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                {
                    var set = ((DbScanExpression)e).Target;
                    var alias = NewAlias();
                    var row = new Row();
                    foreach (var p in ((EntitySet)set).ElementType.Properties) row.Add(p.Name, new Scalar(alias + "." + Quote(p.Name)));
                    return new Select { From = TableName(set) + " AS " + alias, Input = row };
                }
                case DbExpressionKind.Filter:
                {
                    var f = (DbFilterExpression)e;
                    var s = CompileInput(f.Input, x => x.Limit != null || x.Offset != null || x.Distinct || x.Grouped);
                    Push(f.Input.VariableName, s.Current);
                    s.Where.Add(Sql(f.Predicate));
                    Pop();
                    return s;
                }
                case DbExpressionKind.Project:
                {
                    var p = (DbProjectExpression)e;
                    var s = CompileInput(p.Input, x => x.Distinct || x.Grouped);
                    Push(p.Input.VariableName, s.Current);
                    s.Projection = Visit(p.Projection);
                    Pop();
                    return s;
                }
                case DbExpressionKind.Sort:
                {
                    var o = (DbSortExpression)e;
                    var s = CompileInput(o.Input, x => x.Limit != null || x.Offset != null || x.Distinct || x.Grouped);
                    Push(o.Input.VariableName, s.Current);
                    s.OrderBy = o.SortOrder.Select(SortKey).ToList();
                    Pop();
                    return s;
                }
                case DbExpressionKind.Skip:
                {
                    var k = (DbSkipExpression)e;
                    var s = CompileInput(k.Input, x => x.Limit != null || x.Offset != null || x.Distinct || x.Grouped || x.OrderBy != null);
                    Push(k.Input.VariableName, s.Current);
                    s.OrderBy = k.SortOrder.Select(SortKey).ToList();
                    Pop();
                    s.Offset = Sql(k.Count);
                    return s;
                }
                case DbExpressionKind.Limit:
                {
                    var l = (DbLimitExpression)e;
                    var s = CompileRel(l.Argument);
                    if (s.Limit != null) s = Wrap(s);
                    s.Limit = Sql(l.Limit);
                    return s;
                }
                case DbExpressionKind.Distinct:
                {
                    var s = CompileRel(((DbDistinctExpression)e).Argument);
                    if (s.Limit != null || s.Offset != null || s.Distinct || s.OrderBy != null) s = Wrap(s);
                    s.Distinct = true;
                    return s;
                }
                case DbExpressionKind.GroupBy:
                {
                    var g = (DbGroupByExpression)e;
                    var s = CompileRel(g.Input.Expression);
                    if (!(s.Projection == null && s.OrderBy == null && s.Limit == null && s.Offset == null && !s.Distinct && !s.Grouped)) s = Wrap(s);
                    Push(g.Input.VariableName, s.Current);
                    Push(g.Input.GroupVariableName, s.Current);
                    var keys = g.Keys.Select(Sql).ToList();
                    var row = new Row();
                    var names = ((RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType).Properties.Select(p => p.Name).ToList();
                    int i = 0;
                    foreach (var key in keys) row.Add(names[i++], new Scalar(key));
                    foreach (var aggregate in g.Aggregates) row.Add(names[i++], new Scalar(Aggregate(aggregate)));
                    Pop(); Pop();
                    s.GroupBy = keys;
                    s.Projection = row;
                    s.Grouped = true;
                    return s;
                }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                {
                    var j = (DbJoinExpression)e;
                    Val left, right;
                    var lf = FromItem(j.Left, false, out left);
                    var rf = FromItem(j.Right, false, out right);
                    Push(j.Left.VariableName, left);
                    Push(j.Right.VariableName, right);
                    var on = Sql(j.JoinCondition);
                    Pop(); Pop();
                    var kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                    var row = new Row();
                    row.Add(j.Left.VariableName, left);
                    row.Add(j.Right.VariableName, right);
                    return new Select { From = lf + kind + rf + " ON " + on, Input = row };
                }
                case DbExpressionKind.CrossJoin:
                {
                    var c = (DbCrossJoinExpression)e;
                    var row = new Row();
                    var froms = new List<string>();
                    foreach (var input in c.Inputs)
                    {
                        Val value;
                        froms.Add(FromItem(input, false, out value));
                        row.Add(input.VariableName, value);
                    }
                    return new Select { From = string.Join(" CROSS JOIN ", froms), Input = row };
                }
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                {
                    var a = (DbApplyExpression)e;
                    Val left, right;
                    var lf = FromItem(a.Input, false, out left);
                    Push(a.Input.VariableName, left);
                    var rf = FromItem(a.Apply, true, out right);
                    Pop();
                    var row = new Row();
                    row.Add(a.Input.VariableName, left);
                    row.Add(a.Apply.VariableName, right);
                    var from = e.ExpressionKind == DbExpressionKind.CrossApply
                        ? lf + " CROSS JOIN LATERAL " + rf
                        : lf + " LEFT OUTER JOIN LATERAL " + rf + " ON TRUE";
                    return new Select { From = from, Input = row };
                }
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                {
                    var b = (DbBinaryExpression)e;
                    Val shape, other;
                    var l = Render(CompileRel(b.Left), out shape);
                    var r = Render(CompileRel(b.Right), out other);
                    var op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Intersect ? " INTERSECT " : " EXCEPT ";
                    var alias = NewAlias();
                    return new Select { From = "((" + l + ")" + op + "(" + r + ")) AS " + alias, Input = BindShape(alias, shape) };
                }
                case DbExpressionKind.NewInstance:
                {
                    // A literal collection: one SELECT per element.
                    var n = (DbNewInstanceExpression)e;
                    var alias = NewAlias();
                    if (n.Arguments.Count == 0)
                        throw new NotSupportedException("Empty collection");
                    Val shape = null;
                    var parts = new List<string>();
                    foreach (var argument in n.Arguments)
                    {
                        var items = new List<string>();
                        shape = Flatten(Visit(argument), items, true);
                        parts.Add("SELECT " + string.Join(", ", items));
                    }
                    return new Select { From = "(" + string.Join(" UNION ALL ", parts) + ") AS " + alias, Input = BindShape(alias, shape) };
                }
                default:
                    throw new NotSupportedException("Relational expression " + e.ExpressionKind);
            }
        }

        /// <summary>A FROM item for a binding: a table or join as it is, anything else as a derived table.</summary>
        string FromItem(DbExpressionBinding binding, bool lateral, out Val value)
        {
            var s = CompileRel(binding.Expression);
            bool isJoin = s.From != null && (s.From.Contains(" JOIN ") || s.From.Contains(" CROSS JOIN "));
            if (s.Plain && !lateral && binding.Expression.ExpressionKind != DbExpressionKind.UnionAll
                && binding.Expression.ExpressionKind != DbExpressionKind.Intersect && binding.Expression.ExpressionKind != DbExpressionKind.Except
                && binding.Expression.ExpressionKind != DbExpressionKind.NewInstance)
            {
                value = s.Input;
                return isJoin ? "(" + s.From + ")" : s.From;
            }
            Val shape;
            var sql = Render(s, out shape);
            var alias = NewAlias();
            value = BindShape(alias, shape);
            return "(" + sql + ") AS " + alias;
        }

        string SortKey(DbSortClause clause)
        {
            return Sql(clause.Expression) + (clause.Ascending ? " ASC" : " DESC");
        }

        string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null) throw new NotSupportedException("Group aggregate");
            var argument = aggregate.Arguments.Count > 0 ? Sql(aggregate.Arguments[0]) : "*";
            if (function.Distinct) argument = "DISTINCT " + argument;
            string name;
            switch (function.Function.Name)
            {
                case "Count":
                case "BigCount": name = "COUNT"; break;
                case "Sum": name = "SUM"; break;
                case "Min": name = "MIN"; break;
                case "Max": name = "MAX"; break;
                case "Avg": name = "AVG"; break;
                case "StDev": name = "STDDEV_SAMP"; break;
                case "StDevP": name = "STDDEV_POP"; break;
                case "Var": name = "VAR_SAMP"; break;
                case "VarP": name = "VAR_POP"; break;
                default: throw new NotSupportedException("Aggregate " + function.Function.Name);
            }
            return "CAST(" + name + "(" + argument + ") AS " + StoreTypeName(aggregate.ResultType) + ")";
        }

        // ---------------------------------------------------------------- scalar expressions

        string Sql(DbExpression e)
        {
            var value = Visit(e) as Scalar;
            if (value == null) throw new NotSupportedException("Row value where a scalar is needed: " + e.ExpressionKind);
            return value.Sql;
        }

        Val Lookup(string name)
        {
            for (int i = scopes.Count - 1; i >= 0; i--)
            {
                Val value;
                if (scopes[i].TryGetValue(name, out value)) return value;
            }
            throw new InvalidOperationException("Unknown variable " + name);
        }

        string Binary(string op, DbBinaryExpression b) { return "(" + Sql(b.Left) + " " + op + " " + Sql(b.Right) + ")"; }

        Val Visit(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                    return Lookup(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.Property:
                {
                    var p = (DbPropertyExpression)e;
                    var row = Visit(p.Instance) as Row;
                    if (row == null) throw new NotSupportedException("Property of a scalar");
                    return row[p.Property.Name];
                }
                case DbExpressionKind.Constant:
                    return new Scalar(Constant(((DbConstantExpression)e).Value, e.ResultType));
                case DbExpressionKind.Null:
                    return new Scalar("CAST(NULL AS " + StoreTypeName(e.ResultType) + ")");
                case DbExpressionKind.ParameterReference:
                    return new Scalar("@" + ((DbParameterReferenceExpression)e).ParameterName);
                case DbExpressionKind.Equals: return new Scalar(Binary("=", (DbBinaryExpression)e));
                case DbExpressionKind.NotEquals: return new Scalar(Binary("<>", (DbBinaryExpression)e));
                case DbExpressionKind.LessThan: return new Scalar(Binary("<", (DbBinaryExpression)e));
                case DbExpressionKind.LessThanOrEquals: return new Scalar(Binary("<=", (DbBinaryExpression)e));
                case DbExpressionKind.GreaterThan: return new Scalar(Binary(">", (DbBinaryExpression)e));
                case DbExpressionKind.GreaterThanOrEquals: return new Scalar(Binary(">=", (DbBinaryExpression)e));
                case DbExpressionKind.And: return new Scalar(Binary("AND", (DbBinaryExpression)e));
                case DbExpressionKind.Or: return new Scalar(Binary("OR", (DbBinaryExpression)e));
                case DbExpressionKind.Plus: return new Scalar(Binary("+", (DbBinaryExpression)e));
                case DbExpressionKind.Minus: return new Scalar(Binary("-", (DbBinaryExpression)e));
                case DbExpressionKind.Multiply: return new Scalar(Binary("*", (DbBinaryExpression)e));
                case DbExpressionKind.Divide: return new Scalar(Binary("/", (DbBinaryExpression)e));
                case DbExpressionKind.Modulo: return new Scalar(Binary("%", (DbBinaryExpression)e));
                case DbExpressionKind.UnaryMinus: return new Scalar("(-" + Sql(((DbUnaryExpression)e).Argument) + ")");
                case DbExpressionKind.Not: return new Scalar("(NOT " + Sql(((DbNotExpression)e).Argument) + ")");
                case DbExpressionKind.IsNull:
                {
                    var argument = Visit(((DbIsNullExpression)e).Argument);
                    var scalar = argument as Scalar;
                    if (scalar != null) return new Scalar("(" + scalar.Sql + " IS NULL)");
                    var items = new List<string>();
                    Flatten(argument, items);
                    return new Scalar("(" + string.Join(" AND ", items.Select(i => i + " IS NULL")) + ")");
                }
                case DbExpressionKind.Like:
                {
                    var l = (DbLikeExpression)e;
                    var escape = l.Escape.ExpressionKind == DbExpressionKind.Null ? "" : " ESCAPE " + Sql(l.Escape);
                    return new Scalar("(" + Sql(l.Argument) + " LIKE " + Sql(l.Pattern) + escape + ")");
                }
                case DbExpressionKind.Case:
                {
                    var c = (DbCaseExpression)e;
                    var sql = new StringBuilder("CASE");
                    for (int i = 0; i < c.When.Count; i++)
                        sql.Append(" WHEN ").Append(Sql(c.When[i])).Append(" THEN ").Append(Sql(c.Then[i]));
                    sql.Append(" ELSE ").Append(Sql(c.Else)).Append(" END");
                    return new Scalar(sql.ToString());
                }
                case DbExpressionKind.Cast:
                    return new Scalar("CAST(" + Sql(((DbCastExpression)e).Argument) + " AS " + StoreTypeName(e.ResultType) + ")");
                case DbExpressionKind.IsEmpty:
                {
                    Val shape;
                    return new Scalar("(NOT EXISTS (" + Render(CompileRel(((DbIsEmptyExpression)e).Argument), out shape) + "))");
                }
                case DbExpressionKind.Element:
                {
                    Val shape;
                    return new Scalar("(" + Render(CompileRel(((DbElementExpression)e).Argument), out shape) + ")");
                }
                case DbExpressionKind.In:
                {
                    var i = (DbInExpression)e;
                    return new Scalar("(" + Sql(i.Item) + " IN (" + string.Join(", ", i.List.Select(Sql)) + "))");
                }
                case DbExpressionKind.NewInstance:
                {
                    var n = (DbNewInstanceExpression)e;
                    var rowType = n.ResultType.EdmType as RowType;
                    var structural = n.ResultType.EdmType as StructuralType;
                    if (structural == null) throw new NotSupportedException("Collection value");
                    var row = new Row();
                    var members = structural.Members.Where(m => m is EdmProperty).ToList();
                    for (int i = 0; i < n.Arguments.Count; i++) row.Add(members[i].Name, Visit(n.Arguments[i]));
                    return row;
                }
                case DbExpressionKind.Function:
                    return new Scalar(Function((DbFunctionExpression)e));
                default:
                    throw new NotSupportedException("Expression " + e.ExpressionKind);
            }
        }

        string Constant(object value, TypeUsage type)
        {
            if (parameterizeConstants)
            {
                var name = "v" + Values.Count;
                Values[name] = Tuple.Create(value, type);
                return "@" + name;
            }
            if (value == null) return "NULL";
            if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is bool) return (bool)value ? "TRUE" : "FALSE";
            if (value is int) return ((int)value).ToString(CultureInfo.InvariantCulture);
            if (value is long) return "CAST(" + ((long)value).ToString(CultureInfo.InvariantCulture) + " AS int8)";
            if (value is short) return "CAST(" + ((short)value).ToString(CultureInfo.InvariantCulture) + " AS int2)";
            if (value is byte) return "CAST(" + ((byte)value).ToString(CultureInfo.InvariantCulture) + " AS int2)";
            if (value is decimal) return "CAST(" + ((decimal)value).ToString(CultureInfo.InvariantCulture) + " AS numeric)";
            if (value is double) return "CAST('" + ((double)value).ToString("R", CultureInfo.InvariantCulture) + "' AS float8)";
            if (value is float) return "CAST('" + ((float)value).ToString("R", CultureInfo.InvariantCulture) + "' AS float4)";
            if (value is DateTime) return "TIMESTAMP '" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
            if (value is DateTimeOffset) return "TIMESTAMPTZ '" + ((DateTimeOffset)value).ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture) + "'";
            if (value is TimeSpan) return "INTERVAL '" + ((TimeSpan)value).TotalSeconds.ToString(CultureInfo.InvariantCulture) + " seconds'";
            if (value is Guid) return "UUID '" + value + "'";
            if (value is byte[]) return "'\\x" + BitConverter.ToString((byte[])value).Replace("-", "") + "'::bytea";
            throw new NotSupportedException("Constant of type " + value.GetType());
        }

        static string StoreTypeName(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null) return type.EdmType.Name;
            if (primitive.NamespaceName != "Edm") return primitive.Name;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "interval";
                case PrimitiveTypeKind.Guid: return "uuid";
                default: throw new NotSupportedException("Type " + primitive.PrimitiveTypeKind);
            }
        }

        string Function(DbFunctionExpression f)
        {
            var args = f.Arguments.Select(Sql).ToList();
            var name = f.Function.Name;
            if (f.Function.NamespaceName != "Edm")
                return name + "(" + string.Join(", ", args) + ")";
            switch (name)
            {
                case "Trim": return "TRIM(" + args[0] + ")";
                case "LTrim": return "LTRIM(" + args[0] + ")";
                case "RTrim": return "RTRIM(" + args[0] + ")";
                case "ToLower": return "LOWER(" + args[0] + ")";
                case "ToUpper": return "UPPER(" + args[0] + ")";
                case "Length": return "CHAR_LENGTH(" + args[0] + ")";
                case "Concat": return "(" + args[0] + " || " + args[1] + ")";
                case "Substring": return "SUBSTR(" + args[0] + ", " + args[1] + ", " + args[2] + ")";
                case "Left": return "LEFT(" + args[0] + ", " + args[1] + ")";
                case "Right": return "RIGHT(" + args[0] + ", " + args[1] + ")";
                case "Replace": return "REPLACE(" + args[0] + ", " + args[1] + ", " + args[2] + ")";
                case "Reverse": return "REVERSE(" + args[0] + ")";
                case "IndexOf": return "STRPOS(" + args[1] + ", " + args[0] + ")";
                case "Contains": return "(STRPOS(" + args[0] + ", " + args[1] + ") > 0)";
                case "StartsWith": return "(STRPOS(" + args[0] + ", " + args[1] + ") = 1)";
                case "EndsWith": return "(RIGHT(" + args[0] + ", CHAR_LENGTH(" + args[1] + ")) = " + args[1] + ")";
                case "Year": case "Month": case "Day": case "Hour": case "Minute":
                    return "CAST(EXTRACT(" + name.ToUpperInvariant() + " FROM " + args[0] + ") AS int4)";
                case "Second": return "CAST(FLOOR(EXTRACT(SECOND FROM " + args[0] + ")) AS int4)";
                case "Millisecond": return "CAST(FLOOR(EXTRACT(MILLISECONDS FROM " + args[0] + ")) AS int4) % 1000";
                case "DayOfYear": return "CAST(EXTRACT(DOY FROM " + args[0] + ") AS int4)";
                case "TruncateTime": return "DATE_TRUNC('day', " + args[0] + ")";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "(NOW() AT TIME ZONE 'UTC')";
                case "CurrentDateTimeOffset": return "NOW()";
                case "AddYears": return "(" + args[0] + " + " + args[1] + " * INTERVAL '1 year')";
                case "AddMonths": return "(" + args[0] + " + " + args[1] + " * INTERVAL '1 month')";
                case "AddDays": return "(" + args[0] + " + " + args[1] + " * INTERVAL '1 day')";
                case "AddHours": return "(" + args[0] + " + " + args[1] + " * INTERVAL '1 hour')";
                case "AddMinutes": return "(" + args[0] + " + " + args[1] + " * INTERVAL '1 minute')";
                case "AddSeconds": return "(" + args[0] + " + " + args[1] + " * INTERVAL '1 second')";
                case "Abs": return "ABS(" + args[0] + ")";
                case "Ceiling": return "CEIL(" + args[0] + ")";
                case "Floor": return "FLOOR(" + args[0] + ")";
                case "Round": return args.Count == 1 ? "ROUND(" + args[0] + ")" : "ROUND(" + args[0] + ", " + args[1] + ")";
                case "Truncate": return "TRUNC(" + args[0] + ", " + args[1] + ")";
                case "Power": return "POWER(" + args[0] + ", " + args[1] + ")";
                case "BitwiseAnd": return "(" + args[0] + " & " + args[1] + ")";
                case "BitwiseOr": return "(" + args[0] + " | " + args[1] + ")";
                case "BitwiseXor": return "(" + args[0] + " # " + args[1] + ")";
                case "BitwiseNot": return "(~" + args[0] + ")";
                case "NewGuid": return "gen_random_uuid()";
                default: throw new NotSupportedException("Function Edm." + name);
            }
        }
    }
}
