/*
 * Entity Framework Core migration that drops the Status column from the Sources table, and on
 * rollback adds it back as a boolean column.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using LorlaNor.Data;

namespace LorlaNor.Data.Migrations.Internal;

[DbContext(typeof(InternalContextBase))]
[Migration("20260610130000_RemoveStatusFromSource")]
public partial class RemoveStatusFromSource : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards every stored Status value, so rolling back cannot bring the
        // old values back.
        migrationBuilder.DropColumn(
            name: "Status",
            table: "Sources");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The column is non-nullable, so existing rows need a default; after rollback every
        // existing row reads true.
        migrationBuilder.AddColumn<bool>(
            name: "Status",
            table: "Sources",
            type: "boolean",
            nullable: false,
            defaultValue: true);
    }
}
