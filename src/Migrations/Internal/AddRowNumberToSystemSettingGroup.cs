/*
 * An Entity Framework Core migration that gives the SystemSettingGroups table a nullable integer
 * RowNumber column in Up and removes it again in Down.
 */
#pragma warning disable CA1861, MA0160
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

[DbContext(typeof(InternalContextBase))]
[Migration("20260716154817_AddRowNumberToSystemSettingGroup")]
public partial class AddRowNumberToSystemSettingGroup : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Because the column is nullable and has no default, rows that already exist get NULL
        // instead of needing a value.
        _ = migrationBuilder.AddColumn<int>(
            name: "RowNumber",
            table: "SystemSettingGroups",
            type: "integer",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards any RowNumber values stored since Up ran.
        _ = migrationBuilder.DropColumn(
            name: "RowNumber",
            table: "SystemSettingGroups");
    }
}
