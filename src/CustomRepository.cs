/*
 * Provides generic data access in which each call picks its DbContext from the entity type's
 * namespace through DbHelper.GetContext, stores it in _context, and then runs one query or one
 * save. Reads use no-tracking queries. Writes end with SaveChangesAsync and return its
 * affected-row count, and Add and Update stamp audit fields from CurrentUser first.
 */
using EFCore.BulkExtensions;
using LorlaNor.Core;
using LorlaNor.Core.Configuration;
using LorlaNor.Core.Entities;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace LorlaNor.Data
{
    public class CustomRepository : ICustomRepository
    {
        /// <summary>
        /// Supplies the audit user id; when the user is not authenticated, the create and update
        /// user ids become null.
        /// </summary>
        private CurrentUser _currentUser;
        /// <summary>
        /// Reassigned at the start of every method, so it holds the context for the latest call's
        /// entity namespace.
        /// </summary>
        private DbContext _context;
        public CustomRepository(CurrentUser currentUser)
        {
            _currentUser = currentUser;
        }

        public async Task<bool> Any<TEntity>(Expression<Func<TEntity, bool>> expression) where TEntity : class, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            return await _context.Set<TEntity>().AsNoTracking().Where(expression).AnyAsync();
        }
        public async Task<TEntity> GetById<TEntity>(int id) where TEntity : class, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            // FindAsync looks up by primary key, checks entities this context already tracks
            // before querying, and yields null when no row matches.
            return await _context.Set<TEntity>().FindAsync(id);
        }
        public async Task<List<TEntity>> GetFilter<TEntity>(Expression<Func<TEntity, bool>> expression) where TEntity : class, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            return await _context.Set<TEntity>().AsNoTracking().Where(expression).ToListAsync();
        }
        public async Task<int> BulkDelete<TEntity>(IEnumerable<TEntity> models) where TEntity : class, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            _context.Set<TEntity>().RemoveRange(models);
            return await _context.SaveChangesAsync();
        }
        public async Task<int> Update<TEntity>(TEntity model) where TEntity : IEntity, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            model.UpdatedAt = DateTime.Now;
            model.UpdateUserID = _currentUser.IsAuthenticated ? _currentUser.Id : null;
            // Marking the whole entity Modified attaches it if detached and makes the save write
            // every mapped column, not only the changed ones.
            _context.Entry(model).State = EntityState.Modified;
            return await _context.SaveChangesAsync();
        }

        public async Task<int> Add<TEntity>(TEntity model) where TEntity : IEntity, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            model.CreatedAt = DateTime.Now;
            model.CreateUserID = _currentUser.IsAuthenticated ? _currentUser.Id : null;
            await _context.AddAsync(model);
            return await _context.SaveChangesAsync();
        }
        public async Task<List<TEntity>> GetAll<TEntity>(params Expression<Func<TEntity, object>>[] defaultOrders) where TEntity : class, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            var result = _context.Set<TEntity>().AsNoTracking();

            if (defaultOrders is not null && defaultOrders.Length > 0)
            {
                var first = true;
                foreach (var order in defaultOrders)
                {
                    // Example: orders (x => x.Name, x => x.Id) become OrderBy(Name).ThenBy(Id);
                    // the cast holds because result is already ordered after the first pass. A
                    // null or empty array leaves rows in database order.
                    result = first ? result.OrderBy(order) : ((IOrderedQueryable<TEntity>)result).ThenBy(order);
                    first = false;
                }
            }

            return await result.ToListAsync();
        }
        public async Task<int> BulkAdd<TEntity>(List<TEntity> entities) where TEntity : class, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            await _context.AddRangeAsync(entities);
            return await _context.SaveChangesAsync();
        }
        public async Task<int> ExecuteNonQuery<TEntity>(string query, params object[] parameters)
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            return await _context.Database.ExecuteSqlRawAsync(query, parameters);
        }
        public async Task<string> SqlToJson<TEntity>(string query)
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            // Wrapping the caller's query as a subquery lets PostgreSQL's JSON_AGG fold all its
            // rows into a single JSON array string, which is null when the inner query returns no
            // rows.
            query = "SELECT  JSON_AGG(k) FROM (" + query + ") AS k";
            return (await _context.Database.SqlQuery<string>(FormattableStringFactory.Create(query)).ToListAsync()).FirstOrDefault()!;
        }

        public async Task<int> Delete<TEntity>(TEntity model) where TEntity : IEntity, new()
        {
            _context = DbHelper.GetContext(typeof(TEntity).Namespace!);
            // Setting Deleted attaches an instance this context never loaded, so it can be deleted
            // by its key.
            _context.Entry(model).State = EntityState.Deleted;
            return await _context.SaveChangesAsync();
        }
    }
}
