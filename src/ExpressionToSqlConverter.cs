/*
 * Walks a predicate tree recursively and returns SQL text together with a dictionary of parameter
 * values. Visit handles AND/OR, the six comparisons, NOT and three string methods. Operand decides
 * whether a side is a column or a captured value, and AddParameter names each value after the
 * dictionary's current count. The one dictionary is therefore passed through every call, which
 * keeps the names unique. Anything else throws NotSupportedException.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;

namespace LorlaNor.Data
{
    /// <summary>
    /// Turns a predicate on a dynamic table's class into a PostgreSQL WHERE text; every value goes
    /// into a parameter (@p0, @p1, ...), columns are quoted by their [Column] name or property name.
    /// </summary>
    public static class ExpressionToSqlConverter
    {
        private static readonly Dictionary<ExpressionType, string> Comparisons = new()
        {
            [ExpressionType.Equal] = "=",
            [ExpressionType.NotEqual] = "<>",
            [ExpressionType.LessThan] = "<",
            [ExpressionType.LessThanOrEqual] = "<=",
            [ExpressionType.GreaterThan] = ">",
            [ExpressionType.GreaterThanOrEqual] = ">=",
        };

        public static (string WhereClause, Dictionary<string, object?> Parameters) Convert<T>(Expression<Func<T, bool>>? predicate)
        {
            var parameters = new Dictionary<string, object?>();
            if (predicate == null)
                return (string.Empty, parameters);

            return (Visit(predicate.Body, parameters), parameters);
        }

        private static string Visit(Expression node, Dictionary<string, object?> parameters)
        {
            switch (node)
            {
                case BinaryExpression b when b.NodeType is ExpressionType.AndAlso or ExpressionType.OrElse:
                    var logical = b.NodeType == ExpressionType.AndAlso ? "AND" : "OR";
                    // The left side is visited first, so parameter numbers follow source order,
                    // and the parentheses keep mixed AND/OR grouping as written.
                    return $"({Visit(b.Left, parameters)} {logical} {Visit(b.Right, parameters)})";

                case BinaryExpression b when Comparisons.TryGetValue(b.NodeType, out var op):
                    var left = Operand(b.Left, parameters);
                    var right = Operand(b.Right, parameters);
                    if (left != null && right != null)
                        return $"{left} {op} {right}";
                    // A null value: only == and != on one column have a meaning (IS [NOT] NULL).
                    if ((left ?? right) == null || b.NodeType is not (ExpressionType.Equal or ExpressionType.NotEqual))
                        throw Untranslatable(node);
                    // Whichever side is not null is used, so x.Name != null becomes "Name" IS NOT
                    // NULL.
                    return $"{left ?? right} IS {(b.NodeType == ExpressionType.Equal ? "" : "NOT ")}NULL";

                case UnaryExpression u when u.NodeType == ExpressionType.Not && u.Type == typeof(bool):
                    // Only a bool Not is matched here; ~ on an int falls through to the fallback
                    // below and throws.
                    return $"NOT ({Visit(u.Operand, parameters)})";

                // A call with a char or StringComparison argument fails this match and throws. An
                // argument that reads the row cannot be evaluated, and a null argument becomes "",
                // so Contains(null) gives %% and matches every non-null value.
                case MethodCallExpression m when m.Method.DeclaringType == typeof(string) && m.Object != null
                        && m.Arguments.Count == 1 && m.Arguments[0].Type == typeof(string) && ReferencesRow(m.Object)
                        && m.Method.Name is nameof(string.Contains) or nameof(string.StartsWith) or nameof(string.EndsWith):
                    if (ReferencesRow(m.Arguments[0]))
                        throw Untranslatable(node);
                    // LIKE patterns: the value's own \ % _ are escaped, so they match themselves.
                    var value = Regex.Replace((string?)Evaluate(m.Arguments[0]) ?? "", @"[\\%_]", @"\$0");
                    // Example: StartsWith("50%") escapes the value to 50\% and builds the pattern
                    // 50\%%.
                    var pattern = m.Method.Name switch
                    {
                        nameof(string.Contains) => $"%{value}%",
                        nameof(string.StartsWith) => $"{value}%",
                        _ => $"%{value}",
                    };
                    return $"{Operand(m.Object, parameters)} LIKE {AddParameter(pattern, parameters)}";

            }

            // A bool column alone, or a bool value of the caller's.
            return (node.Type == typeof(bool) ? Operand(node, parameters) : null) ?? throw Untranslatable(node);
        }

        /// <summary>
        /// A column of the row, or a parameter holding a value of the caller's; null for a null value.
        /// </summary>
        private static string? Operand(Expression node, Dictionary<string, object?> parameters)
        {
            var inner = node;
            // Convert nodes are stripped so that a column wrapped by the compiler, such as a byte
            // column compared with an int, still resolves to its name.
            while (inner is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } convert)
                inner = convert.Operand;

            if (inner is MemberExpression { Expression: ParameterExpression, Member: PropertyInfo property })
                return $"\"{property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name}\"";

            // Anything else that reads the row, such as x.Name.Length or x.A + 1, is rejected.
            if (ReferencesRow(node))
                throw Untranslatable(node);

            // Captured values are read now, at conversion time, not when the SQL runs.
            var value = Evaluate(node);
            return value == null ? null : AddParameter(value, parameters);
        }

        private static string AddParameter(object value, Dictionary<string, object?> parameters)
        {
            var name = $"@p{parameters.Count}";
            parameters[name] = value;
            return name;
        }

        /// <summary>
        /// A constant is read directly; any other value is compiled into a lambda and invoked,
        /// which costs one compile per value.
        /// </summary>
        private static object? Evaluate(Expression node)
            => node is ConstantExpression constant ? constant.Value : Expression.Lambda(node).Compile().DynamicInvoke();

        private static bool ReferencesRow(Expression node)
        {
            var finder = new ParameterFinder();
            finder.Visit(node);
            return finder.Found;
        }

        private static NotSupportedException Untranslatable(Expression node)
            => new($"ExpressionToSqlConverter cannot translate '{node}' to SQL.");

        /// <summary>
        /// Sets Found on any parameter, including one of a nested lambda, so x.List.Any(y =&gt;
        /// ...) counts as reading the row.
        /// </summary>
        private sealed class ParameterFinder : ExpressionVisitor
        {
            public bool Found { get; private set; }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found = true;
                return node;
            }
        }
    }
}
