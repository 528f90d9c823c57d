/*
 * Adds a required, unique text SectionKey column to SystemSettingSections in steps so existing
 * rows never break the new constraints: add it nullable, fill it, then make it non-null and index
 * it. Down reverses this.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260707111205_AddSectionKeyToSystemSettingSection")]
    public partial class AddSectionKeyToSystemSettingSection : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "SectionKey",
                table: "SystemSettingSections",
                type: "text",
                nullable: true);

            // Fills each existing row with 'section_' plus its ID (ID 7 gives section_7), so
            // distinct IDs yield distinct keys for the unique index.
            migrationBuilder.Sql(
                """
                UPDATE "SystemSettingSections"
                SET "SectionKey" = 'section_' || "SystemSettingSectionID"
                WHERE "SectionKey" IS NULL;
                """);

            // Must run after the fill, or existing rows with null keys would block the non-null
            // change.
            migrationBuilder.AlterColumn<string>(
                name: "SectionKey",
                table: "SystemSettingSections",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_SystemSettingSections_SectionKey",
                table: "SystemSettingSections",
                column: "SectionKey",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops the index before the column it covers, mirroring Up in reverse.
            migrationBuilder.DropIndex(
                name: "IX_SystemSettingSections_SectionKey",
                table: "SystemSettingSections");

            migrationBuilder.DropColumn(
                name: "SectionKey",
                table: "SystemSettingSections");
        }
    }
}
