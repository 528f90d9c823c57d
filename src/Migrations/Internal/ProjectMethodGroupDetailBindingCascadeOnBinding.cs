/*
 * Swaps the delete rule on one foreign key: Up recreates it as cascading and Down recreates it as
 * restricting. The two are exact inverses, with the same column, tables and constraint name.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    /// <summary>
    /// Changes the FK ProjectMethodGroupDetailBinding.ProjectMethodBindingID → ProjectMethodBindings
    /// from RESTRICT to CASCADE so pruning a binding (e.g. when its source column is removed)
    /// mechanically removes the binding's expression-group-detail rows instead of throwing FK 23503.
    /// </summary>
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260608201958_ProjectMethodGroupDetailBindingCascadeOnBinding")]
    public partial class ProjectMethodGroupDetailBindingCascadeOnBinding : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped first because its delete rule is fixed when it is created,
            // and the new one reuses the same name, which would clash while the old one still
            // existed.
            migrationBuilder.DropForeignKey(
                name: "FK_ProjectMethodGroupDetailBinding_ProjectMethodBindings_Proje~",
                table: "ProjectMethodGroupDetailBinding");

            // With Cascade, deleting a binding row also deletes every detail row that references
            // it.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethodGroupDetailBinding_ProjectMethodBindings_Proje~",
                table: "ProjectMethodGroupDetailBinding",
                column: "ProjectMethodBindingID",
                principalTable: "ProjectMethodBindings",
                principalColumn: "ProjectMethodBindingID",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Uses the same drop-then-add order as Up, for the same reason.
            migrationBuilder.DropForeignKey(
                name: "FK_ProjectMethodGroupDetailBinding_ProjectMethodBindings_Proje~",
                table: "ProjectMethodGroupDetailBinding");

            // Restrict makes deleting a binding that still has detail rows fail again.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethodGroupDetailBinding_ProjectMethodBindings_Proje~",
                table: "ProjectMethodGroupDetailBinding",
                column: "ProjectMethodBindingID",
                principalTable: "ProjectMethodBindings",
                principalColumn: "ProjectMethodBindingID",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
