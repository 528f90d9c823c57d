/*
 * Swaps the single unique index on IntegrationMethods for two partial unique indexes split on
 * ContextType, and Down restores the single index.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class IntegrationMethodIndexChanged : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropped so that lookup rows differing only by MethodName can coexist, e.g. two rows
            // with ContextType 1, SourceID 5, OperationKind 2, equal entity types and MethodName A
            // and B.
            migrationBuilder.DropIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind",
                table: "IntegrationMethods");

            // The filter limits this uniqueness check to rows with ContextType 1, keyed by
            // MethodName instead of the entity types.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_SourceID_ContextType_OpKind_MethodName_Lookup",
                table: "IntegrationMethods",
                columns: new[] { "SourceID", "ContextType", "OperationKind", "MethodName" },
                unique: true,
                filter: "\"ContextType\" = 1");

            // ContextType stays in the key, so rows that differ only in a non-1 ContextType do not
            // clash.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind_NonLookup",
                table: "IntegrationMethods",
                columns: new[] { "SourceID", "EntityType", "SubEntityType", "OperationKind", "ContextType" },
                unique: true,
                filter: "\"ContextType\" <> 1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_IntegrationMethods_SourceID_ContextType_OpKind_MethodName_Lookup",
                table: "IntegrationMethods");

            migrationBuilder.DropIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind_NonLookup",
                table: "IntegrationMethods");

            // Creating this unfiltered unique index fails if rows added after Up share SourceID,
            // EntityType, SubEntityType and OperationKind.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind",
                table: "IntegrationMethods",
                columns: new[] { "SourceID", "EntityType", "SubEntityType", "OperationKind" },
                unique: true);
        }
    }
}
