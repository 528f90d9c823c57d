using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Column = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

public partial class InternInitial : Migration
{
    [Serializable]
    private sealed partial class BlobTriggersTable
    {
        internal void ConfigureTable(CreateTableBuilder<ColumnTuple6<Column, Column, Column, Column, Column, Column>> table)
        {
            table.PrimaryKey("qrtz_simple_triggers_pkey", x => new TriggerKey<Column, Column, Column>(x.sched_name, x.trigger_name, x.trigger_group));
            table.ForeignKey("qrtz_simple_triggers_sched_name_fkey", x => new TriggerKey<Column, Column, Column>(x.sched_name, x.trigger_name, x.trigger_group), "qrtz_triggers", new[] { "sched_name", "trigger_name", "trigger_group" }, null, ReferentialAction.NoAction, ReferentialAction.Cascade);
        }
    }
}
