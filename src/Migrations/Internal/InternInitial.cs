/*
 * Rolls back the initial schema of the internal context: Down drops the application tables and the
 * qrtz_ scheduler tables one at a time, then removes a database trigger and its notification
 * function through raw SQL. EF Core calls Down when the database is migrated back past this
 * migration, which the Migration attribute identifies by its timestamped id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20220309071922_InternInitial")]
    public partial class InternInitial : Migration
    {
        /// <summary>
        /// Each drop runs in the order written; a table still referenced by a foreign key cannot be
        /// dropped, so keep referencing tables ahead of the tables they point to when editing this
        /// list.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Companies");

            migrationBuilder.DropTable(
                name: "CronJobs");

            migrationBuilder.DropTable(
                name: "CustomFields");

            migrationBuilder.DropTable(
                name: "GeneralTables");

            migrationBuilder.DropTable(
                name: "JobAndObjectMappings");

            migrationBuilder.DropTable(
                name: "ProjectMethodGroup");

            migrationBuilder.DropTable(
                name: "ProjectMethods");

            migrationBuilder.DropTable(
                name: "qrtz_blob_triggers");

            migrationBuilder.DropTable(
                name: "qrtz_calendars");

            migrationBuilder.DropTable(
                name: "qrtz_cron_triggers");

            migrationBuilder.DropTable(
                name: "qrtz_fired_triggers");

            migrationBuilder.DropTable(
                name: "qrtz_locks");

            migrationBuilder.DropTable(
                name: "qrtz_paused_trigger_grps");

            migrationBuilder.DropTable(
                name: "qrtz_scheduler_state");

            migrationBuilder.DropTable(
                name: "qrtz_simple_triggers");

            migrationBuilder.DropTable(
                name: "qrtz_simprop_triggers");

            migrationBuilder.DropTable(
                name: "SystemSettings");

            migrationBuilder.DropTable(
                name: "UserAuthorizations");

            migrationBuilder.DropTable(
                name: "Projects");

            migrationBuilder.DropTable(
                name: "SourceMethods");

            // qrtz_triggers comes after the qrtz_ tables named with trigger in them and before
            // qrtz_job_details.
            migrationBuilder.DropTable(
                name: "qrtz_triggers");

            migrationBuilder.DropTable(
                name: "Sources");

            migrationBuilder.DropTable(
                name: "qrtz_job_details");

            migrationBuilder.DropTable(
                name: "Users");

			// One string holds two statements; IF EXISTS lets each succeed when the object is
			// already absent, and false keeps this step inside the migration's transaction.
			migrationBuilder.Sql("DROP TRIGGER IF EXISTS OnDataChange ON JobAndObjectMappings;\r\n                                   DROP FUNCTION IF EXISTS NotifyOnDataChange(); ",false);
        }
    }
}
