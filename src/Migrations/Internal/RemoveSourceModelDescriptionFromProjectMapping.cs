/*
 * Entity Framework Core migration that drops the SourceModelDescription column from
 * ProjectMappings on upgrade and adds it back as nullable text on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260714151023_RemoveSourceModelDescriptionFromProjectMapping")]
    public partial class RemoveSourceModelDescriptionFromProjectMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes every value stored in it.
            migrationBuilder.DropColumn(
                name: "SourceModelDescription",
                table: "ProjectMappings");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows need no default; rolled-back rows hold null, since the
            // dropped data is not restored.
            migrationBuilder.AddColumn<string>(
                name: "SourceModelDescription",
                table: "ProjectMappings",
                type: "text",
                nullable: true);
        }
    }
}
