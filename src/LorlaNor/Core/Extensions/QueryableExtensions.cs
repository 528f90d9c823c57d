using System.Linq.Expressions;
using LorlaNor.Core.Models;

namespace LorlaNor.Core.Extensions
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// Orders by each field in turn, the first one first.
        /// </summary>
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, List<Order> orders)
        {
            var query = source;
            var first = true;
            foreach (var order in orders)
            {
                var param = Expression.Parameter(typeof(T), "x");
                var member = FilterModel<T>.Member(param, order.Field);
                var method = (first ? "OrderBy" : "ThenBy") + (order.Descending ? "Descending" : "");
                var call = Expression.Call(typeof(Queryable), method, new[] { typeof(T), member.Type },
                    query.Expression, Expression.Quote(Expression.Lambda(member, param)));
                query = query.Provider.CreateQuery<T>(call);
                first = false;
            }
            return query;
        }

        /// <summary>
        /// Adds the orders after those that source already has, so they only break ties.
        /// </summary>
        public static IQueryable<T> ThenBy<T>(this IQueryable<T> source, Expression<Func<T, object>>[] orders)
        {
            var query = (IOrderedQueryable<T>)source;
            foreach (var order in orders)
            {
                query = Queryable.ThenBy(query, order);
            }
            return query;
        }
    }
}
