/*
 * Provides generic data access for one entity type over an EF Core DbContext picked by the
 * entity's namespace. Reads mostly use AsNoTracking, so the objects they return are detached.
 * Writes stamp audit fields from the current user and save at once, returning the number of rows
 * affected. Paged filtering runs in a set order: filter, count, gather filter lookups, order, then
 * page. The raw SQL helpers pass their text to the database as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorlaNor.Core;
using LorlaNor.Core.Configuration;
using LorlaNor.Core.Models;
using Microsoft.EntityFrameworkCore;
using LorlaNor.Core.Extension;
using LorlaNor.Core.Extensions;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Data.Common;
using LorlaNor.Core.Entities;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace LorlaNor.Data
{
    public class EntityRepository<T> : IRepository<T> where T : class, IEntity, new()
    {
        
            /// <summary>
            /// Supplies IsAuthenticated and Id for the CreateUserID and UpdateUserID stamps set in
            /// Add and Update.
            /// </summary>
            private CurrentUser _currentUser;
            
            /// <summary>
            /// Every method shares this one context, so entities tracked by one call stay tracked
            /// for later calls on the same repository.
            /// </summary>
            private readonly DbContext _context;

            public EntityRepository(CurrentUser currentUser)
            {
                _currentUser = currentUser;
                // The context is found by T's namespace, so entity types in different namespaces
                // can use different contexts.
                _context = DbHelper.GetContext(typeof(T).Namespace);
            }
            public async Task<List<T>> GetAll()
            {
                // Returns rows newest first by CreatedAt.
                return await _context.Set<T>().AsNoTracking().OrderByDescending(x => x.CreatedAt).ToListAsync();
                
            }

            public async Task<List<T>> FromSqlRaw(string sql, params object[] parameters)
            {
                return await _context.Set<T>().FromSqlRaw(sql, parameters).ToListAsync();
            }

            /// <summary>
            /// Synchronous, unordered read of the whole table.
            /// </summary>
            public List<T> GetInitials()
            {
                return _context.Set<T>().AsNoTracking().ToList();
            }

            /// <summary>
            /// Passing false returns tracked entities, so edits to them are saved by Update without
            /// reattaching.
            /// </summary>
            public async Task<List<T>> GetFilter(Expression<Func<T, bool>> expression,bool asNoTracking=true)
            {
                if (asNoTracking)
                {
                    return await _context
                            .Set<T>()
                            .AsNoTracking()
                            .Where(expression)
                            .ToListAsync();
                }else
                {
                    return await _context
                            .Set<T>()
                            .Where(expression)
                            .ToListAsync();
                }
            }

            public async Task<PagedResult<T>> GetFilter(FilterModel<T> filterModel,params Expression<Func<T, object>>[] defaultOrders)
            {
                // The filter is applied once, and the count is taken before paging so it covers
                // every matching row.
                IQueryable<T> source = _context.Set<T>().AsNoTracking().Where(filterModel.ToExp());
                int count = await source.CountAsync();
                List<FilterLookup> filterList = new List<FilterLookup>();
                // Each filter option runs its own distinct-values query over the filtered set,
                // unordered and unpaged, so its lookup values span all pages.
                foreach (string filterOption in filterModel.FilterOptions())
                {
                    FilterLookup item = new FilterLookup()
                    {
                        FieldName = filterOption,
                        Values = source.Select(filterModel.ToSelector(filterOption)).Distinct().ToList()
                    };
                    filterList.Add(item);
                }

            if (filterModel.Orders != null && filterModel.Orders.Count > 0)
            {
                // Caller orders come first, and default orders only break ties after them.
                source = source.OrderBy(filterModel.Orders);
                if (defaultOrders != null && defaultOrders.Length > 0)
                {
                    source = source.ThenBy(defaultOrders);
                }
            }
            else if (defaultOrders != null && defaultOrders.Length > 0)
            {
                // With no caller orders, the first default starts the ordering and the rest are
                // chained after it.
                IOrderedQueryable<T> orderedQuery = source.OrderBy(defaultOrders[0]);
                for (int i = 1; i < defaultOrders.Length; i++)
                {
                    orderedQuery = orderedQuery.ThenBy(defaultOrders[i]);
                }
                source = orderedQuery;
            }
            else
            {
                // The fallback ordering means Skip and Take always run on an ordered query.
                source = source.OrderByDescending(x => x.CreatedAt);
            }

            // Page is 1-based: with Page 3 and Limit 20, 40 rows are skipped and 20 are taken.
            // Limit must be above zero.
            source = source.Skip((filterModel.Page - 1) * filterModel.Limit).Take(filterModel.Limit);
            List<T> data = await source.ToListAsync();
            // The page count rounds up: with count 45 and Limit 20, (45 + 19) / 20 gives 3.
            return new PagedResult<T>(data, filterList, count, (count + filterModel.Limit - 1) / filterModel.Limit);
        }
        public async Task<int> RunQuery(string sql, params object[] parameters)
            {
               // Returns the rows affected as reported by the database.
               return await _context.Database.ExecuteSqlRawAsync(sql, parameters);
            
            }
            public async Task<bool> AnyQuery(string sql, params object[] parameters)
            {
                // The result is true when the query yields at least one row. Its rows must map to
                // int.
                return await _context.Database.SqlQueryRaw<int>(sql, parameters
                                     ).AnyAsync();

            }
            public async Task<T?> GetById(int id)
            {
                // FindAsync checks entities the context already tracks before it queries. It
                // returns a tracked entity, or null when none is found.
                return await _context.Set<T>().FindAsync(id);
            }

        public async Task<int> Delete(T model)
        {
            // Setting the state to Deleted attaches a detached model, so the model only needs its
            // key set.
            var local = _context.Entry(model);
            local.State = EntityState.Deleted;
            return await _context.SaveChangesAsync();
        }

            public async Task<int> BulkDelete(IEnumerable<T> models)
            {
            _context.Set<T>().RemoveRange(models);
            return await _context.SaveChangesAsync();
        }
            public async Task<int> Update(T model)
            {
                // The UpdatedAt stamp uses local time.
                model.UpdatedAt = DateTime.Now;
                model.UpdateUserID = _currentUser.IsAuthenticated ? _currentUser.Id : null;
                var local = _context.Entry(model);
                // Only detached models are forced to Modified, which marks every property changed.
                // Tracked models keep EF's own change detection.
                if (local.State == EntityState.Detached)
                {
                    local.State = EntityState.Modified;
                }
                return await _context.SaveChangesAsync();

            }
            public async Task<int> Add(T model)
            {
                // A CreatedAt set by the caller is kept. An unset value or MinValue becomes the
                // current local time.
                if (model.CreatedAt == null || model.CreatedAt == DateTime.MinValue)
                {
                    model.CreatedAt = DateTime.Now;
                }
                // Anonymous callers leave CreateUserID null.
                model.CreateUserID = _currentUser.IsAuthenticated ? _currentUser.Id : null;
                await _context.AddAsync(model);
                return await _context.SaveChangesAsync();
            }

            public async Task<int> BulkAdd(IEnumerable<T> models)
            {
                // No audit fields are stamped here, unlike Add.
                await _context.AddRangeAsync(models);
                return await _context.SaveChangesAsync();
            }
            public async Task<int> Count(Expression<Func<T, bool>> expression)
            {
                return await _context.Set<T>().AsNoTracking().Where(expression).CountAsync();
            }

            public async Task<int> Count()
            {
                 return await _context.Set<T>().AsNoTracking().CountAsync();
            }

            public async Task<bool> Any(Expression<Func<T, bool>> expression)
            {
                return await _context.Set<T>().AsNoTracking().Where(expression).AnyAsync();
            }
            /// <summary>
            /// AllAsync returns true for an empty table.
            /// </summary>
            public async Task<bool> All(Expression<Func<T, bool>> expression)
            {
                return await _context.Set<T>().AsNoTracking().AllAsync(expression);
            }

        public async Task<T?> First(Expression<Func<T, bool>>? expression = null, bool asNoTracking = true)
        {
            if (asNoTracking)
            {
                // A null expression matches any row. With no ordering, the database decides which
                // row comes back.
                return await _context.Set<T>().AsNoTracking().FirstOrDefaultAsync(expression ?? (x => true));
                             
            }
            else
            {
                return await _context.Set<T>().FirstOrDefaultAsync(expression ?? (x => true));
            }
        }
        public async Task<List<TResult>> SqlQuery<TResult>(string query)
            {
                // The factory gets no arguments, so the whole text becomes the SQL and no
                // parameters are created.
                FormattableString formattedQuery = FormattableStringFactory.Create(query);
                return await _context.Database.SqlQuery<TResult>(formattedQuery).ToListAsync();

            }

            public async Task<string?> SqlToJson(string query)
            {
                // Wraps the caller's query as the derived table k, so JSON_AGG collapses all its
                // rows into one JSON array value.
                query = "SELECT JSON_AGG(k) FROM (" + query + ") AS k";
                FormattableString formattedQuery = FormattableStringFactory.Create(query);
                // Returns that single aggregated value, or null when no row comes back.
                return (await _context.Database.SqlQuery<string>(formattedQuery).ToListAsync()).FirstOrDefault();
            }
            /// <summary>
            /// Gives callers an untracked queryable to build their own queries on.
            /// </summary>
            public virtual IQueryable<T> Table => _context.Set<T>().AsNoTracking().AsQueryable();
       
        
    }

}
