/*
 * Reverses this migration by dropping qrtz_cron_triggers, the table that the Up half of this
 * partial class creates.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class RemoveQuartz : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "qrtz_cron_triggers");
        }
    }
}
