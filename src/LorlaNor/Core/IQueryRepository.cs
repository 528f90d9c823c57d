/*
 * A repository over one type T that need not implement IEntity, so it cannot rely on audit stamps.
 * It offers raw SQL reads, paged and predicate filtering, counts, single and bulk writes, and the
 * IQueryable itself.
 */
using System.Linq.Expressions;
using LorlaNor.Core.Models;

namespace LorlaNor.Core
{
    public interface IQueryRepository<T> where T : class, new()
    {
        Task<List<T>> FromSqlRawAsync(string sql, params object[] parameters);
        List<T> FromSqlRaw(string sql, params object[] parameters);
        /// <summary>
        /// A FilterModel gives a PagedResult with lookups and counts, while the predicate overload
        /// gives a plain list.
        /// </summary>
        Task<PagedResult<T>> GetFilter(FilterModel<T> filterModel);
        Task<List<T>> GetFilter(Expression<Func<T, bool>> expression);
        Task<int> Count(Expression<Func<T, bool>> expression);
        Task<int> Count();
        Task<List<T>> GetAll();
        Task<T> GetById(int id);
        Task<int> Add(T model);
        Task<int> RunQuery(string sql, params object[] parameters);
        Task BulkAdd(IList<T> models);
        Task BulkUpdate(IList<T> models);
        Task BulkDelete(IList<T> models);
        Task<int> Update(T model);
        IQueryable<T> Table { get; }
    }
}
