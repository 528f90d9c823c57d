/*
 * Adds an optional link from each system setting section to a row in Sources, and removes it again
 * on rollback. Up creates the column, then an index on it, then the foreign key; Down undoes these
 * steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260720182556_AddSourceIdToSystemSettingSection")]
    public partial class AddSourceIdToSystemSettingSection : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing sections stay valid without a source and no default value is
            // needed.
            migrationBuilder.AddColumn<int>(
                name: "SourceID",
                table: "SystemSettingSections",
                type: "integer",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_SystemSettingSections_SourceID",
                table: "SystemSettingSections",
                column: "SourceID");

            // No onDelete is given, so EF Core's default NoAction rule applies when a referenced
            // source is deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_SystemSettingSections_Sources_SourceID",
                table: "SystemSettingSections",
                column: "SourceID",
                principalTable: "Sources",
                principalColumn: "SourceID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key and index are dropped before the column, mirroring Up in reverse.
            migrationBuilder.DropForeignKey(
                name: "FK_SystemSettingSections_Sources_SourceID",
                table: "SystemSettingSections");

            migrationBuilder.DropIndex(
                name: "IX_SystemSettingSections_SourceID",
                table: "SystemSettingSections");

            // Removing the column discards every stored section-to-source link, so rolling back
            // loses them.
            migrationBuilder.DropColumn(
                name: "SourceID",
                table: "SystemSettingSections");
        }
    }
}
