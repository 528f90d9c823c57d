/*
 * Writes Entity Framework Core command activity to the console without changing it. Async
 * non-query commands are logged before they run. Failed commands log their SQL and exception
 * message on both the sync and async paths. Reader results are logged after execution and then
 * handed back through the base implementation unchanged.
 */
using System;
using System.Data.Common;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace LorlaNor.Data
{
    public class QueryInterceptor : DbCommandInterceptor
    {
        /// <summary>
        /// Only the async non-query path is overridden, so synchronous non-query commands reach the
        /// database unlogged; returning the base result lets execution go ahead as normal.
        /// </summary>
        public override ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = new CancellationToken())
        {
            Console.WriteLine("Executing Query: " + command.CommandText);

            return base.NonQueryExecutingAsync(command, eventData, result, cancellationToken);
        }

        public override void CommandFailed(DbCommand command, CommandErrorEventData eventData)
        {
            Console.WriteLine("Query Failed: " + command.CommandText);
            // Only the exception's Message is written, so the stack trace and inner exceptions do
            // not appear in this output.
            Console.WriteLine("Error: " + eventData.Exception.Message);
            base.CommandFailed(command, eventData);
        }

        public override async Task CommandFailedAsync(DbCommand command, CommandErrorEventData eventData, CancellationToken cancellationToken = new CancellationToken())
        {
            Console.WriteLine("Query Failed: " + command.CommandText);
            Console.WriteLine("Error: " + eventData.Exception.Message);
            await base.CommandFailedAsync(command, eventData, cancellationToken);
        }
        public override DbDataReader ReaderExecuted(
            DbCommand command,
            CommandExecutedEventData eventData,
            DbDataReader result)
        {
            // The console write is guarded so a logging failure cannot stop the reader from
            // reaching the caller.
            try
            {
                Console.WriteLine("Reader Executed: " + command.CommandText);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in ReaderExecuted: " + ex.Message);
            }

            // Always pass result along, even if there was an exception above
            return base.ReaderExecuted(command, eventData, result);
        }

        public override async ValueTask<DbDataReader> ReaderExecutedAsync(
            DbCommand command,
            CommandExecutedEventData eventData,
            DbDataReader result,
            CancellationToken cancellationToken = new CancellationToken())
        {
            // This is the same guard as the synchronous version, and the reader is then returned
            // through the base class with the caller's cancellation token.
            try
            {
                Console.WriteLine("Reader Executed: " + command.CommandText);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in ReaderExecutedAsync: " + ex.Message);
            }

            // Always pass result along, even if there was an exception above
            return await base.ReaderExecutedAsync(command, eventData, result, cancellationToken);
        }

    }
}
