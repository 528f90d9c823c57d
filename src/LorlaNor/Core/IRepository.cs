/*
 * A repository for one IEntity type, so Add and Update can reach the audit stamps. Besides the
 * reads and writes, it offers Any, All, First, raw SQL to other result types or JSON, and a paged
 * GetFilter that takes extra default orders.
 */
using System.Linq.Expressions;
using LorlaNor.Core.Entities;
using LorlaNor.Core.Models;

namespace LorlaNor.Core
{
    public interface IRepository<T> where T : class, IEntity, new()
    {
        Task<List<T>> GetAll();
        Task<List<T>> FromSqlRaw(string sql, params object[] parameters);
        List<T> GetInitials();
        Task<List<T>> GetFilter(Expression<Func<T, bool>> expression, bool asNoTracking = true);
        Task<PagedResult<T>> GetFilter(FilterModel<T> filterModel, params Expression<Func<T, object>>[] defaultOrders);
        Task<int> RunQuery(string sql, params object[] parameters);
        Task<bool> AnyQuery(string sql, params object[] parameters);
        /// <summary>
        /// GetById and First return T?, unlike the other repository interfaces, so a missing row
        /// can come back as null.
        /// </summary>
        Task<T?> GetById(int id);
        Task<int> Delete(T model);
        Task<int> BulkDelete(IEnumerable<T> models);
        Task<int> Update(T model);
        Task<int> Add(T model);
        Task<int> BulkAdd(IEnumerable<T> models);
        Task<int> Count(Expression<Func<T, bool>> expression);
        Task<int> Count();
        Task<bool> Any(Expression<Func<T, bool>> expression);
        Task<bool> All(Expression<Func<T, bool>> expression);
        Task<T?> First(Expression<Func<T, bool>>? expression = null, bool asNoTracking = true);
        Task<List<TResult>> SqlQuery<TResult>(string query);
        Task<string?> SqlToJson(string query);
        IQueryable<T> Table { get; }
    }
}
