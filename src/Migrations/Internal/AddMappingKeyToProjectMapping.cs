/*
 * Adds a nullable text column MappingKey to the ProjectMappings table and swaps its plain index on
 * ProjectMethodID for a unique index on ProjectMethodID plus MappingKey. Down undoes these steps
 * in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260714180027_AddMappingKeyToProjectMapping")]
    public partial class AddMappingKeyToProjectMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The single-column index goes first so the composite index below can replace it.
            migrationBuilder.DropIndex(
                name: "IX_ProjectMappings_ProjectMethodID",
                table: "ProjectMappings");

            migrationBuilder.AddColumn<string>(
                name: "MappingKey",
                table: "ProjectMappings",
                type: "text",
                nullable: true);

            // Each ProjectMethodID may now hold one row per MappingKey. Whether several null keys
            // count as duplicates depends on the database.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMappings_ProjectMethodID_MappingKey",
                table: "ProjectMappings",
                columns: new[] { "ProjectMethodID", "MappingKey" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This index covers MappingKey, so it must be dropped before that column.
            migrationBuilder.DropIndex(
                name: "IX_ProjectMappings_ProjectMethodID_MappingKey",
                table: "ProjectMappings");

            // Any stored keys are lost here.
            migrationBuilder.DropColumn(
                name: "MappingKey",
                table: "ProjectMappings");

            // The index is rebuilt as non-unique, so rows that share a ProjectMethodID do not
            // block the rollback.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMappings_ProjectMethodID",
                table: "ProjectMappings",
                column: "ProjectMethodID");
        }
    }
}
