/*
 * EF Core migration that removes the RequiresCallback column from the ExecutionResults table, with
 * Down restoring it as a non-nullable boolean.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class RemoveRequiresCallbackFromExecutionResult : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "RequiresCallback",
                table: "ExecutionResults");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing rows need a default; every row gets
            // false.
            migrationBuilder.AddColumn<bool>(
                name: "RequiresCallback",
                table: "ExecutionResults",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }
    }
}
