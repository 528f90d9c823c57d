/*
 * Reshapes the ProjectMethods table so that a project method no longer points at source and target
 * integration methods through its own columns. Up drops the two foreign keys and their indexes to
 * IntegrationMethods and adds four non-null integer columns. It copies each row's EntityType from
 * the integration method named by SourceMethodID, then drops that column and the other legacy
 * columns, and finally enforces unique method names per project. The order in Up matters:
 * EntityType must exist before the copy, and SourceMethodID must still exist during it. Down
 * restores the old schema but not the old data, so re-added columns come back as null or as their
 * defaults.
 */
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class ProjectMethodEntityFlowAndUnique : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraints and indexes on SourceMethodID and TargetMethodID are removed first,
            // because both columns are dropped later in Up, after the data copy has read
            // SourceMethodID.
            migrationBuilder.DropForeignKey(
                name: "FK_ProjectMethods_IntegrationMethods_SourceMethodID",
                table: "ProjectMethods");

            migrationBuilder.DropForeignKey(
                name: "FK_ProjectMethods_IntegrationMethods_TargetMethodID",
                table: "ProjectMethods");

            migrationBuilder.DropIndex(
                name: "IX_ProjectMethods_SourceMethodID",
                table: "ProjectMethods");

            migrationBuilder.DropIndex(
                name: "IX_ProjectMethods_TargetMethodID",
                table: "ProjectMethods");

            // Existing rows get 0 here; the UPDATE below overwrites this value only for rows whose
            // source method can be found.
            migrationBuilder.AddColumn<int>(
                name: "EntityType",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "FlowType",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SourceRunMode",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Unlike the other new columns, this one defaults to 1, so every existing row starts
            // with a parallelism of one rather than zero.
            migrationBuilder.AddColumn<int>(
                name: "SourceMaxDegreeOfParallelism",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 1);

            // Copies the entity type from the linked integration method, for example a method with
            // SourceMethodID 7 takes EntityType 3 if integration method 7 has EntityType 3. Rows
            // with a null SourceMethodID, or with no matching integration method, keep the default
            // 0. This must run before SourceMethodID is dropped below.
            migrationBuilder.Sql(@"
UPDATE ""ProjectMethods"" AS pm
SET ""EntityType"" = im.""EntityType""
FROM ""IntegrationMethods"" AS im
WHERE pm.""SourceMethodID"" IS NOT NULL
  AND pm.""SourceMethodID"" = im.""IntegrationMethodID"";
");

            // The legacy columns are dropped with their data; Down re-adds them empty, so values
            // removed here cannot be recovered by rolling back.
            migrationBuilder.DropColumn(
                name: "CheckScript",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "DbPackageSize",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "InfoMethodID",
                table: "ProjectMethods");

            // SourceMethodID is dropped only now, because the UPDATE above still needed to read
            // it.
            migrationBuilder.DropColumn(
                name: "SourceMethodID",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "Status",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "UniqueScript",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "RunType",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "SourcePackageSize",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "TargetPackageSize",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "TargetMethodID",
                table: "ProjectMethods");

            // Creating this index fails if two methods in the same project already share a name.
            // PostgreSQL treats NULL names as distinct, so several unnamed methods in one project
            // do not collide.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethods_ProjectID_ProjectMethodName",
                table: "ProjectMethods",
                columns: new[] { "ProjectID", "ProjectMethodName" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down runs the steps of Up in reverse order: it drops the unique index and the new
            // columns before re-adding the old ones.
            migrationBuilder.DropIndex(
                name: "IX_ProjectMethods_ProjectID_ProjectMethodName",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "EntityType",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "FlowType",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "SourceRunMode",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "SourceMaxDegreeOfParallelism",
                table: "ProjectMethods");

            // The non-null columns come back with defaults of 0 or false, and the nullable ones
            // come back as null. None of their former values are restored.
            migrationBuilder.AddColumn<string>(
                name: "CheckScript",
                table: "ProjectMethods",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "DbPackageSize",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "InfoMethodID",
                table: "ProjectMethods",
                type: "integer",
                nullable: true);

            // On rollback SourceMethodID is null on every row, so the link that Up copied into
            // EntityType is not rebuilt.
            migrationBuilder.AddColumn<int>(
                name: "SourceMethodID",
                table: "ProjectMethods",
                type: "integer",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "Status",
                table: "ProjectMethods",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "UniqueScript",
                table: "ProjectMethods",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "RunType",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SourcePackageSize",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "TargetPackageSize",
                table: "ProjectMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "TargetMethodID",
                table: "ProjectMethods",
                type: "integer",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethods_SourceMethodID",
                table: "ProjectMethods",
                column: "SourceMethodID");

            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethods_TargetMethodID",
                table: "ProjectMethods",
                column: "TargetMethodID");

            // Because the re-added ID columns hold only nulls, these foreign keys can be created
            // without any row violating them.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethods_IntegrationMethods_SourceMethodID",
                table: "ProjectMethods",
                column: "SourceMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID");

            // Only the target key cascades on delete; the source key above uses the default
            // referential action.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethods_IntegrationMethods_TargetMethodID",
                table: "ProjectMethods",
                column: "TargetMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
