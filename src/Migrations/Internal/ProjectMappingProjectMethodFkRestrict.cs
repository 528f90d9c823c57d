/*
 * Switches the foreign key from ProjectMappings.ProjectMethodID to ProjectMethods from cascading
 * deletes to restricted deletes, and Down switches it back; each direction drops the constraint
 * and re-creates it under the same name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorlaNor.Data;

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260718142827_ProjectMappingProjectMethodFkRestrict")]
    public partial class ProjectMappingProjectMethodFkRestrict : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old constraint has to go first, because the re-created one reuses its name.
            migrationBuilder.DropForeignKey(
                name: "FK_ProjectMappings_ProjectMethods_ProjectMethodID",
                table: "ProjectMappings");

            // With Restrict, deleting a ProjectMethods row that any mapping still references is
            // rejected by the database instead of removing those mappings.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMappings_ProjectMethods_ProjectMethodID",
                table: "ProjectMappings",
                column: "ProjectMethodID",
                principalTable: "ProjectMethods",
                principalColumn: "ProjectMethodID",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_ProjectMappings_ProjectMethods_ProjectMethodID",
                table: "ProjectMappings");

            // Rolling back restores cascade, so deleting a method again silently deletes its
            // mappings.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMappings_ProjectMethods_ProjectMethodID",
                table: "ProjectMappings",
                column: "ProjectMethodID",
                principalTable: "ProjectMethods",
                principalColumn: "ProjectMethodID",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
