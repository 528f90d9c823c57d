using System.Linq.Expressions;

namespace LorlaNor.Core
{
    /// <summary>
    /// Read-only access to the entities of any of the contexts.
    /// </summary>
    public interface IOpenSourceRepository<T> where T : class, new()
    {
        Task<List<T>> GetFilter(Expression<Func<T, bool>> expression);
        Task<int> Count(Expression<Func<T, bool>> expression);
        Task<int> Count();
        Task<List<T>> GetAll();
        Task<T> GetById(int id);
        IQueryable<T> Table { get; }
    }
}
