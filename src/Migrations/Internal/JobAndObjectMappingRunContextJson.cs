/*
 * Adds a nullable text column RunContextJson to the JobAndObjectMappings table in Up and removes
 * it in Down, for the context named in the DbContext attribute.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260608191324_JobAndObjectMappingRunContextJson")]
    public partial class JobAndObjectMappingRunContextJson : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows need no default value.
            migrationBuilder.AddColumn<string>(
                name: "RunContextJson",
                table: "JobAndObjectMappings",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up; any values stored in the column are lost.
            migrationBuilder.DropColumn(
                name: "RunContextJson",
                table: "JobAndObjectMappings");
        }
    }
}
