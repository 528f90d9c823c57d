/*
 * A repository whose methods are generic per call, so one instance serves any entity type. Reads,
 * bulk operations and raw SQL accept any class with a parameterless constructor, while Add, Update
 * and Delete require IEntity, which carries the audit stamps.
 */
using System.Linq.Expressions;
using LorlaNor.Core.Entities;

namespace LorlaNor.Core
{
    public interface ICustomRepository
    {
        Task<bool> Any<TEntity>(Expression<Func<TEntity, bool>> expression) where TEntity : class, new();
        Task<TEntity> GetById<TEntity>(int id) where TEntity : class, new();
        Task<List<TEntity>> GetFilter<TEntity>(Expression<Func<TEntity, bool>> expression) where TEntity : class, new();
        Task<int> BulkDelete<TEntity>(IEnumerable<TEntity> models) where TEntity : class, new();
        Task<int> Update<TEntity>(TEntity model) where TEntity : IEntity, new();
        Task<int> Add<TEntity>(TEntity model) where TEntity : IEntity, new();
        Task<List<TEntity>> GetAll<TEntity>(params Expression<Func<TEntity, object>>[] defaultOrders) where TEntity : class, new();
        Task<int> BulkAdd<TEntity>(List<TEntity> entities) where TEntity : class, new();
        /// <summary>
        /// TEntity appears in none of the parameters of this method or of SqlToJson, so the
        /// compiler cannot infer it and callers must name it.
        /// </summary>
        Task<int> ExecuteNonQuery<TEntity>(string query, params object[] parameters);
        Task<string> SqlToJson<TEntity>(string query);
        Task<int> Delete<TEntity>(TEntity model) where TEntity : IEntity, new();
    }
}
