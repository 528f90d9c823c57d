/*
 * Generic repository that reads and writes entities of type T through an EF Core context that
 * DbHelper picks from T's namespace. Every method except Table opens its own DI scope, resolves a
 * context from it, runs one query or save, and disposes the scope on return. No context or
 * change-tracking state is shared between calls, and callers need no particular call order.
 * Single-entity writes save through change tracking, while list writes go through
 * EFCore.BulkExtensions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using EFCore.BulkExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using LorlaNor.Core;
using LorlaNor.Core.Extension;
using LorlaNor.Core.Extensions;
using LorlaNor.Core.Models;
namespace LorlaNor.Data
{
	public class QueryRepository<T> : IQueryRepository<T> where T : class, new()
	{
		#region Fields

		/// <summary>
		/// Root provider from which each method creates a short-lived scope. Table resolves its
		/// context from it directly.
		/// </summary>
		private readonly IServiceProvider _serviceProvider;
		#endregion
        #region Ctor
        public QueryRepository(IServiceProvider serviceProvider)
		{
			this._serviceProvider = serviceProvider;
		}
        #endregion
        

		#region Methods

		
		public async Task<List<T>> FromSqlRawAsync(string sql, params object[] parameters)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				// The results are fully materialized with ToListAsync inside the using block,
				// before the scope is disposed. Unlike the filtered reads, this query is not
				// marked AsNoTracking.
				return await context.Set<T>().FromSqlRaw(sql, parameters).ToListAsync();
			}
		}

		
		public List<T> FromSqlRaw(string sql, params object[] parameters)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				return context.Set<T>().FromSqlRaw(sql, parameters).ToList();
			}
		}

        
        #region Query Methods
        
		/// <summary>
		/// Counts the filtered rows, builds distinct-value lookups, then sorts and pages the same
		/// filtered query.
		/// </summary>
		public async Task<PagedResult<T>> GetFilter(FilterModel<T> filterModel)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				var query = context.Set<T>().AsNoTracking().Where(filterModel.ToExp());
				// The total is counted before Skip/Take, so it reflects every row matching the
				// filter and not just the current page.
				int total = await query.CountAsync();
				List<FilterLookup> lookups = new List<FilterLookup>();
				// Each lookup runs a separate, synchronous distinct query over the filtered but
				// unpaged rows, once per field returned by FilterOptions.
				foreach (string fieldName in filterModel.FilterOptions())
				{
					lookups.Add(new FilterLookup
					{
						FieldName = fieldName,
						Values = query.Select(filterModel.ToSelector(fieldName)).Distinct().ToList()
					});
				}
				// Sorting is applied only when orders are supplied, so a null or empty Orders list
				// leaves the row order to the database.
				if (filterModel.Orders != null && filterModel.Orders.Count > 0)
				{
					query = query.OrderBy(filterModel.Orders);
				}
				// Page is 1-based. For example, Page 3 with Limit 20 skips 40 rows and takes 20.
				query = query.Skip((filterModel.Page - 1) * filterModel.Limit).Take(filterModel.Limit);
				var data = await query.ToListAsync();
				// Page count is a ceiling division: a total of 41 with a limit of 20 gives (41 +
				// 19) / 20 = 3, and a total of 0 gives 0. A Limit of 0 throws
				// DivideByZeroException here.
				return new PagedResult<T>(data, lookups, total, (total + filterModel.Limit - 1) / filterModel.Limit);
			}
		}

		public async Task<List<T>> GetFilter(Expression<Func<T, bool>> expression)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				var query = context.Set<T>().AsNoTracking().Where(expression);
				return await query.ToListAsync();
			}
		}
		
		public async Task<int> Count(Expression<Func<T, bool>> expression)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				var query = context.Set<T>().AsNoTracking().Where(expression);
				return await query.CountAsync();
			}
		}

		public async Task<int> Count()
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				var query = context.Set<T>().AsNoTracking();
				return await query.CountAsync();
			}
		}
		
		public async Task<List<T>> GetAll()
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				var query = context.Set<T>().AsNoTracking();
				return await query.ToListAsync();
			}
		}

		public async Task<T> GetById(int id)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				// Builds the key match by naming convention: the type name plus "ID", so a type
				// named Order is looked up by OrderID. The method returns null when no row
				// matches.
				Expression<Func<T, bool>> expression = DbHelper.GetExpression<T>(typeof(T).Name + "ID", id);
				var query = context.Set<T>().AsNoTracking();
				return await query.FirstOrDefaultAsync(expression);
			}
		}
		#endregion
		#region Methods

		public async Task<int> Add(T model)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				await context.AddAsync(model);
				// Returns the number of state entries written by SaveChangesAsync.
				return await context.SaveChangesAsync();
			}
		}

		
		public async Task<int> RunQuery(string sql, params object[] parameters)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				// Returns the affected-row count. T only selects which context runs the SQL.
				return await context.Database.ExecuteSqlRawAsync(sql, parameters);
			}
		}



		public async Task BulkAdd(IList<T> models)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				await context.BulkInsertAsync<T>(models);
				await context.BulkSaveChangesAsync();
			}
		}

		public async Task BulkUpdate(IList<T> models)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				// Bulk update and bulk delete act directly on the database, so neither method
				// calls a save afterwards.
				await context.BulkUpdateAsync(models);
			}
		}

		public async Task BulkDelete(IList<T> models)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				await context.BulkDeleteAsync(models);
			}
		}

        
		public async Task<int> Update(T model)
		{
            using (var scope = _serviceProvider.CreateScope())
            {
				var context = DbHelper.GetContext(scope, typeof(T).Namespace);
				// Update attaches the entity as Modified, so every mapped column is written, not
				// only the changed ones.
				context.Update(model);
				return await context.SaveChangesAsync();
			}
		}

		#endregion
		#region Utilities

		/// <summary>
		/// Returns a deferred query that runs only when the caller enumerates it, against a context
		/// resolved from the root provider rather than a per-call scope.
		/// </summary>
		public virtual IQueryable<T> Table
		{
            get
            {
				var context = DbHelper.GetContext(_serviceProvider, typeof(T).Namespace);
				return context.Set<T>().AsNoTracking().AsQueryable<T>();
			}
		}
		#endregion
	}
}
#endregion
