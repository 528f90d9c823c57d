/*
 * Moves the source and target method references on ExecutionResults, ProjectMethodStatistic,
 * SourceQueues and TargetCursors from IntegrationMethods over to ProjectMethodBindings. Up works
 * in three phases that must run in this order: drop the seven foreign keys to IntegrationMethods,
 * rename each referencing column and its indexes to the binding names, then add seven foreign keys
 * to ProjectMethodBindings, all with Restrict on delete. Down runs the same phases with the old
 * names and puts Cascade back for SourceQueues and TargetCursors. The renames keep the stored
 * values, so the numbers carry over unchanged and are read against the new principal table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace LorlaNor.Data.Migrations.Internal;

/// <inheritdoc />
[DbContext(typeof(InternalContextBase))]
[Migration("20260413203353_BindingIdsOnQueueExecutionAndStatistic")]
public partial class BindingIdsOnQueueExecutionAndStatistic : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old keys are dropped before anything else because each one still ties its column to
        // IntegrationMethods, and that column is about to reference a different table. These names
        // must match the constraints in the database exactly. Down recreates them under the same
        // names, so Up can be applied again after a rollback.
        migrationBuilder.DropForeignKey(
            name: "FK_ExecutionResults_IntegrationMethods_SourceMethodID",
            table: "ExecutionResults");

        // ExecutionResults has separate source and target references, so there are two constraints
        // and both are dropped.
        migrationBuilder.DropForeignKey(
            name: "FK_ExecutionResults_IntegrationMethods_TargetMethodID",
            table: "ExecutionResults");

        // ProjectMethodStatistic also has two constraints, one for the source reference and one
        // for the target reference.
        migrationBuilder.DropForeignKey(
            name: "FK_ProjectMethodStatistic_IntegrationMethods_SourceMethodID",
            table: "ProjectMethodStatistic");

        migrationBuilder.DropForeignKey(
            name: "FK_ProjectMethodStatistic_IntegrationMethods_TargetMethodID",
            table: "ProjectMethodStatistic");

        // SourceQueues has only a source reference. Its old key cascades on delete, as Down shows,
        // so dropping it also ends the automatic removal of queue rows when their method is
        // deleted.
        migrationBuilder.DropForeignKey(
            name: "FK_SourceQueues_IntegrationMethods_SourceMethodID",
            table: "SourceQueues");

        // Both TargetCursors keys cascade in the old schema, so a cursor row was removed when
        // either method it named was deleted.
        migrationBuilder.DropForeignKey(
            name: "FK_TargetCursors_IntegrationMethods_SourceMethodID",
            table: "TargetCursors");

        migrationBuilder.DropForeignKey(
            name: "FK_TargetCursors_IntegrationMethods_TargetMethodID",
            table: "TargetCursors");

        // RenameColumn keeps the column's type, nullability and data. A row that held
        // IntegrationMethodID 12 still holds 12 here, and after the new key is added that 12 is
        // read as ProjectMethodBindingID 12.
        migrationBuilder.RenameColumn(
            name: "TargetMethodID",
            table: "TargetCursors",
            newName: "TargetProjectMethodBindingId");

        migrationBuilder.RenameColumn(
            name: "SourceMethodID",
            table: "TargetCursors",
            newName: "SourceProjectMethodBindingId");

        // Renaming a column does not rename its index, so each index is renamed separately. It
        // still covers the same column, and its name now follows the IX_Table_Column pattern for
        // the renamed column.
        migrationBuilder.RenameIndex(
            name: "IX_TargetCursors_TargetMethodID",
            table: "TargetCursors",
            newName: "IX_TargetCursors_TargetProjectMethodBindingId");

        migrationBuilder.RenameIndex(
            name: "IX_TargetCursors_SourceMethodID",
            table: "TargetCursors",
            newName: "IX_TargetCursors_SourceProjectMethodBindingId");

        // SourceQueues has a single reference column and a single index to bring over.
        migrationBuilder.RenameColumn(
            name: "SourceMethodID",
            table: "SourceQueues",
            newName: "SourceProjectMethodBindingId");

        migrationBuilder.RenameIndex(
            name: "IX_SourceQueues_SourceMethodID",
            table: "SourceQueues",
            newName: "IX_SourceQueues_SourceProjectMethodBindingId");

        // ProjectMethodStatistic needs both columns renamed, their two single-column indexes, and
        // two composite indexes further down.
        migrationBuilder.RenameColumn(
            name: "TargetMethodID",
            table: "ProjectMethodStatistic",
            newName: "TargetProjectMethodBindingId");

        migrationBuilder.RenameColumn(
            name: "SourceMethodID",
            table: "ProjectMethodStatistic",
            newName: "SourceProjectMethodBindingId");

        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_TargetMethodID",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_TargetProjectMethodBindingId");

        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_SourceMethodID",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_SourceProjectMethodBindingId");

        // This index and the next one have hand-chosen names that do not come from one column.
        // Only their names change; their column lists stay the same and now point at the renamed
        // binding columns.
        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_ProjectMethod_TargetMethod",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_ProjectMethod_TargetBinding");

        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_PM_Target_Source",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_PM_Target_Source_Bindings");

        // ExecutionResults is renamed last, following the same column-then-index pattern as the
        // tables above.
        migrationBuilder.RenameColumn(
            name: "TargetMethodID",
            table: "ExecutionResults",
            newName: "TargetProjectMethodBindingId");

        migrationBuilder.RenameColumn(
            name: "SourceMethodID",
            table: "ExecutionResults",
            newName: "SourceProjectMethodBindingId");

        migrationBuilder.RenameIndex(
            name: "IX_ExecutionResults_TargetMethodID",
            table: "ExecutionResults",
            newName: "IX_ExecutionResults_TargetProjectMethodBindingId");

        migrationBuilder.RenameIndex(
            name: "IX_ExecutionResults_SourceMethodID",
            table: "ExecutionResults",
            newName: "IX_ExecutionResults_SourceProjectMethodBindingId");

        // Keys are added only after every rename, because each one names a new column. With
        // Restrict, a ProjectMethodBindings row cannot be deleted while it is still referenced.
        // For example, binding 12 cannot be removed while any ExecutionResults row holds 12 in
        // either binding column. Adding a key normally checks existing rows, so every non-null
        // carried-over value must already match a ProjectMethodBindingID or this step fails. The
        // trailing ~ is part of the constraint name, and Down drops the key by the identical
        // string.
        migrationBuilder.AddForeignKey(
            name: "FK_ExecutionResults_ProjectMethodBindings_SourceProjectMethodB~",
            table: "ExecutionResults",
            column: "SourceProjectMethodBindingId",
            principalTable: "ProjectMethodBindings",
            principalColumn: "ProjectMethodBindingID",
            onDelete: ReferentialAction.Restrict);

        migrationBuilder.AddForeignKey(
            name: "FK_ExecutionResults_ProjectMethodBindings_TargetProjectMethodB~",
            table: "ExecutionResults",
            column: "TargetProjectMethodBindingId",
            principalTable: "ProjectMethodBindings",
            principalColumn: "ProjectMethodBindingID",
            onDelete: ReferentialAction.Restrict);

        // Statistic rows block deletion of their source and target bindings in the same way.
        migrationBuilder.AddForeignKey(
            name: "FK_ProjectMethodStatistic_ProjectMethodBindings_SourceProjectM~",
            table: "ProjectMethodStatistic",
            column: "SourceProjectMethodBindingId",
            principalTable: "ProjectMethodBindings",
            principalColumn: "ProjectMethodBindingID",
            onDelete: ReferentialAction.Restrict);

        migrationBuilder.AddForeignKey(
            name: "FK_ProjectMethodStatistic_ProjectMethodBindings_TargetProjectM~",
            table: "ProjectMethodStatistic",
            column: "TargetProjectMethodBindingId",
            principalTable: "ProjectMethodBindings",
            principalColumn: "ProjectMethodBindingID",
            onDelete: ReferentialAction.Restrict);

        // This key uses Restrict, whereas the old one cascaded. Deleting a method used to remove
        // its SourceQueues rows automatically; now any queue rows that reference a binding must be
        // removed before the binding itself.
        migrationBuilder.AddForeignKey(
            name: "FK_SourceQueues_ProjectMethodBindings_SourceProjectMethodBindi~",
            table: "SourceQueues",
            column: "SourceProjectMethodBindingId",
            principalTable: "ProjectMethodBindings",
            principalColumn: "ProjectMethodBindingID",
            onDelete: ReferentialAction.Restrict);

        // A binding that any cursor uses as either its source or its target now cannot be deleted.
        // Before this migration, deleting the matching method removed the cursor instead.
        migrationBuilder.AddForeignKey(
            name: "FK_TargetCursors_ProjectMethodBindings_SourceProjectMethodBind~",
            table: "TargetCursors",
            column: "SourceProjectMethodBindingId",
            principalTable: "ProjectMethodBindings",
            principalColumn: "ProjectMethodBindingID",
            onDelete: ReferentialAction.Restrict);

        migrationBuilder.AddForeignKey(
            name: "FK_TargetCursors_ProjectMethodBindings_TargetProjectMethodBind~",
            table: "TargetCursors",
            column: "TargetProjectMethodBindingId",
            principalTable: "ProjectMethodBindings",
            principalColumn: "ProjectMethodBindingID",
            onDelete: ReferentialAction.Restrict);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down mirrors Up in reverse. First the binding keys are dropped using the exact names Up
        // gave them, including the ~ suffix. Then the columns and indexes get their old names
        // back. Finally the keys to IntegrationMethods are restored.
        migrationBuilder.DropForeignKey(
            name: "FK_ExecutionResults_ProjectMethodBindings_SourceProjectMethodB~",
            table: "ExecutionResults");

        migrationBuilder.DropForeignKey(
            name: "FK_ExecutionResults_ProjectMethodBindings_TargetProjectMethodB~",
            table: "ExecutionResults");

        migrationBuilder.DropForeignKey(
            name: "FK_ProjectMethodStatistic_ProjectMethodBindings_SourceProjectM~",
            table: "ProjectMethodStatistic");

        migrationBuilder.DropForeignKey(
            name: "FK_ProjectMethodStatistic_ProjectMethodBindings_TargetProjectM~",
            table: "ProjectMethodStatistic");

        migrationBuilder.DropForeignKey(
            name: "FK_SourceQueues_ProjectMethodBindings_SourceProjectMethodBindi~",
            table: "SourceQueues");

        migrationBuilder.DropForeignKey(
            name: "FK_TargetCursors_ProjectMethodBindings_SourceProjectMethodBind~",
            table: "TargetCursors");

        migrationBuilder.DropForeignKey(
            name: "FK_TargetCursors_ProjectMethodBindings_TargetProjectMethodBind~",
            table: "TargetCursors");

        // The stored values stay as they are, so the same numbers are read as IntegrationMethodID
        // again. The keys re-added at the end require every non-null value to exist in
        // IntegrationMethods.
        migrationBuilder.RenameColumn(
            name: "TargetProjectMethodBindingId",
            table: "TargetCursors",
            newName: "TargetMethodID");

        migrationBuilder.RenameColumn(
            name: "SourceProjectMethodBindingId",
            table: "TargetCursors",
            newName: "SourceMethodID");

        migrationBuilder.RenameIndex(
            name: "IX_TargetCursors_TargetProjectMethodBindingId",
            table: "TargetCursors",
            newName: "IX_TargetCursors_TargetMethodID");

        migrationBuilder.RenameIndex(
            name: "IX_TargetCursors_SourceProjectMethodBindingId",
            table: "TargetCursors",
            newName: "IX_TargetCursors_SourceMethodID");

        // SourceQueues goes back to a single SourceMethodID column and its matching index.
        migrationBuilder.RenameColumn(
            name: "SourceProjectMethodBindingId",
            table: "SourceQueues",
            newName: "SourceMethodID");

        migrationBuilder.RenameIndex(
            name: "IX_SourceQueues_SourceProjectMethodBindingId",
            table: "SourceQueues",
            newName: "IX_SourceQueues_SourceMethodID");

        migrationBuilder.RenameColumn(
            name: "TargetProjectMethodBindingId",
            table: "ProjectMethodStatistic",
            newName: "TargetMethodID");

        migrationBuilder.RenameColumn(
            name: "SourceProjectMethodBindingId",
            table: "ProjectMethodStatistic",
            newName: "SourceMethodID");

        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_TargetProjectMethodBindingId",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_TargetMethodID");

        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_SourceProjectMethodBindingId",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_SourceMethodID");

        // The composite indexes return to the exact names that Up's RenameIndex calls look for, so
        // Up can find them if it is run again.
        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_ProjectMethod_TargetBinding",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_ProjectMethod_TargetMethod");

        migrationBuilder.RenameIndex(
            name: "IX_ProjectMethodStatistic_PM_Target_Source_Bindings",
            table: "ProjectMethodStatistic",
            newName: "IX_ProjectMethodStatistic_PM_Target_Source");

        // ExecutionResults is reverted last, so its keys can be re-added below against the
        // restored column names.
        migrationBuilder.RenameColumn(
            name: "TargetProjectMethodBindingId",
            table: "ExecutionResults",
            newName: "TargetMethodID");

        migrationBuilder.RenameColumn(
            name: "SourceProjectMethodBindingId",
            table: "ExecutionResults",
            newName: "SourceMethodID");

        migrationBuilder.RenameIndex(
            name: "IX_ExecutionResults_TargetProjectMethodBindingId",
            table: "ExecutionResults",
            newName: "IX_ExecutionResults_TargetMethodID");

        migrationBuilder.RenameIndex(
            name: "IX_ExecutionResults_SourceProjectMethodBindingId",
            table: "ExecutionResults",
            newName: "IX_ExecutionResults_SourceMethodID");

        // The old keys are restored under the same names Up drops, which keeps Up repeatable.
        // ExecutionResults and ProjectMethodStatistic keep Restrict in both directions.
        migrationBuilder.AddForeignKey(
            name: "FK_ExecutionResults_IntegrationMethods_SourceMethodID",
            table: "ExecutionResults",
            column: "SourceMethodID",
            principalTable: "IntegrationMethods",
            principalColumn: "IntegrationMethodID",
            onDelete: ReferentialAction.Restrict);

        migrationBuilder.AddForeignKey(
            name: "FK_ExecutionResults_IntegrationMethods_TargetMethodID",
            table: "ExecutionResults",
            column: "TargetMethodID",
            principalTable: "IntegrationMethods",
            principalColumn: "IntegrationMethodID",
            onDelete: ReferentialAction.Restrict);

        migrationBuilder.AddForeignKey(
            name: "FK_ProjectMethodStatistic_IntegrationMethods_SourceMethodID",
            table: "ProjectMethodStatistic",
            column: "SourceMethodID",
            principalTable: "IntegrationMethods",
            principalColumn: "IntegrationMethodID",
            onDelete: ReferentialAction.Restrict);

        migrationBuilder.AddForeignKey(
            name: "FK_ProjectMethodStatistic_IntegrationMethods_TargetMethodID",
            table: "ProjectMethodStatistic",
            column: "TargetMethodID",
            principalTable: "IntegrationMethods",
            principalColumn: "IntegrationMethodID",
            onDelete: ReferentialAction.Restrict);

        // Cascade comes back here: deleting an IntegrationMethods row deletes every SourceQueues
        // row that references it. Up does not do this, so migrating down and back up changes the
        // delete behaviour of these tables.
        migrationBuilder.AddForeignKey(
            name: "FK_SourceQueues_IntegrationMethods_SourceMethodID",
            table: "SourceQueues",
            column: "SourceMethodID",
            principalTable: "IntegrationMethods",
            principalColumn: "IntegrationMethodID",
            onDelete: ReferentialAction.Cascade);

        // A cursor row is deleted along with the method named in its source column.
        migrationBuilder.AddForeignKey(
            name: "FK_TargetCursors_IntegrationMethods_SourceMethodID",
            table: "TargetCursors",
            column: "SourceMethodID",
            principalTable: "IntegrationMethods",
            principalColumn: "IntegrationMethodID",
            onDelete: ReferentialAction.Cascade);

        // With this second cascade, a cursor row is also removed when the method in its target
        // column is deleted. For example, deleting method 12 removes every cursor that holds 12 in
        // either column.
        migrationBuilder.AddForeignKey(
            name: "FK_TargetCursors_IntegrationMethods_TargetMethodID",
            table: "TargetCursors",
            column: "TargetMethodID",
            principalTable: "IntegrationMethods",
            principalColumn: "IntegrationMethodID",
            onDelete: ReferentialAction.Cascade);
    }
}
