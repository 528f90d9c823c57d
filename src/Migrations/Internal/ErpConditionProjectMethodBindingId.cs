/*
 * Adds a nullable ProjectMethodBindingID column to ErpConditions, indexes it and ties it by
 * foreign key to ProjectMethodBindings; Down removes the three in reverse order.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class ErpConditionProjectMethodBindingId : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, existing condition rows stay valid and simply hold null until a
            // binding is assigned.
            migrationBuilder.AddColumn<int>(
                name: "ProjectMethodBindingID",
                table: "ErpConditions",
                type: "integer",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ErpConditions_ProjectMethodBindingID",
                table: "ErpConditions",
                column: "ProjectMethodBindingID");

            // Restrict makes deleting a binding that any condition still references fail, rather
            // than removing or nulling those conditions.
            migrationBuilder.AddForeignKey(
                name: "FK_ErpConditions_ProjectMethodBindings_ProjectMethodBindingID",
                table: "ErpConditions",
                column: "ProjectMethodBindingID",
                principalTable: "ProjectMethodBindings",
                principalColumn: "ProjectMethodBindingID",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Undoes Up in the opposite order, removing the constraint before the index and column
            // it uses.
            migrationBuilder.DropForeignKey(
                name: "FK_ErpConditions_ProjectMethodBindings_ProjectMethodBindingID",
                table: "ErpConditions");

            migrationBuilder.DropIndex(
                name: "IX_ErpConditions_ProjectMethodBindingID",
                table: "ErpConditions");

            // Any binding links stored in this column are lost when it is dropped.
            migrationBuilder.DropColumn(
                name: "ProjectMethodBindingID",
                table: "ErpConditions");
        }
    }
}
