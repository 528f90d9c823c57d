/*
 * Entity Framework Core context for the checklist database, exposing checklists and their logs.
 * Model building applies ChecklistConfiguration for CheckList and maps the log's OperationType
 * column.
 */
using EntityModel.CheckList;
using Microsoft.EntityFrameworkCore;
using LorlaNor.Core.Domain.Internal.Enums;

namespace LorlaNor.Data
{
    public class CheckListContextBase : DbContext
    {
        public DbSet<CheckList> CheckLists { get; set; }
        public DbSet<CheckListLog> CheckListLogs { get; set; }

        public CheckListContextBase(DbContextOptions<CheckListContextBase> options) : base(options)
        {

        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new ChecklistConfiguration());

            modelBuilder.Entity<CheckListLog>(entity =>
            {
                // Stores OperationType as text rather than its underlying type; for an enum that
                // text is the member name, so renaming a member stops existing rows from reading
                // back.
                entity.Property(e => e.OperationType).HasConversion<string>();
            });
        }
    }
}
