/*
 * Sets up the keys of the simple triggers table as it is created in this migration: a three-column
 * primary key and a foreign key on the same three columns that points to qrtz_triggers.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    public partial class RemoveQuartz : Migration
    {
        private sealed partial class BlobTriggersTableOps
        {
            /// <summary>
            /// Receives the builder of a six-column table, and uses three of those columns
            /// (sched_name, trigger_name, trigger_group) for both keys.
            /// </summary>
            internal void ConfigureSimpleTriggersTable(
                CreateTableBuilder<ColumnTuple6<
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>>> table)
            {
                // The key is the combination of all three columns, so two rows may share a trigger
                // name when their group or scheduler differs.
                table.PrimaryKey("qrtz_simple_triggers_pkey", x => new TriggerKey<
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>>(x.sched_name, x.trigger_name, x.trigger_group));
                // Principal columns are paired with the local columns by position, so both lists
                // must keep the same order; with Cascade, deleting a qrtz_triggers row also
                // deletes its matching row here.
                table.ForeignKey(
                    name: "qrtz_simple_triggers_sched_name_fkey",
                    columns: x => new TriggerKey<
                        OperationBuilder<AddColumnOperation>,
                        OperationBuilder<AddColumnOperation>,
                        OperationBuilder<AddColumnOperation>>(x.sched_name, x.trigger_name, x.trigger_group),
                    principalTable: "qrtz_triggers",
                    principalColumns: new[] { "sched_name", "trigger_name", "trigger_group" },
                    onDelete: ReferentialAction.Cascade);
            }
        }
    }
}
