/*
 * EF Core migration that, on Up, drops the integer status columns from ProjectMappingFields and
 * the boolean visibility columns from ProjectMappings, and on Down adds all four back as
 * non-nullable columns. Down restores only the schema, so every existing row comes back with 0 or
 * false, not its earlier value.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    /// <summary>
    /// Remove os campos planos MappingStatusVisibilityForInsertion/MappingStatusVisibilityForUpdate
    /// (booleanos) e MappingStatusForInsertion/MappingStatusForUpdate (inteiros).
    /// </summary>
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260804120000_RemoveMappingInsertUpdateStatusFields")]
    public partial class RemoveMappingInsertUpdateStatusFields : Migration
    {
        /// <summary>
        /// Each DropColumn deletes the column together with its stored values for every row.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "MappingStatusForInsertion",
                table: "ProjectMappingFields");

            migrationBuilder.DropColumn(
                name: "MappingStatusForUpdate",
                table: "ProjectMappingFields");

            migrationBuilder.DropColumn(
                name: "MappingStatusVisibilityForInsertion",
                table: "ProjectMappings");

            migrationBuilder.DropColumn(
                name: "MappingStatusVisibilityForUpdate",
                table: "ProjectMappings");
        }

        /// <summary>
        /// This reverses Up by re-adding the same four columns with the same names, tables and
        /// types.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The default of 0 gives existing rows a value, so the NOT NULL column can be added to
            // a table that already has data.
            migrationBuilder.AddColumn<int>(
                name: "MappingStatusForInsertion",
                table: "ProjectMappingFields",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "MappingStatusForUpdate",
                table: "ProjectMappingFields",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // The boolean columns use false as their default, for the same reason.
            migrationBuilder.AddColumn<bool>(
                name: "MappingStatusVisibilityForInsertion",
                table: "ProjectMappings",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "MappingStatusVisibilityForUpdate",
                table: "ProjectMappings",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }
    }
}
