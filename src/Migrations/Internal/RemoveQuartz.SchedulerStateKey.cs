/*
 * Adds a named composite primary key to a table being defined through an EF Core CreateTable
 * builder, within the migration's table operations.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using ColumnBuilder = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class RemoveQuartz : Migration
    {
        private sealed partial class BlobTriggersTableOps
        {
            /// <summary>
            /// Only works on the builder of a table being created, so the key becomes part of that
            /// CreateTable operation.
            /// </summary>
            internal void DefinePrimaryKey(CreateTableBuilder<SchedulerStateColumns2<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>> table)
            {
                // The key spans sched_name and instance_name together, so only each pair must be
                // unique and one sched_name may have many instance_name rows.
                table.PrimaryKey("qrtz_scheduler_state_pkey",
                    x => new CompositeKey<ColumnBuilder, ColumnBuilder>(x.sched_name, x.instance_name));
            }
        }
    }
}
