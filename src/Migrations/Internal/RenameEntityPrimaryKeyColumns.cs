/*
 * Entity Framework Core migration that renames the generic id column of the two managed-list
 * tables to table-specific names in Up and renames both back to id in Down.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using LorlaNor.Data;

namespace LorlaNor.Data.Migrations.Internal;

/// <inheritdoc />
[DbContext(typeof(InternalContextBase))]
[Migration("20260703112731_RenameEntityPrimaryKeyColumns")]
public partial class RenameEntityPrimaryKeyColumns : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // A column rename keeps the existing row values, unlike a drop followed by an add.
        migrationBuilder.RenameColumn(
            name: "id",
            table: "mst_managed_list_items",
            newName: "mst_managed_list_item_id");

        migrationBuilder.RenameColumn(
            name: "id",
            table: "mst_managed_list",
            newName: "mst_managed_list_id");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down reverses each rename from Up, so applying Up then Down leaves both tables with
        // their id columns again.
        migrationBuilder.RenameColumn(
            name: "mst_managed_list_item_id",
            table: "mst_managed_list_items",
            newName: "id");

        migrationBuilder.RenameColumn(
            name: "mst_managed_list_id",
            table: "mst_managed_list",
            newName: "id");
    }
}
