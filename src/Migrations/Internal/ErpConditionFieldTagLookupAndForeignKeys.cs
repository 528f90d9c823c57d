/*
 * Reshapes the ErpConditionFieldTags table with EF Core migration steps for PostgreSQL. Up renames
 * an existing column to LookupMethodID, adds two nullable integer columns, indexes all three, and
 * ties each to its principal table with a restricting foreign key. Down undoes these steps in
 * reverse, so the table returns to its earlier shape.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class ErpConditionFieldTagLookupAndForeignKeys : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the existing values in place, unlike dropping and re-adding the
            // column. This must run first because the index and foreign key below name
            // LookupMethodID.
            migrationBuilder.RenameColumn(
                name: "SourceMethodID",
                table: "ErpConditionFieldTags",
                newName: "LookupMethodID");

            // Nullable, so existing rows get null here and need no backfill before the foreign key
            // is added.
            migrationBuilder.AddColumn<int>(
                name: "SourceID",
                table: "ErpConditionFieldTags",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ProjectMethodBindingID",
                table: "ErpConditionFieldTags",
                type: "integer",
                nullable: true);

            // These indexes cover the three referencing columns, so lookups and the restrict
            // checks on principal deletes can use an index.
            migrationBuilder.CreateIndex(
                name: "IX_ErpConditionFieldTags_LookupMethodID",
                table: "ErpConditionFieldTags",
                column: "LookupMethodID");

            migrationBuilder.CreateIndex(
                name: "IX_ErpConditionFieldTags_ProjectMethodBindingID",
                table: "ErpConditionFieldTags",
                column: "ProjectMethodBindingID");

            migrationBuilder.CreateIndex(
                name: "IX_ErpConditionFieldTags_SourceID",
                table: "ErpConditionFieldTags",
                column: "SourceID");

            // Adding this constraint checks existing rows. Every non-null LookupMethodID already
            // in the table must match an IntegrationMethodID, or the migration fails. With
            // Restrict, deleting a referenced IntegrationMethods row fails while any tag still
            // points to it.
            migrationBuilder.AddForeignKey(
                name: "FK_ErpConditionFieldTags_IntegrationMethods_LookupMethodID",
                table: "ErpConditionFieldTags",
                column: "LookupMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ErpConditionFieldTags_ProjectMethodBindings_ProjectMethodBindingID",
                table: "ErpConditionFieldTags",
                column: "ProjectMethodBindingID",
                principalTable: "ProjectMethodBindings",
                principalColumn: "ProjectMethodBindingID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ErpConditionFieldTags_Sources_SourceID",
                table: "ErpConditionFieldTags",
                column: "SourceID",
                principalTable: "Sources",
                principalColumn: "SourceID",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign keys are dropped first because they depend on the indexed columns that
            // are removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_ErpConditionFieldTags_IntegrationMethods_LookupMethodID",
                table: "ErpConditionFieldTags");

            migrationBuilder.DropForeignKey(
                name: "FK_ErpConditionFieldTags_ProjectMethodBindings_ProjectMethodBindingID",
                table: "ErpConditionFieldTags");

            migrationBuilder.DropForeignKey(
                name: "FK_ErpConditionFieldTags_Sources_SourceID",
                table: "ErpConditionFieldTags");

            migrationBuilder.DropIndex(
                name: "IX_ErpConditionFieldTags_LookupMethodID",
                table: "ErpConditionFieldTags");

            migrationBuilder.DropIndex(
                name: "IX_ErpConditionFieldTags_ProjectMethodBindingID",
                table: "ErpConditionFieldTags");

            migrationBuilder.DropIndex(
                name: "IX_ErpConditionFieldTags_SourceID",
                table: "ErpConditionFieldTags");

            // Dropping these columns discards any values stored in them since Up ran.
            migrationBuilder.DropColumn(
                name: "SourceID",
                table: "ErpConditionFieldTags");

            migrationBuilder.DropColumn(
                name: "ProjectMethodBindingID",
                table: "ErpConditionFieldTags");

            // Renaming runs last, after the constraint and index on LookupMethodID are gone. The
            // column keeps its data under the old name.
            migrationBuilder.RenameColumn(
                name: "LookupMethodID",
                table: "ErpConditionFieldTags",
                newName: "SourceMethodID");
        }
    }
}
