/*
 * Creates a cron-trigger table keyed by scheduler name, trigger name and trigger group, with each
 * row tied to a matching row in qrtz_triggers.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    public partial class InternInitial : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All five columns are non-nullable, so every row must carry a cron expression and a
            // time zone id.
            migrationBuilder.CreateTable(
                name: "qrtz_cron_triggers",
                columns: table => new
                {
                    sched_name = table.Column<string>(nullable: false),
                    trigger_name = table.Column<string>(nullable: false),
                    trigger_group = table.Column<string>(nullable: false),
                    cron_expression = table.Column<string>(nullable: false),
                    time_zone_id = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows at most one cron row per scheduler, trigger name
                    // and group triple.
                    table.PrimaryKey("qrtz_cron_triggers_pkey", x => new { x.sched_name, x.trigger_name, x.trigger_group });
                    // The foreign key reuses the primary-key columns, so each cron row extends
                    // exactly one qrtz_triggers row, and deleting that row deletes it too.
                    table.ForeignKey(
                        name: "qrtz_cron_triggers_sched_name_fkey",
                        columns: x => new { x.sched_name, x.trigger_name, x.trigger_group },
                        principalTable: "qrtz_triggers",
                        principalColumns: new[] { "sched_name", "trigger_name", "trigger_group" },
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
