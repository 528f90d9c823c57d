// Stand-in for the bulk calls of the EFCore.BulkExtensions package, which no registry here serves
// (its PostgreSQL edition is paid). Each call does its work through EF Core itself: the rows are
// added, updated or removed in the context and saved in one SaveChanges.
using Microsoft.EntityFrameworkCore;

namespace EFCore.BulkExtensions
{
    public static class DbContextBulkExtensions
    {
        public static async Task BulkInsertAsync<T>(this DbContext context, IList<T> entities) where T : class
        {
            await context.Set<T>().AddRangeAsync(entities);
            await context.SaveChangesAsync();
        }

        public static async Task BulkUpdateAsync<T>(this DbContext context, IList<T> entities) where T : class
        {
            context.Set<T>().UpdateRange(entities);
            await context.SaveChangesAsync();
        }

        public static async Task BulkDeleteAsync<T>(this DbContext context, IList<T> entities) where T : class
        {
            context.Set<T>().RemoveRange(entities);
            await context.SaveChangesAsync();
        }

        /// <summary>
        /// Saves what the context tracks.
        /// </summary>
        public static Task BulkSaveChangesAsync(this DbContext context) => context.SaveChangesAsync();
    }
}
