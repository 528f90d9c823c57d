/*
 * Entity Framework Core migration that removes the Icon column from the SystemSettingSections
 * table on upgrade and adds it back on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorlaNor.Data.Contexts;

#nullable disable
namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260610114532_RemoveSystemSettingSectionIcon")]
    public partial class RemoveSystemSettingSectionIcon : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored icon value, so a later rollback cannot
            // recover them.
            migrationBuilder.DropColumn(
                name: "Icon",
                table: "SystemSettingSections");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable lets the column be re-added to rows that already exist without a default
            // value, so each restored row holds null.
            migrationBuilder.AddColumn<string>(
                name: "Icon",
                table: "SystemSettingSections",
                type: "text",
                nullable: true);
        }
    }
}
