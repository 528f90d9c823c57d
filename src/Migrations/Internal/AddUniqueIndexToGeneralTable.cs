/*
 * An EF Core migration that adds a unique four-column index on GeneralTables, so no two rows can
 * share the same ProjectID, MethodID, BindingID and Key, and drops that index on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260718152608_AddUniqueIndexToGeneralTable")]
    public partial class AddUniqueIndexToGeneralTable : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creating the index fails if existing rows already repeat one of these four-column
            // combinations.
            migrationBuilder.CreateIndex(
                name: "IX_GeneralTables_ProjectID_MethodID_BindingID_Key",
                table: "GeneralTables",
                columns: new[] { "ProjectID", "MethodID", "BindingID", "Key" },
                unique: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The index name must match the one created in Up.
            migrationBuilder.DropIndex(
                name: "IX_GeneralTables_ProjectID_MethodID_BindingID_Key",
                table: "GeneralTables");
        }
    }
}
