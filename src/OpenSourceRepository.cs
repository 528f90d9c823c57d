/*
 * Reads entities of type T through Entity Framework Core without change tracking. Each async
 * method opens its own service scope, gets a context from DbHelper keyed by T's namespace, runs
 * one query and disposes the scope once that query finishes. The Table property instead returns a
 * deferred query.
 */
using System.Linq.Expressions;
using LorlaNor.Core;
using LorlaNor.Core.Extension;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Concurrent;

namespace LorlaNor.Data
{
    public class OpenSourceRepository<T>(IServiceProvider serviceProvider) : IOpenSourceRepository<T>
    where T : class, new()
    {
        private readonly IServiceProvider _serviceProvider = serviceProvider;

        public async Task<List<T>> GetFilter(Expression<Func<T, bool>> expression)
        {
            // A fresh scope per call keeps each context short-lived; the using declaration
            // disposes it only after the awaited query completes, so the results are fully loaded
            // first.
            using var scope = _serviceProvider.CreateScope();
            var db = DbHelper.GetContext(scope, typeof(T).Namespace!);
            return await db.Set<T>().AsNoTracking().Where(expression).ToListAsync();
        }

        public async Task<int> Count(Expression<Func<T, bool>> expression)
        {
            using var scope = _serviceProvider.CreateScope();
            var db = DbHelper.GetContext(scope, typeof(T).Namespace!);
            return await db.Set<T>().AsNoTracking().Where(expression).CountAsync();
        }

        public async Task<int> Count()
        {
            using var scope = _serviceProvider.CreateScope();
            var db = DbHelper.GetContext(scope, typeof(T).Namespace!);
            return await db.Set<T>().AsNoTracking().CountAsync();
        }
        public async Task<List<T>> GetAll()
        {
            using var scope = _serviceProvider.CreateScope();
            var db = DbHelper.GetContext(scope, typeof(T).Namespace!);
            return await db.Set<T>().AsNoTracking().ToListAsync();
        }
        public async Task<T> GetById(int id)
        {
            using var scope = _serviceProvider.CreateScope();
            var db = DbHelper.GetContext(scope, typeof(T).Namespace!);
            // The key property name comes from the type name, so for a type named Order the
            // predicate tests OrderID against id; no match returns default.
            var expression = DbHelper.GetExpression<T>(typeof(T).Name + "ID", id);
            return await db.Set<T>().AsNoTracking().FirstOrDefaultAsync(expression);
        }
        public virtual IQueryable<T> Table
        {
            get
            {
                // No scope is created here; the context comes from the provider itself, and the
                // query runs only when the caller enumerates it.
                var db = DbHelper.GetContext(_serviceProvider, typeof(T).Namespace!);
                var set = db.Set<T>().AsNoTracking();
                return set.AsQueryable();
            }
        }
    }
}
