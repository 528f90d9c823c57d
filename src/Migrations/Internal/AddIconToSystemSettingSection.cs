/*
 * Adds a nullable text Icon column to SystemSettingSections, and Down removes it. The attributes
 * bind the migration to InternalContextBase and order it by its id, and the paired
 * BuildTargetModel snapshot already lists Icon on SystemSettingSection.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

[DbContext(typeof(InternalContextBase))]
[Migration("20260611100000_AddIconToSystemSettingSection")]
public partial class AddIconToSystemSettingSection : Migration
{
    /// <summary>
    /// EF Core creates migrations by reflection, so keep this parameterless.
    /// </summary>
    public AddIconToSystemSettingSection()
    {
    }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing rows get null and need no default.
        migrationBuilder.AddColumn<string>(
            name: "Icon",
            table: "SystemSettingSections",
            type: "text",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Any icon values stored in the column are lost on rollback.
        migrationBuilder.DropColumn(
            name: "Icon",
            table: "SystemSettingSections");
    }
}
