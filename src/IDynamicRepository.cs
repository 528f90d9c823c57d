/*
 * Declares the operations on the dynamic tables: a query with an optional predicate, schema sync
 * with or without a DynamicSchemaMigration, bulk insert, truncate or drop of one table, and a drop
 * of all of them, each keyed by the class T.
 */
using System.Linq.Expressions;

namespace LorlaNor.Data
{
    /// <summary>
    /// Tables named after plain classes whose names start with "Dynamic".
    /// </summary>
    public interface IDynamicRepository
    {
        Task<IReadOnlyList<T>> QueryAsync<T>(Expression<Func<T, bool>>? predicate = null) where T : class, new();
        Task SyncTableSchemaAsync<T>() where T : class, new();
        Task SyncTableSchemaAsync<T>(DynamicSchemaMigration? migration) where T : class, new();
        Task BulkInsertAsync<T>(IEnumerable<T> items) where T : class, new();
        Task DropTableAsync<T>() where T : class, new();
        Task TruncateTableAsync<T>() where T : class, new();
        Task DropAllDynamicTablesAsync();
    }
}
