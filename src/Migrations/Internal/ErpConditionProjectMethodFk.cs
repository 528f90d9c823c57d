/*
 * Moves the ErpConditions reference from ProjectMethodBindings to ProjectMethods while keeping the
 * column's stored values. Up drops the old constraint, renames the column and its index, then adds
 * a restrict key to ProjectMethods. Down undoes these steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class ErpConditionProjectMethodFk : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // IF EXISTS lets each drop succeed whichever of the two constraint names is present,
            // and clears the old key before the rename.
            migrationBuilder.Sql(
                @"ALTER TABLE ""ErpConditions"" DROP CONSTRAINT IF EXISTS ""FK_ErpConditions_ProjectMethodBindings_ProjectMethodBindingID"";
ALTER TABLE ""ErpConditions"" DROP CONSTRAINT IF EXISTS ""FK_ErpConditions_ProjectMethodBindings_ProjectMethodBin~"";");

            // Values are not converted, so each non-null value must already match a
            // ProjectMethodID or the new key fails.
            migrationBuilder.RenameColumn(
                name: "ProjectMethodBindingID",
                table: "ErpConditions",
                newName: "ProjectMethodID");

            migrationBuilder.RenameIndex(
                name: "IX_ErpConditions_ProjectMethodBindingID",
                table: "ErpConditions",
                newName: "IX_ErpConditions_ProjectMethodID");

            // Restrict blocks deleting a ProjectMethod that conditions still reference.
            migrationBuilder.AddForeignKey(
                name: "FK_ErpConditions_ProjectMethods_ProjectMethodID",
                table: "ErpConditions",
                column: "ProjectMethodID",
                principalTable: "ProjectMethods",
                principalColumn: "ProjectMethodID",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new key is dropped first so the column can be renamed back.
            migrationBuilder.DropForeignKey(
                name: "FK_ErpConditions_ProjectMethods_ProjectMethodID",
                table: "ErpConditions");

            migrationBuilder.RenameColumn(
                name: "ProjectMethodID",
                table: "ErpConditions",
                newName: "ProjectMethodBindingID");

            migrationBuilder.RenameIndex(
                name: "IX_ErpConditions_ProjectMethodID",
                table: "ErpConditions",
                newName: "IX_ErpConditions_ProjectMethodBindingID");

            // Fails if the kept values do not match binding IDs.
            migrationBuilder.Sql(
                @"ALTER TABLE ""ErpConditions"" ADD CONSTRAINT ""FK_ErpConditions_ProjectMethodBindings_ProjectMethodBindingID""
FOREIGN KEY (""ProjectMethodBindingID"") REFERENCES ""ProjectMethodBindings"" (""ProjectMethodBindingID"") ON DELETE RESTRICT;");
        }
    }
}
