/*
 * Schema migration that, when applied, swaps three single-column indexes for unique composite
 * indexes and adds a fourth unique index on SystemSettings; reverting it restores the earlier
 * indexes. EF Core runs Up and Down in opposite directions, so each index Up creates is one that
 * Down drops, and each index Up drops is one that Down recreates.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260717140926_AddUniqueIndexesForOrchestrationKeys")]
    public partial class AddUniqueIndexesForOrchestrationKeys : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each dropped index's column is the leading column of one of the composite indexes
            // created below, so queries filtering on that column alone can still use an index.
            migrationBuilder.DropIndex(
                name: "IX_SystemSettingLookups_SystemSettingID",
                table: "SystemSettingLookups");

            migrationBuilder.DropIndex(
                name: "IX_DataGridLookups_ColumnID",
                table: "DataGridLookups");

            migrationBuilder.DropIndex(
                name: "IX_DataGridColumns_DataGridID",
                table: "DataGridColumns");

            // Creating a unique index fails if the table already holds duplicate key combinations;
            // for example, two rows with the same SettingGroupKey, SettingKey and SourceID would
            // stop this step, so such duplicates have to be removed before the migration runs.
            migrationBuilder.CreateIndex(
                name: "IX_SystemSettings_SettingGroupKey_SettingKey_SourceID",
                table: "SystemSettings",
                columns: new[] { "SettingGroupKey", "SettingKey", "SourceID" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_SystemSettingLookups_SystemSettingID_Value",
                table: "SystemSettingLookups",
                columns: new[] { "SystemSettingID", "Value" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_DataGridLookups_ColumnID_Value",
                table: "DataGridLookups",
                columns: new[] { "ColumnID", "Value" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_DataGridColumns_DataGridID_ColumnPrivateName",
                table: "DataGridColumns",
                columns: new[] { "DataGridID", "ColumnPrivateName" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up: the four unique indexes are dropped first, then only three single-column
            // indexes are rebuilt, since Up dropped no index on SystemSettings.
            migrationBuilder.DropIndex(
                name: "IX_SystemSettings_SettingGroupKey_SettingKey_SourceID",
                table: "SystemSettings");

            migrationBuilder.DropIndex(
                name: "IX_SystemSettingLookups_SystemSettingID_Value",
                table: "SystemSettingLookups");

            migrationBuilder.DropIndex(
                name: "IX_DataGridLookups_ColumnID_Value",
                table: "DataGridLookups");

            migrationBuilder.DropIndex(
                name: "IX_DataGridColumns_DataGridID_ColumnPrivateName",
                table: "DataGridColumns");

            migrationBuilder.CreateIndex(
                name: "IX_SystemSettingLookups_SystemSettingID",
                table: "SystemSettingLookups",
                column: "SystemSettingID");

            migrationBuilder.CreateIndex(
                name: "IX_DataGridLookups_ColumnID",
                table: "DataGridLookups",
                column: "ColumnID");

            migrationBuilder.CreateIndex(
                name: "IX_DataGridColumns_DataGridID",
                table: "DataGridColumns",
                column: "DataGridID");
        }
    }
}
