/*
 * Changes the ExecutionResults table: Up turns EntityName into text, limits BusinessKey to
 * varchar(100) and adds a required smallint ContextType; Down undoes each step in reverse order.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class ContextTypeAddedToExecutionResult : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(
                name: "EntityName",
                table: "ExecutionResults",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "varchar(100)");

            // PostgreSQL refuses this change if any stored BusinessKey is longer than 100
            // characters; null values stay allowed.
            migrationBuilder.AlterColumn<string>(
                name: "BusinessKey",
                table: "ExecutionResults",
                type: "varchar(100)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            // Because the column is not nullable, every existing row receives 0; the byte property
            // is stored as smallint.
            migrationBuilder.AddColumn<byte>(
                name: "ContextType",
                table: "ExecutionResults",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored ContextType value, so running Up again
            // resets them all to 0.
            migrationBuilder.DropColumn(
                name: "ContextType",
                table: "ExecutionResults");

            // As with BusinessKey in Up, this fails if any stored EntityName is longer than 100
            // characters.
            migrationBuilder.AlterColumn<string>(
                name: "EntityName",
                table: "ExecutionResults",
                type: "varchar(100)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text");

            migrationBuilder.AlterColumn<string>(
                name: "BusinessKey",
                table: "ExecutionResults",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(100)",
                oldNullable: true);
        }
    }
}
