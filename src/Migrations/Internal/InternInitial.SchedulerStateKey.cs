/*
 * Adds a composite primary key to a scheduler-state table while an Entity Framework Core migration
 * creates it.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    public partial class InternInitial : Migration
    {
        private sealed partial class BlobTriggersTable
        {
            /// <summary>
            /// Applies the key to whichever table this builder is creating, using its sched_name
            /// and instance_name columns.
            /// </summary>
            internal void DefineSchedulerStatePrimaryKey(
                CreateTableBuilder<SchedulerStateColumns<OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>>> table)
            {
                // Each name and instance pair may appear only once, so the database rejects a
                // second row with the same pair.
                table.PrimaryKey("qrtz_scheduler_state_pkey", x => new { x.sched_name, x.instance_name });
            }
        }
    }
}
