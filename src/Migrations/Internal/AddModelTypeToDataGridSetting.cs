/*
 * Adds a required, unique ModelType text column to DataGridSettings by adding it as nullable,
 * backfilling existing rows, making it required and then indexing it; rollback removes the index
 * and the column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260708062527_AddModelTypeToDataGridSetting")]
    public partial class AddModelTypeToDataGridSetting : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Starts nullable so existing rows can stay empty until the backfill below gives each
            // one a value.
            migrationBuilder.AddColumn<string>(
                name: "ModelType",
                table: "DataGridSettings",
                type: "text",
                nullable: true);

            // A row with DataGridID 7 gets 'datagrid_7'; creating the unique index below fails if
            // two rows end up with the same value.
            migrationBuilder.Sql(@"
UPDATE ""DataGridSettings""
SET ""ModelType"" = 'datagrid_' || ""DataGridID""
WHERE ""ModelType"" IS NULL;
");

            // NOT NULL can only be applied once the update has left no row without a value.
            migrationBuilder.AlterColumn<string>(
                name: "ModelType",
                table: "DataGridSettings",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_DataGridSettings_ModelType",
                table: "DataGridSettings",
                column: "ModelType",
                unique: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The index goes first because it depends on the column, and dropping the column
            // discards all ModelType values.
            migrationBuilder.DropIndex(
                name: "IX_DataGridSettings_ModelType",
                table: "DataGridSettings");

            migrationBuilder.DropColumn(
                name: "ModelType",
                table: "DataGridSettings");
        }
    }
}
