/*
 * Swaps the two indexes on IntegrationMethods for versions that put SubEntityType between
 * EntityType and OperationKind. Up drops the old pair and creates the wider pair, and Down
 * reverses this by restoring the original column lists and index names.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class IntegrationMethodRenameIndexesSubEntityType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_IntegrationMethods_EntityType_OperationKind",
                table: "IntegrationMethods");

            // This unique index is dropped before its wider replacement is created, so the
            // uniqueness rule changes in a single step.
            migrationBuilder.DropIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_OperationKind",
                table: "IntegrationMethods");

            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_EntityType_SubEntityType_OperationKind",
                table: "IntegrationMethods",
                columns: new[] { "EntityType", "SubEntityType", "OperationKind" });

            // Uniqueness now covers four columns, so two rows sharing SourceID, EntityType and
            // OperationKind are allowed when their SubEntityType differs.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OperationKind",
                table: "IntegrationMethods",
                columns: new[] { "SourceID", "EntityType", "SubEntityType", "OperationKind" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_IntegrationMethods_EntityType_SubEntityType_OperationKind",
                table: "IntegrationMethods");

            migrationBuilder.DropIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OperationKind",
                table: "IntegrationMethods");

            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_EntityType_OperationKind",
                table: "IntegrationMethods",
                columns: new[] { "EntityType", "OperationKind" });

            // Recreating this narrower unique index fails if any rows differ only by
            // SubEntityType, so such rows must be removed or merged before rolling back.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_OperationKind",
                table: "IntegrationMethods",
                columns: new[] { "SourceID", "EntityType", "OperationKind" },
                unique: true);
        }
    }
}
