/*
 * Creates, as a migration's forward step, a table of cron trigger rows, each holding a cron
 * expression and an optional time zone and bound to a matching row in qrtz_triggers.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class RemoveQuartz : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column is required except time_zone_id, which may be null.
            migrationBuilder.CreateTable(
                name: "qrtz_cron_triggers",
                columns: table => new
                {
                    sched_name = table.Column<string>(type: "character varying(120)", nullable: false),
                    trigger_name = table.Column<string>(type: "character varying(150)", nullable: false),
                    trigger_group = table.Column<string>(type: "character varying(150)", nullable: false),
                    cron_expression = table.Column<string>(type: "character varying(120)", nullable: false),
                    time_zone_id = table.Column<string>(type: "character varying(80)", nullable: true)
                },
                constraints: table =>
                {
                    // The three-column composite key allows one cron row per scheduler name,
                    // trigger name and trigger group combination.
                    table.PrimaryKey("qrtz_cron_triggers_pkey", x => new { x.sched_name, x.trigger_name, x.trigger_group });
                    // The same three columns reference qrtz_triggers, so that table must already
                    // exist, and deleting a parent trigger row also deletes its cron row through
                    // the cascade.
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
