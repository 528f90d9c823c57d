/*
 * Adds a unique index over the NodeCode and NodeType pair of the General table when applied, and
 * drops it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260718152608_AddUniqueIndexToGeneralTable")]
    public partial class AddUniqueIndexToGeneralTable : Migration
    {

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creating it fails if existing rows already share a pair; afterwards such inserts are
            // rejected.
            migrationBuilder.CreateIndex(
                name: "IX_General_NodeCode_NodeType",
                table: "General",
                columns: new[] { "NodeCode", "NodeType" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The name must match the one in Up.
            migrationBuilder.DropIndex(
                name: "IX_General_NodeCode_NodeType",
                table: "General");
        }
    }
}
