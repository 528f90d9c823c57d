/*
 * EF Core context exposing SeriLog rows; DbHelper resolves it for the EntityModel.Log namespace.
 */
using EntityModel.Log;
using LorlaNor.Core.Entities;
using Microsoft.EntityFrameworkCore;

namespace LorlaNor.Data
{
    public class LogContextBase : DbContext
    {
        public LogContextBase(DbContextOptions<LogContextBase> options) : base(options)
        {
        }

        public DbSet<SeriLog> SeriLogs { get; set; }
    }
}
