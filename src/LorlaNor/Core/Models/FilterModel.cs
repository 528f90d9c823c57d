/*
 * Builds predicates and selectors from field names given as strings. Member resolves a name to a
 * public property, ignoring case, and QueryableExtensions.OrderBy uses it too. ToExp chains one
 * comparison per filter onto a constant true with AndAlso. Compare builds each comparison, and
 * ConvertValue coerces the raw value to the property's type so that both sides of the comparison
 * have the same type.
 */
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace LorlaNor.Core.Models
{
    /// <summary>
    /// A page of a filtered, ordered listing of T, and the fields whose distinct values are wanted
    /// as lookups.
    /// </summary>
    public class FilterModel<T>
    {
        /// <summary>1-based.</summary>
        public int Page { get; set; } = 1;
        public int Limit { get; set; } = 20;
        public List<Filter> Filters { get; set; } = new();
        public List<Order> Orders { get; set; } = new();
        /// <summary>
        /// FilterOptions returns this same list.
        /// </summary>
        public List<string> LookupFields { get; set; } = new();

        /// <summary>
        /// The predicate of all filters together; with none, every row passes.
        /// </summary>
        public Expression<Func<T, bool>> ToExp()
        {
            var param = Expression.Parameter(typeof(T), "x");
            // Starting from true makes an empty Filters give x => true; two filters give (true
            // AndAlso a) AndAlso b.
            Expression body = Expression.Constant(true);
            foreach (var filter in Filters)
            {
                body = Expression.AndAlso(body, Compare(Member(param, filter.Field), filter));
            }
            return Expression.Lambda<Func<T, bool>>(body, param);
        }

        public IEnumerable<string> FilterOptions() => LookupFields;

        public Expression<Func<T, object>> ToSelector(string field)
        {
            var param = Expression.Parameter(typeof(T), "x");
            return Expression.Lambda<Func<T, object>>(Expression.Convert(Member(param, field), typeof(object)), param);
        }

        internal static MemberExpression Member(ParameterExpression param, string field)
        {
            // IgnoreCase lets "name" find Name. An unknown field throws ArgumentException, and two
            // properties that differ only by case make GetProperty throw AmbiguousMatchException.
            var property = typeof(T).GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                ?? throw new ArgumentException($"{typeof(T).Name} has no field '{field}'.", nameof(field));
            return Expression.Property(param, property);
        }

        private static Expression Compare(MemberExpression member, Filter filter)
        {
            // contains calls string.Contains whatever the property type, so on an int field
            // Expression.Call throws. A null Value becomes a null string constant.
            if (filter.Operator == "contains")
            {
                return Expression.Call(member, typeof(string).GetMethod(nameof(string.Contains), new[] { typeof(string) })!,
                    Expression.Constant(filter.Value?.ToString(), typeof(string)));
            }
            // The constant takes the member's type, so both sides match. Example: Value "42" for
            // an int property becomes 42, while "abc" throws FormatException.
            var value = Expression.Constant(ConvertValue(filter.Value, member.Type), member.Type);
            // Operators are matched exactly, so "==" or "<>" throw. < and > on a string property
            // make Expression throw InvalidOperationException, because string defines no such
            // operators.
            return filter.Operator switch
            {
                "=" => Expression.Equal(member, value),
                "!=" => Expression.NotEqual(member, value),
                "<" => Expression.LessThan(member, value),
                "<=" => Expression.LessThanOrEqual(member, value),
                ">" => Expression.GreaterThan(member, value),
                ">=" => Expression.GreaterThanOrEqual(member, value),
                _ => throw new ArgumentException($"Unknown filter operator '{filter.Operator}'.", nameof(filter))
            };
        }

        private static object? ConvertValue(object? value, Type type)
        {
            // A null passes through unchanged; for a non-nullable value type such as int,
            // Expression.Constant then throws ArgumentException.
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            // For an int? property the conversion targets int.
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsEnum)
            {
                // A name is parsed ignoring case, and a numeric string such as "2" is also
                // accepted; an unknown name throws ArgumentException.
                return Enum.Parse(target, value.ToString()!, true);
            }
            // InvariantCulture makes "1.5" parse as one and a half whatever the server's culture;
            // a value with no conversion path throws InvalidCastException.
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// One condition: Operator is =, !=, &lt;, &lt;=, &gt;, &gt;= or contains.
    /// </summary>
    public class Filter
    {
        public string Field { get; set; } = null!;
        /// <summary>
        /// A filter that gives only Field and Value therefore tests equality.
        /// </summary>
        public string Operator { get; set; } = "=";
        public object? Value { get; set; }
    }

    public class Order
    {
        public string Field { get; set; } = null!;
        /// <summary>
        /// The first Order becomes OrderBy in QueryableExtensions.OrderBy, and later ones become
        /// ThenBy.
        /// </summary>
        public bool Descending { get; set; }
    }
}
