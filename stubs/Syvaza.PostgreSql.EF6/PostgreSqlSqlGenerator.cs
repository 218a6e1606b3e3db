// Stand-in for the SQL generation of the Oracle EF6 provider (Oracle.ManagedDataAccess.EntityFramework, not available
// here): turns EF's command trees into PostgreSQL. Every relational node becomes one SELECT with its own columns; a node's
// rows (entities, rows of joins) are kept as a tree of column names, so nested properties resolve to plain columns.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Syvaza.PostgreSql.EF6
{
    internal sealed class PostgreSqlSqlGenerator
    {
        // Column names of a relation's rows: a leaf is one column, a node a row of named members.
        private sealed class Shape
        {
            public string Column;
            public List<KeyValuePair<string, Shape>> Members;
        }

        // A value in SQL: a scalar expression, or a row of named member values.
        private sealed class Val
        {
            public string Sql;
            public List<KeyValuePair<string, Val>> Members;

            public Val Member(string name)
            {
                if (Members == null)
                {
                    throw new NotSupportedException("Property " + name + " of a scalar value");
                }
                return Members.First(m => m.Key == name).Value;
            }
        }

        private sealed class Rel
        {
            public string Sql;
            public bool IsTable;
            public Shape Shape;

            public string From => IsTable ? Sql : "(" + Sql + ")";
        }

        private readonly List<KeyValuePair<string, KeyValuePair<string, Shape>>> _scope = new List<KeyValuePair<string, KeyValuePair<string, Shape>>>();
        private readonly bool _parameterizeConstants;
        private int _aliasCount;

        public readonly List<KeyValuePair<string, DbConstantExpression>> ConstantParameters = new List<KeyValuePair<string, DbConstantExpression>>();

        private PostgreSqlSqlGenerator(bool parameterizeConstants)
        {
            _parameterizeConstants = parameterizeConstants;
        }

        public static string Generate(DbCommandTree tree, out List<KeyValuePair<string, DbConstantExpression>> constantParameters)
        {
            var query = tree as DbQueryCommandTree;
            var generator = new PostgreSqlSqlGenerator(query == null);
            constantParameters = generator.ConstantParameters;
            if (query != null)
            {
                return generator.Query(query.Query);
            }
            if (tree is DbInsertCommandTree insert)
            {
                return generator.Insert(insert);
            }
            if (tree is DbUpdateCommandTree update)
            {
                return generator.Update(update);
            }
            if (tree is DbDeleteCommandTree delete)
            {
                return generator.Delete(delete);
            }
            throw new NotSupportedException("Command tree " + tree.CommandTreeKind);
        }

        #region Names

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        // Schemas are stored in lower case: the services' raw SQL writes them unquoted (LAB_YETERLIK), which PostgreSQL folds.
        public static string SchemaName(string schema)
        {
            return Quote(schema.ToLowerInvariant());
        }

        public static string TableName(EntitySetBase set)
        {
            var table = Quote(set.Table ?? set.Name);
            return string.IsNullOrEmpty(set.Schema) ? table : SchemaName(set.Schema) + "." + table;
        }

        private string NextAlias()
        {
            return "t" + (++_aliasCount);
        }

        private static string UniqueName(string name, HashSet<string> names)
        {
            if (name.Length > 50)
            {
                name = name.Substring(0, 50);
            }
            var unique = name;
            for (var i = 1; !names.Add(unique); i++)
            {
                unique = name + i;
            }
            return unique;
        }

        #endregion

        #region Scope and shapes

        private void Push(string variable, string alias, Shape shape)
        {
            _scope.Add(new KeyValuePair<string, KeyValuePair<string, Shape>>(variable, new KeyValuePair<string, Shape>(alias, shape)));
        }

        private void Pop(int count = 1)
        {
            _scope.RemoveRange(_scope.Count - count, count);
        }

        private static Shape TableShape(EntitySetBase set)
        {
            return new Shape
            {
                Members = set.ElementType.Members.OfType<EdmProperty>().Select(p => new KeyValuePair<string, Shape>(p.Name, new Shape { Column = p.Name })).ToList()
            };
        }

        private static Val ValOf(string alias, Shape shape)
        {
            if (shape.Column != null)
            {
                return new Val { Sql = alias + "." + Quote(shape.Column) };
            }
            return new Val { Members = shape.Members.Select(m => new KeyValuePair<string, Val>(m.Key, ValOf(alias, m.Value))).ToList() };
        }

        // Adds the value's leaves to the select list under new column names and returns the shape they make.
        private static Shape Emit(Val value, string path, List<string> select, HashSet<string> names)
        {
            if (value.Sql != null)
            {
                var column = UniqueName(path ?? "C", names);
                select.Add(value.Sql + " AS " + Quote(column));
                return new Shape { Column = column };
            }
            return new Shape
            {
                Members = value.Members.Select(m => new KeyValuePair<string, Shape>(m.Key, Emit(m.Value, path == null ? m.Key : path + "_" + m.Key, select, names))).ToList()
            };
        }

        // The relation's columns under their own names.
        private static string PassThrough(string alias, Shape shape)
        {
            return string.Join(", ", Leaves(shape).Select(c => alias + "." + Quote(c)));
        }

        private static IEnumerable<string> Leaves(Shape shape)
        {
            return shape.Column != null ? new[] { shape.Column } : shape.Members.SelectMany(m => Leaves(m.Value));
        }

        private static Shape ShapeAt(Shape shape, IEnumerable<string> path)
        {
            foreach (var name in path)
            {
                shape = shape.Members.First(m => m.Key == name).Value;
            }
            return shape;
        }

        private static IEnumerable<List<string>> LeafPaths(Shape shape, List<string> prefix)
        {
            if (shape.Column != null)
            {
                return new[] { prefix };
            }
            return shape.Members.SelectMany(m => LeafPaths(m.Value, new List<string>(prefix) { m.Key }));
        }

        private Rel Build(Val value, string from, string tail)
        {
            var select = new List<string>();
            var shape = Emit(value, null, select, new HashSet<string>());
            return new Rel { Sql = "SELECT " + string.Join(", ", select) + " FROM " + from + tail, Shape = shape };
        }

        #endregion

        #region Queries

        private string Query(DbExpression query)
        {
            if (!(query.ResultType.EdmType is CollectionType))
            {
                return "SELECT " + Sql(query);
            }
            var rel = Relation(query);
            var row = ((CollectionType)query.ResultType.EdmType).TypeUsage.EdmType as RowType;
            if (row == null || !row.Properties.Any(IsDecimal) || rel.Shape.Members.Any(m => m.Value.Column == null))
            {
                return SelectOf(rel);
            }
            // Oracle gives NUMBER values back without trailing zeros, PostgreSQL with the column's scale (7102.00 in
            // numeric(18,2)): the decimal columns of the results lose their trailing zeros, as Oracle's would.
            var alias = NextAlias();
            var columns = rel.Shape.Members.Select(m => IsDecimal(row.Properties[m.Key])
                ? "trim_scale(" + alias + "." + Quote(m.Value.Column) + ") AS " + Quote(m.Value.Column)
                : alias + "." + Quote(m.Value.Column));
            return "SELECT " + string.Join(", ", columns) + " FROM (" + SelectOf(rel) + ") AS " + alias;
        }

        private static bool IsDecimal(EdmProperty property)
        {
            return (property.TypeUsage.EdmType as PrimitiveType)?.PrimitiveTypeKind == PrimitiveTypeKind.Decimal;
        }

        private string SelectOf(Rel rel)
        {
            if (!rel.IsTable)
            {
                return rel.Sql;
            }
            var alias = NextAlias();
            return "SELECT " + PassThrough(alias, rel.Shape) + " FROM " + rel.Sql + " AS " + alias;
        }

        private Rel Relation(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)e).Target;
                    return new Rel { Sql = TableName(set), IsTable = true, Shape = TableShape(set) };
                case DbExpressionKind.Filter:
                    return Filter((DbFilterExpression)e);
                case DbExpressionKind.Project:
                    return Project((DbProjectExpression)e);
                case DbExpressionKind.Sort:
                case DbExpressionKind.Skip:
                case DbExpressionKind.Limit:
                    return Ordered(e, null);
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    return Join((DbJoinExpression)e);
                case DbExpressionKind.CrossJoin:
                    return CrossJoin((DbCrossJoinExpression)e);
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    return Apply((DbApplyExpression)e);
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.Distinct:
                    var input = Relation(((DbDistinctExpression)e).Argument);
                    var alias = NextAlias();
                    return new Rel { Sql = "SELECT DISTINCT " + PassThrough(alias, input.Shape) + " FROM " + input.From + " AS " + alias, Shape = input.Shape };
                case DbExpressionKind.UnionAll:
                    return SetOperation((DbBinaryExpression)e, " UNION ALL ");
                case DbExpressionKind.Intersect:
                    return SetOperation((DbBinaryExpression)e, " INTERSECT ");
                case DbExpressionKind.Except:
                    return SetOperation((DbBinaryExpression)e, " EXCEPT ");
                case DbExpressionKind.NewInstance:
                    return Rows((DbNewInstanceExpression)e);
                default:
                    throw new NotSupportedException("Relational expression " + e.ExpressionKind);
            }
        }

        private Rel Filter(DbFilterExpression e)
        {
            var input = Relation(e.Input.Expression);
            var alias = NextAlias();
            Push(e.Input.VariableName, alias, input.Shape);
            var where = Sql(e.Predicate);
            Pop();
            return new Rel { Sql = "SELECT " + PassThrough(alias, input.Shape) + " FROM " + input.From + " AS " + alias + " WHERE " + where, Shape = input.Shape };
        }

        private Rel Project(DbProjectExpression e)
        {
            var inner = e.Input.Expression.ExpressionKind;
            if (inner == DbExpressionKind.Sort || inner == DbExpressionKind.Skip || inner == DbExpressionKind.Limit)
            {
                return Ordered(e.Input.Expression, e);
            }
            var input = Relation(e.Input.Expression);
            var alias = NextAlias();
            Push(e.Input.VariableName, alias, input.Shape);
            var value = V(e.Projection);
            Pop();
            return Build(value, input.From + " AS " + alias, "");
        }

        // Sort, Skip (which carries its sort) and Limit in one SELECT, with the projection above them when there is one.
        private Rel Ordered(DbExpression e, DbProjectExpression projection)
        {
            DbExpression limit = null;
            var withTies = false;
            if (e is DbLimitExpression limitExpression)
            {
                limit = limitExpression.Limit;
                withTies = limitExpression.WithTies;
                e = limitExpression.Argument;
            }
            DbExpressionBinding input;
            IList<DbSortClause> keys = null;
            DbExpression skip = null;
            if (e is DbSortExpression sort)
            {
                input = sort.Input;
                keys = sort.SortOrder;
            }
            else if (e is DbSkipExpression skipExpression)
            {
                input = skipExpression.Input;
                keys = skipExpression.SortOrder;
                skip = skipExpression.Count;
            }
            else
            {
                input = e.Bind();
            }

            var rel = Relation(input.Expression);
            var alias = NextAlias();
            Push(input.VariableName, alias, rel.Shape);
            var tail = new StringBuilder();
            if (keys != null)
            {
                tail.Append(" ORDER BY ").Append(string.Join(", ", keys.Select(k => Key(k.Expression) + (k.Ascending ? " ASC" : " DESC"))));
            }
            if (skip != null)
            {
                tail.Append(" OFFSET ").Append(Sql(skip));
            }
            if (limit != null)
            {
                tail.Append(withTies && keys != null ? " FETCH FIRST (" + Sql(limit) + ") ROWS WITH TIES" : " LIMIT " + Sql(limit));
            }
            if (projection == null)
            {
                Pop();
                return new Rel { Sql = "SELECT " + PassThrough(alias, rel.Shape) + " FROM " + rel.From + " AS " + alias + tail, Shape = rel.Shape };
            }
            Push(projection.Input.VariableName, alias, rel.Shape);
            var value = V(projection.Projection);
            Pop(2);
            return Build(value, rel.From + " AS " + alias, tail.ToString());
        }

        // A constant alone in ORDER BY or GROUP BY would be read as a column number.
        private string Key(DbExpression e)
        {
            var sql = Sql(e);
            return e.ExpressionKind == DbExpressionKind.Constant ? "CAST(" + sql + " AS " + StoreTypeName(e.ResultType) + ")" : sql;
        }

        private Rel Join(DbJoinExpression e)
        {
            var left = Relation(e.Left.Expression);
            var right = Relation(e.Right.Expression);
            string leftAlias = NextAlias(), rightAlias = NextAlias();
            Push(e.Left.VariableName, leftAlias, left.Shape);
            Push(e.Right.VariableName, rightAlias, right.Shape);
            var on = Sql(e.JoinCondition);
            Pop(2);
            var kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN "
                : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
            var row = new Val
            {
                Members = new List<KeyValuePair<string, Val>>
                {
                    new KeyValuePair<string, Val>(e.Left.VariableName, ValOf(leftAlias, left.Shape)),
                    new KeyValuePair<string, Val>(e.Right.VariableName, ValOf(rightAlias, right.Shape))
                }
            };
            return Build(row, left.From + " AS " + leftAlias + kind + right.From + " AS " + rightAlias + " ON " + on, "");
        }

        private Rel CrossJoin(DbCrossJoinExpression e)
        {
            var from = new List<string>();
            var row = new Val { Members = new List<KeyValuePair<string, Val>>() };
            foreach (var input in e.Inputs)
            {
                var rel = Relation(input.Expression);
                var alias = NextAlias();
                from.Add(rel.From + " AS " + alias);
                row.Members.Add(new KeyValuePair<string, Val>(input.VariableName, ValOf(alias, rel.Shape)));
            }
            return Build(row, string.Join(" CROSS JOIN ", from), "");
        }

        private Rel Apply(DbApplyExpression e)
        {
            var input = Relation(e.Input.Expression);
            var inputAlias = NextAlias();
            Push(e.Input.VariableName, inputAlias, input.Shape);
            var apply = Relation(e.Apply.Expression);
            Pop();
            var applyAlias = NextAlias();
            var lateral = apply.IsTable ? "" : "LATERAL ";
            var join = e.ExpressionKind == DbExpressionKind.CrossApply
                ? " CROSS JOIN " + lateral + apply.From + " AS " + applyAlias
                : " LEFT OUTER JOIN " + lateral + apply.From + " AS " + applyAlias + " ON TRUE";
            var row = new Val
            {
                Members = new List<KeyValuePair<string, Val>>
                {
                    new KeyValuePair<string, Val>(e.Input.VariableName, ValOf(inputAlias, input.Shape)),
                    new KeyValuePair<string, Val>(e.Apply.VariableName, ValOf(applyAlias, apply.Shape))
                }
            };
            return Build(row, input.From + " AS " + inputAlias + join, "");
        }

        private Rel GroupBy(DbGroupByExpression e)
        {
            var input = Relation(e.Input.Expression);
            var alias = NextAlias();
            Push(e.Input.VariableName, alias, input.Shape);
            Push(e.Input.GroupVariableName, alias, input.Shape);
            var members = ((RowType)((CollectionType)e.ResultType.EdmType).TypeUsage.EdmType).Properties;
            var row = new Val { Members = new List<KeyValuePair<string, Val>>() };
            var groupBy = new List<string>();
            for (var i = 0; i < e.Keys.Count; i++)
            {
                row.Members.Add(new KeyValuePair<string, Val>(members[i].Name, new Val { Sql = Sql(e.Keys[i]) }));
                groupBy.Add(Key(e.Keys[i]));
            }
            for (var i = 0; i < e.Aggregates.Count; i++)
            {
                row.Members.Add(new KeyValuePair<string, Val>(members[e.Keys.Count + i].Name, new Val { Sql = Aggregate(e.Aggregates[i]) }));
            }
            Pop(2);
            return Build(row, input.From + " AS " + alias, groupBy.Count == 0 ? "" : " GROUP BY " + string.Join(", ", groupBy));
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null)
            {
                throw new NotSupportedException("Aggregate " + aggregate.GetType().Name);
            }
            var argument = (function.Distinct ? "DISTINCT " : "") + string.Join(", ", function.Arguments.Select(Sql));
            var type = StoreTypeName(function.ResultType);
            switch (function.Function.Name)
            {
                case "Count": return "CAST(COUNT(" + argument + ") AS integer)";
                case "BigCount": return "COUNT(" + argument + ")";
                case "Max": return "MAX(" + argument + ")";
                case "Min": return "MIN(" + argument + ")";
                case "Sum": return "CAST(SUM(" + argument + ") AS " + type + ")";
                case "Avg": return "CAST(AVG(" + argument + ") AS " + type + ")";
                case "StDev": return "CAST(STDDEV_SAMP(" + argument + ") AS " + type + ")";
                case "StDevP": return "CAST(STDDEV_POP(" + argument + ") AS " + type + ")";
                case "Var": return "CAST(VAR_SAMP(" + argument + ") AS " + type + ")";
                case "VarP": return "CAST(VAR_POP(" + argument + ") AS " + type + ")";
                default: throw new NotSupportedException("Aggregate " + function.Function.FullName);
            }
        }

        private Rel SetOperation(DbBinaryExpression e, string operation)
        {
            var left = Relation(e.Left);
            var right = Relation(e.Right);
            string leftAlias = NextAlias(), rightAlias = NextAlias();
            var rightColumns = LeafPaths(left.Shape, new List<string>()).Select(p => rightAlias + "." + Quote(ShapeAt(right.Shape, p).Column));
            var sql = "SELECT " + PassThrough(leftAlias, left.Shape) + " FROM " + left.From + " AS " + leftAlias
                + operation + "SELECT " + string.Join(", ", rightColumns) + " FROM " + right.From + " AS " + rightAlias;
            return new Rel { Sql = sql, Shape = left.Shape };
        }

        // A collection built in the query, such as the single row EF joins aggregates to.
        private Rel Rows(DbNewInstanceExpression e)
        {
            if (e.Arguments.Count == 0)
            {
                throw new NotSupportedException("An empty collection");
            }
            Shape shape = null;
            var rows = new List<string>();
            foreach (var argument in e.Arguments)
            {
                var select = new List<string>();
                shape = Emit(V(argument), null, select, new HashSet<string>());
                rows.Add("SELECT " + string.Join(", ", select));
            }
            return new Rel { Sql = string.Join(" UNION ALL ", rows), Shape = shape };
        }

        #endregion

        #region Values

        private string Sql(DbExpression e)
        {
            var value = V(e);
            if (value.Sql == null)
            {
                throw new NotSupportedException("A row where a single value is needed: " + e.ExpressionKind);
            }
            return value.Sql;
        }

        private Val V(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                    var name = ((DbVariableReferenceExpression)e).VariableName;
                    for (var i = _scope.Count - 1; i >= 0; i--)
                    {
                        if (_scope[i].Key == name)
                        {
                            return ValOf(_scope[i].Value.Key, _scope[i].Value.Value);
                        }
                    }
                    throw new InvalidOperationException("Unbound variable " + name);
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return V(property.Instance).Member(property.Property.Name);
                case DbExpressionKind.NewInstance:
                    if (e.ResultType.EdmType is StructuralType structural)
                    {
                        var arguments = ((DbNewInstanceExpression)e).Arguments;
                        var members = structural.Members.OfType<EdmProperty>().ToList();
                        return new Val { Members = members.Select((m, i) => new KeyValuePair<string, Val>(m.Name, V(arguments[i]))).ToList() };
                    }
                    break;
            }
            return new Val { Sql = Scalar(e) };
        }

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Constant((DbConstantExpression)e);
                case DbExpressionKind.Null:
                    return "CAST(NULL AS " + StoreTypeName(e.ResultType) + ")";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Not: return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull: return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Plus: return Arithmetic(e, " + ");
                case DbExpressionKind.Minus: return Arithmetic(e, " - ");
                case DbExpressionKind.Multiply: return Arithmetic(e, " * ");
                case DbExpressionKind.Divide: return Arithmetic(e, " / ");
                case DbExpressionKind.Modulo: return Arithmetic(e, " % ");
                case DbExpressionKind.UnaryMinus: return "(-" + Sql(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Like:
                    var like = (DbLikeExpression)e;
                    var escape = like.Escape.ExpressionKind == DbExpressionKind.Null ? "''" : Sql(like.Escape);
                    return "(" + Sql(like.Argument) + " LIKE " + Sql(like.Pattern) + " ESCAPE " + escape + ")";
                case DbExpressionKind.Case:
                    var @case = (DbCaseExpression)e;
                    var sql = new StringBuilder("CASE");
                    for (var i = 0; i < @case.When.Count; i++)
                    {
                        sql.Append(" WHEN ").Append(Sql(@case.When[i])).Append(" THEN ").Append(Sql(@case.Then[i]));
                    }
                    return sql.Append(" ELSE ").Append(Sql(@case.Else)).Append(" END").ToString();
                case DbExpressionKind.Cast:
                    return "CAST(" + Sql(((DbCastExpression)e).Argument) + " AS " + StoreTypeName(e.ResultType) + ")";
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + SelectOf(Relation(((DbIsEmptyExpression)e).Argument)) + "))";
                case DbExpressionKind.Element:
                    return "(" + SelectOf(Relation(((DbElementExpression)e).Argument)) + ")";
                case DbExpressionKind.In:
                    var @in = (DbInExpression)e;
                    return "(" + Sql(@in.Item) + " IN (" + string.Join(", ", @in.List.Select(Sql)) + "))";
                case DbExpressionKind.Any:
                case DbExpressionKind.All:
                    var quantifier = (DbQuantifierExpression)e;
                    var input = Relation(quantifier.Input.Expression);
                    var alias = NextAlias();
                    Push(quantifier.Input.VariableName, alias, input.Shape);
                    var predicate = Sql(quantifier.Predicate);
                    Pop();
                    var exists = "EXISTS (SELECT 1 FROM " + input.From + " AS " + alias + " WHERE ";
                    return e.ExpressionKind == DbExpressionKind.Any ? "(" + exists + predicate + "))" : "(NOT " + exists + "NOT " + predicate + "))";
                default:
                    throw new NotSupportedException("Expression " + e.ExpressionKind);
            }
        }

        private string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + op + Sql(binary.Right) + ")";
        }

        private string Arithmetic(DbExpression e, string op)
        {
            var arguments = ((DbArithmeticExpression)e).Arguments;
            return "(" + Sql(arguments[0]) + op + Sql(arguments[1]) + ")";
        }

        private string Constant(DbConstantExpression e)
        {
            if (_parameterizeConstants)
            {
                var name = "p" + ConstantParameters.Count;
                ConstantParameters.Add(new KeyValuePair<string, DbConstantExpression>(name, e));
                return "@" + name;
            }
            return Literal(e.Value);
        }

        private static string Literal(object value)
        {
            var invariant = CultureInfo.InvariantCulture;
            switch (value)
            {
                case bool b: return b ? "TRUE" : "FALSE";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case DateTime d: return "TIMESTAMP '" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", invariant) + "'";
                case DateTimeOffset o: return "TIMESTAMPTZ '" + o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", invariant) + "'";
                case TimeSpan t: return "TIME '" + t.ToString(@"hh\:mm\:ss\.ffffff", invariant) + "'";
                case Guid g: return "CAST('" + g.ToString() + "' AS uuid)";
                case byte[] bytes: return "DECODE('" + string.Concat(bytes.Select(x => x.ToString("x2"))) + "', 'hex')";
                case float f: return "CAST('" + f.ToString("R", invariant) + "' AS real)";
                case double d: return "CAST('" + d.ToString("R", invariant) + "' AS double precision)";
                case decimal m: return "CAST(" + m.ToString(invariant) + " AS numeric)";
                case int i: return i < 0 ? "(" + i.ToString(invariant) + ")" : i.ToString(invariant);
                case long l: return "CAST(" + l.ToString(invariant) + " AS bigint)";
                case short s: return "CAST(" + s.ToString(invariant) + " AS smallint)";
                case byte u: return "CAST(" + u.ToString(invariant) + " AS smallint)";
                case sbyte sb: return "CAST(" + sb.ToString(invariant) + " AS smallint)";
                default: throw new NotSupportedException("Constant of type " + value.GetType());
            }
        }

        // The PostgreSQL name of a primitive type, for casts.
        public static string StoreTypeName(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "integer";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "time";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: throw new NotSupportedException("Type " + type.EdmType.Name);
            }
        }

        #endregion

        #region Functions

        private string Function(DbFunctionExpression e)
        {
            var a = e.Arguments.Select(Sql).ToList();
            if (e.Function.NamespaceName != "Edm")
            {
                return e.Function.Name + "(" + string.Join(", ", a) + ")";
            }
            switch (e.Function.Name)
            {
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Contains": return Like(e, a, true, true);
                case "StartsWith": return Like(e, a, false, true);
                case "EndsWith": return Like(e, a, true, false);
                case "IndexOf": return "STRPOS(" + a[1] + ", " + a[0] + ")";
                case "Left": return "LEFT(" + a[0] + ", " + a[1] + ")";
                case "Right": return "RIGHT(" + a[0] + ", " + a[1] + ")";
                case "Length": return "CHAR_LENGTH(" + a[0] + ")";
                case "LTrim": return "LTRIM(" + a[0] + ")";
                case "RTrim": return "RTRIM(" + a[0] + ")";
                case "Trim": return "BTRIM(" + a[0] + ")";
                case "Replace": return "REPLACE(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Reverse": return "REVERSE(" + a[0] + ")";
                case "Substring": return "SUBSTRING(" + a[0] + " FROM " + a[1] + " FOR " + a[2] + ")";
                case "ToLower": return "LOWER(" + a[0] + ")";
                case "ToUpper": return "UPPER(" + a[0] + ")";
                case "Year": return DatePart("year", a[0]);
                case "Month": return DatePart("month", a[0]);
                case "Day": return DatePart("day", a[0]);
                case "Hour": return DatePart("hour", a[0]);
                case "Minute": return DatePart("minute", a[0]);
                case "Second": return "CAST(FLOOR(DATE_PART('second', " + a[0] + ")) AS integer)";
                case "Millisecond": return "(CAST(FLOOR(DATE_PART('milliseconds', " + a[0] + ")) AS integer) % 1000)";
                case "DayOfYear": return DatePart("doy", a[0]);
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "(NOW() AT TIME ZONE 'UTC')";
                case "CurrentDateTimeOffset": return "NOW()";
                case "TruncateTime": return "DATE_TRUNC('day', " + a[0] + ")";
                case "CreateDateTime": return "MAKE_TIMESTAMP(" + a[0] + ", " + a[1] + ", " + a[2] + ", " + a[3] + ", " + a[4] + ", " + a[5] + ")";
                case "AddYears": return AddInterval(a, "years");
                case "AddMonths": return AddInterval(a, "months");
                case "AddDays": return AddInterval(a, "days");
                case "AddHours": return AddInterval(a, "hours");
                case "AddMinutes": return AddInterval(a, "mins");
                case "AddSeconds": return AddInterval(a, "secs");
                case "AddMilliseconds": return "(" + a[0] + " + MAKE_INTERVAL(secs => " + a[1] + " / 1000.0))";
                case "DiffYears": return "CAST(DATE_PART('year', " + a[1] + ") - DATE_PART('year', " + a[0] + ") AS integer)";
                case "DiffMonths":
                    return "CAST((DATE_PART('year', " + a[1] + ") - DATE_PART('year', " + a[0] + ")) * 12 + DATE_PART('month', " + a[1] + ") - DATE_PART('month', " + a[0] + ") AS integer)";
                case "DiffDays": return "CAST(DATE_PART('day', DATE_TRUNC('day', " + a[1] + ") - DATE_TRUNC('day', " + a[0] + ")) AS integer)";
                case "DiffHours": return DiffEpoch(a, "hour", 3600);
                case "DiffMinutes": return DiffEpoch(a, "minute", 60);
                case "DiffSeconds": return DiffEpoch(a, "second", 1);
                case "DiffMilliseconds": return "CAST(FLOOR(DATE_PART('epoch', " + a[1] + " - " + a[0] + ") * 1000) AS integer)";
                case "Abs": return "ABS(" + a[0] + ")";
                case "Ceiling": return "CEILING(" + a[0] + ")";
                case "Floor": return "FLOOR(" + a[0] + ")";
                case "Round":
                    return a.Count == 1 ? "ROUND(" + a[0] + ")" : "CAST(ROUND(CAST(" + a[0] + " AS numeric), " + a[1] + ") AS " + StoreTypeName(e.ResultType) + ")";
                case "Truncate": return "CAST(TRUNC(CAST(" + a[0] + " AS numeric), " + a[1] + ") AS " + StoreTypeName(e.ResultType) + ")";
                case "Power": return "POWER(" + a[0] + ", " + a[1] + ")";
                case "BitwiseAnd": return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr": return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseXor": return "(" + a[0] + " # " + a[1] + ")";
                case "BitwiseNot": return "(~" + a[0] + ")";
                case "NewGuid": return "GEN_RANDOM_UUID()";
                default: throw new NotSupportedException("Function " + e.Function.FullName);
            }
        }

        // Contains, StartsWith and EndsWith as LIKE, the searched text's own % _ and \ escaped.
        private static string Like(DbFunctionExpression e, IList<string> a, bool anyBefore, bool anyAfter)
        {
            string pattern;
            if (e.Arguments[1] is DbConstantExpression constant && constant.Value is string s)
            {
                pattern = "'" + (anyBefore ? "%" : "") + s.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace("'", "''") + (anyAfter ? "%" : "") + "'";
            }
            else
            {
                pattern = (anyBefore ? "'%' || " : "") + "REPLACE(REPLACE(REPLACE(" + a[1] + ", '\\', '\\\\'), '%', '\\%'), '_', '\\_')" + (anyAfter ? " || '%'" : "");
            }
            return "(" + a[0] + " LIKE " + pattern + " ESCAPE '\\')";
        }

        private static string DatePart(string part, string value)
        {
            return "CAST(DATE_PART('" + part + "', " + value + ") AS integer)";
        }

        private static string AddInterval(IList<string> a, string unit)
        {
            return "(" + a[0] + " + MAKE_INTERVAL(" + unit + " => " + a[1] + "))";
        }

        private static string DiffEpoch(IList<string> a, string unit, int seconds)
        {
            return "CAST(FLOOR(DATE_PART('epoch', DATE_TRUNC('" + unit + "', " + a[1] + ") - DATE_TRUNC('" + unit + "', " + a[0] + ")) / " + seconds + ") AS integer)";
        }

        #endregion

        #region Insert, update, delete

        private string Insert(DbInsertCommandTree tree)
        {
            var set = ((DbScanExpression)tree.Target.Expression).Target;
            var alias = NextAlias();
            var sql = new StringBuilder("INSERT INTO ").Append(TableName(set)).Append(" AS ").Append(alias);
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            if (clauses.Count == 0)
            {
                sql.Append(" DEFAULT VALUES");
            }
            else
            {
                Push(tree.Target.VariableName, alias, TableShape(set));
                sql.Append(" (").Append(string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))))
                    .Append(") VALUES (").Append(string.Join(", ", clauses.Select(c => Sql(c.Value)))).Append(")");
                Pop();
            }
            return sql.Append(Returning(tree.Returning, tree.Target.VariableName, alias, set)).ToString();
        }

        private string Update(DbUpdateCommandTree tree)
        {
            var set = ((DbScanExpression)tree.Target.Expression).Target;
            var alias = NextAlias();
            Push(tree.Target.VariableName, alias, TableShape(set));
            var assignments = tree.SetClauses.Cast<DbSetClause>()
                .Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Sql(c.Value)).ToList();
            if (assignments.Count == 0)
            {
                // Nothing to write (only server values to read back): touch the row so that it still counts as updated.
                var key = Quote(set.ElementType.KeyMembers[0].Name);
                assignments.Add(key + " = " + alias + "." + key);
            }
            var where = Sql(tree.Predicate);
            Pop();
            return "UPDATE " + TableName(set) + " AS " + alias + " SET " + string.Join(", ", assignments) + " WHERE " + where
                + Returning(tree.Returning, tree.Target.VariableName, alias, set);
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            var set = ((DbScanExpression)tree.Target.Expression).Target;
            var alias = NextAlias();
            Push(tree.Target.VariableName, alias, TableShape(set));
            var where = Sql(tree.Predicate);
            Pop();
            return "DELETE FROM " + TableName(set) + " AS " + alias + " WHERE " + where;
        }

        // The server-made values (the generated key) EF reads back by column name.
        private string Returning(DbExpression returning, string variable, string alias, EntitySetBase set)
        {
            if (returning == null)
            {
                return "";
            }
            Push(variable, alias, TableShape(set));
            var select = new List<string>();
            Emit(V(returning), null, select, new HashSet<string>());
            Pop();
            return " RETURNING " + string.Join(", ", select);
        }

        #endregion
    }
}
