/*
 * Replaces the unique index on DataGridSettings.ModelType with a non-unique one of the same name,
 * so several rows may share a ModelType; Down restores uniqueness.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(InternalContextBase))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20260708080224_MakeDataGridSettingModelTypeIndexNonUnique")]
public partial class MakeDataGridSettingModelTypeIndexNonUnique : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old index must be dropped first, because the new one reuses its name.
        migrationBuilder.DropIndex(
            name: "IX_DataGridSettings_ModelType",
            table: "DataGridSettings");

        // Omitting unique leaves it false, so duplicate ModelType values become allowed.
        migrationBuilder.CreateIndex(
            name: "IX_DataGridSettings_ModelType",
            table: "DataGridSettings",
            column: "ModelType");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropIndex(
            name: "IX_DataGridSettings_ModelType",
            table: "DataGridSettings");

        // This fails if rows sharing a ModelType were added after Up ran.
        migrationBuilder.CreateIndex(
            name: "IX_DataGridSettings_ModelType",
            table: "DataGridSettings",
            column: "ModelType",
            unique: true);
    }
}
