/*
 * Adds a nullable uuid column named GlobalID to 34 tables of the database behind
 * InternalContextBase, then puts a filtered unique index on each new column; Down reverses both.
 * EF Core finds the class through its Migration attribute. It applies Up when the database is
 * migrated forward past this migration's ID, and Down when it is rolled back below it. Up must
 * create every column before any index that names it, and Down must remove every index before
 * dropping the column under it, so each method makes two passes over the same table list. The
 * table list, its order and the index names are repeated in all four passes and must stay in step
 * when a table is added or removed.
 */
namespace LorlaNor.Data.Migrations.Internal;

using System;

using LorlaNor.Data;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(InternalContextBase))]
[Migration("20260703094550_GlobalIDNullableBaseOnly")]
public partial class GlobalIDNullableBaseOnly : Migration
{
    /// <summary>
    /// Makes two passes over the same tables in the same order: 34 AddColumn calls, then 34
    /// CreateIndex calls. Operations become SQL in the order listed, so moving a CreateIndex above
    /// its AddColumn would make the index name a column that does not exist yet, and the migration
    /// would fail.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The column is nullable and has no default, so PostgreSQL gives every existing row NULL
        // without a value having to be chosen for old data, and the change does not need to
        // rewrite the table. The store type is stated as "uuid" rather than left to the provider's
        // own mapping for Guid.
        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "UserAuthorizationGroups",
            type: "uuid",
            nullable: true);

        // Table names are used exactly as written, including the plural form
        // UserAuthorizationGroupMatchs. Each must match the name already in the schema, or the
        // ALTER TABLE for that step fails.
        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "UserAuthorizationGroupMatchs",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "Translations",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "SystemSettingSections",
            type: "uuid",
            nullable: true);

        // EF Core normally runs a migration's operations inside a transaction, and PostgreSQL can
        // roll back schema changes. If a later step fails, the columns added before it are
        // therefore not normally left behind.
        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "SystemSettings",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "SystemSettingLookups",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "SystemSettingGroups",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "Sources",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "QuerySettings",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectTargets",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "Projects",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectMethodTypes",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectMethods",
            type: "uuid",
            nullable: true);

        // ProjectMethodGroup is the one table in this list named in the singular. The same
        // spelling is repeated in the CreateIndex, DropIndex and DropColumn passes and has to stay
        // identical in all four.
        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectMethodGroup",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectMethodBindings",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectMethodBindingCallbacks",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectMappings",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ProjectMappingFields",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "LicenseCodeCatalogs",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "Languages",
            type: "uuid",
            nullable: true);

        // Every AddColumn in this pass takes the same four arguments and differs only in table. A
        // table can be added by copying one call and changing its table, provided matching
        // CreateIndex, DropIndex and DropColumn entries are added as well.
        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "JobAndObjectMappings",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "IntegrationMethods",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ErpConditions",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ErpConditionLookups",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "ErpConditionFieldTags",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DynamicFormSubmissions",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DynamicForms",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DynamicFormItemLogs",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DataGridValueRegistries",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DataGridSettings",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DataGridRows",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DataGridLookups",
            type: "uuid",
            nullable: true);

        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DataGridColumns",
            type: "uuid",
            nullable: true);

        // Last column added. From here every table in the list has GlobalID, and the index pass
        // can start.
        migrationBuilder.AddColumn<Guid>(
            name: "GlobalID",
            table: "DataGridCells",
            type: "uuid",
            nullable: true);

        // Each index is unique but filtered to non-null values, so the rule binds only rows that
        // carry a GlobalID. For example, two UserAuthorizationGroups rows both holding NULL are
        // accepted, but giving a second row the same uuid as the first is rejected with a unique
        // violation on insert or update. Every row is NULL right after the AddColumn pass, so
        // building the index here finds no duplicates.
        migrationBuilder.CreateIndex(
            name: "UX_UserAuthorizationGroup_GlobalID",
            table: "UserAuthorizationGroups",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        // A plain PostgreSQL unique index already treats NULLs as distinct. The filter's practical
        // effect is to leave the NULL rows out of the index; the uniqueness rule for set values is
        // the same either way.
        migrationBuilder.CreateIndex(
            name: "UX_UserAuthorizationGroupMatch_GlobalID",
            table: "UserAuthorizationGroupMatchs",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        // Index names follow UX_<singular entity>_GlobalID. Down drops them by these exact
        // strings, so renaming one here means renaming it there too.
        migrationBuilder.CreateIndex(
            name: "UX_Translation_GlobalID",
            table: "Translations",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        // The filter is raw SQL passed through unchanged, which is why the column name is wrapped
        // in escaped double quotes. PostgreSQL folds unquoted identifiers to lower case, so the
        // mixed-case column GlobalID would not be found without them.
        migrationBuilder.CreateIndex(
            name: "UX_SystemSettingSection_GlobalID",
            table: "SystemSettingSections",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_SystemSetting_GlobalID",
            table: "SystemSettings",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_SystemSettingLookup_GlobalID",
            table: "SystemSettingLookups",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_SystemSettingGroup_GlobalID",
            table: "SystemSettingGroups",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_Source_GlobalID",
            table: "Sources",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_QuerySetting_GlobalID",
            table: "QuerySettings",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ProjectTarget_GlobalID",
            table: "ProjectTargets",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_Project_GlobalID",
            table: "Projects",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ProjectMethodType_GlobalID",
            table: "ProjectMethodTypes",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ProjectMethod_GlobalID",
            table: "ProjectMethods",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        // Here the entity part of the index name and the table name are the same word, because the
        // table itself is singular.
        migrationBuilder.CreateIndex(
            name: "UX_ProjectMethodGroup_GlobalID",
            table: "ProjectMethodGroup",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ProjectMethodBinding_GlobalID",
            table: "ProjectMethodBindings",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        // At 40 characters this is the longest index name in the list, well under PostgreSQL's
        // 63-byte identifier limit. No name here is truncated, so Down can find each index by the
        // same string.
        migrationBuilder.CreateIndex(
            name: "UX_ProjectMethodBindingCallback_GlobalID",
            table: "ProjectMethodBindingCallbacks",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ProjectMapping_GlobalID",
            table: "ProjectMappings",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ProjectMappingField_GlobalID",
            table: "ProjectMappingFields",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_LicenseCodeCatalog_GlobalID",
            table: "LicenseCodeCatalogs",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_Language_GlobalID",
            table: "Languages",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_JobAndObjectMapping_GlobalID",
            table: "JobAndObjectMappings",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_IntegrationMethod_GlobalID",
            table: "IntegrationMethods",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ErpCondition_GlobalID",
            table: "ErpConditions",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ErpConditionLookup_GlobalID",
            table: "ErpConditionLookups",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_ErpConditionFieldTag_GlobalID",
            table: "ErpConditionFieldTags",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        // Once this index exists, code that copies a row into the same table together with its
        // GlobalID hits the unique rule. The copy needs a new uuid or NULL.
        migrationBuilder.CreateIndex(
            name: "UX_DynamicFormSubmission_GlobalID",
            table: "DynamicFormSubmissions",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_DynamicForm_GlobalID",
            table: "DynamicForms",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_DynamicFormItemLog_GlobalID",
            table: "DynamicFormItemLogs",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_DataGridValueRegistry_GlobalID",
            table: "DataGridValueRegistries",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_DataGridSetting_GlobalID",
            table: "DataGridSettings",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_DataGridRow_GlobalID",
            table: "DataGridRows",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_DataGridLookup_GlobalID",
            table: "DataGridLookups",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "UX_DataGridColumn_GlobalID",
            table: "DataGridColumns",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");

        // Last index. When Up returns, each of the 34 tables has a nullable GlobalID guarded by
        // its own unique index, and nothing in this migration fills in values for existing rows.
        migrationBuilder.CreateIndex(
            name: "UX_DataGridCell_GlobalID",
            table: "DataGridCells",
            column: "GlobalID",
            unique: true,
            filter: "\"GlobalID\" IS NOT NULL");
    }

    /// <summary>
    /// Mirrors Up in two passes, each in Up's table order: all 34 DropIndex calls first, then all
    /// 34 DropColumn calls. PostgreSQL removes indexes along with a dropped column, so if the order
    /// were swapped, a later DropIndex would name an index that no longer exists and fail.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Each DropIndex gives the index name chosen in Up together with its table. The names are
        // set by hand rather than generated, so they must match character for character.
        migrationBuilder.DropIndex(
            name: "UX_UserAuthorizationGroup_GlobalID",
            table: "UserAuthorizationGroups");

        migrationBuilder.DropIndex(
            name: "UX_UserAuthorizationGroupMatch_GlobalID",
            table: "UserAuthorizationGroupMatchs");

        migrationBuilder.DropIndex(
            name: "UX_Translation_GlobalID",
            table: "Translations");

        migrationBuilder.DropIndex(
            name: "UX_SystemSettingSection_GlobalID",
            table: "SystemSettingSections");

        migrationBuilder.DropIndex(
            name: "UX_SystemSetting_GlobalID",
            table: "SystemSettings");

        migrationBuilder.DropIndex(
            name: "UX_SystemSettingLookup_GlobalID",
            table: "SystemSettingLookups");

        migrationBuilder.DropIndex(
            name: "UX_SystemSettingGroup_GlobalID",
            table: "SystemSettingGroups");

        migrationBuilder.DropIndex(
            name: "UX_Source_GlobalID",
            table: "Sources");

        migrationBuilder.DropIndex(
            name: "UX_QuerySetting_GlobalID",
            table: "QuerySettings");

        migrationBuilder.DropIndex(
            name: "UX_ProjectTarget_GlobalID",
            table: "ProjectTargets");

        migrationBuilder.DropIndex(
            name: "UX_Project_GlobalID",
            table: "Projects");

        migrationBuilder.DropIndex(
            name: "UX_ProjectMethodType_GlobalID",
            table: "ProjectMethodTypes");

        migrationBuilder.DropIndex(
            name: "UX_ProjectMethod_GlobalID",
            table: "ProjectMethods");

        migrationBuilder.DropIndex(
            name: "UX_ProjectMethodGroup_GlobalID",
            table: "ProjectMethodGroup");

        migrationBuilder.DropIndex(
            name: "UX_ProjectMethodBinding_GlobalID",
            table: "ProjectMethodBindings");

        migrationBuilder.DropIndex(
            name: "UX_ProjectMethodBindingCallback_GlobalID",
            table: "ProjectMethodBindingCallbacks");

        migrationBuilder.DropIndex(
            name: "UX_ProjectMapping_GlobalID",
            table: "ProjectMappings");

        migrationBuilder.DropIndex(
            name: "UX_ProjectMappingField_GlobalID",
            table: "ProjectMappingFields");

        migrationBuilder.DropIndex(
            name: "UX_LicenseCodeCatalog_GlobalID",
            table: "LicenseCodeCatalogs");

        migrationBuilder.DropIndex(
            name: "UX_Language_GlobalID",
            table: "Languages");

        migrationBuilder.DropIndex(
            name: "UX_JobAndObjectMapping_GlobalID",
            table: "JobAndObjectMappings");

        migrationBuilder.DropIndex(
            name: "UX_IntegrationMethod_GlobalID",
            table: "IntegrationMethods");

        migrationBuilder.DropIndex(
            name: "UX_ErpCondition_GlobalID",
            table: "ErpConditions");

        migrationBuilder.DropIndex(
            name: "UX_ErpConditionLookup_GlobalID",
            table: "ErpConditionLookups");

        migrationBuilder.DropIndex(
            name: "UX_ErpConditionFieldTag_GlobalID",
            table: "ErpConditionFieldTags");

        migrationBuilder.DropIndex(
            name: "UX_DynamicFormSubmission_GlobalID",
            table: "DynamicFormSubmissions");

        migrationBuilder.DropIndex(
            name: "UX_DynamicForm_GlobalID",
            table: "DynamicForms");

        migrationBuilder.DropIndex(
            name: "UX_DynamicFormItemLog_GlobalID",
            table: "DynamicFormItemLogs");

        migrationBuilder.DropIndex(
            name: "UX_DataGridValueRegistry_GlobalID",
            table: "DataGridValueRegistries");

        migrationBuilder.DropIndex(
            name: "UX_DataGridSetting_GlobalID",
            table: "DataGridSettings");

        migrationBuilder.DropIndex(
            name: "UX_DataGridRow_GlobalID",
            table: "DataGridRows");

        migrationBuilder.DropIndex(
            name: "UX_DataGridLookup_GlobalID",
            table: "DataGridLookups");

        migrationBuilder.DropIndex(
            name: "UX_DataGridColumn_GlobalID",
            table: "DataGridColumns");

        // Last index removed. No index now refers to GlobalID, so the columns can be dropped.
        migrationBuilder.DropIndex(
            name: "UX_DataGridCell_GlobalID",
            table: "DataGridCells");

        // Dropping the column discards every GlobalID value written since Up ran. Running Up again
        // brings the column back with NULL in every row, not with the earlier values.
        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "UserAuthorizationGroups");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "UserAuthorizationGroupMatchs");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "Translations");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "SystemSettingSections");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "SystemSettings");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "SystemSettingLookups");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "SystemSettingGroups");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "Sources");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "QuerySettings");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectTargets");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "Projects");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectMethodTypes");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectMethods");

        // Uses the same singular table name as Up's ProjectMethodGroup entries. A mismatch would
        // stop the rollback with an error and leave this column in place.
        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectMethodGroup");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectMethodBindings");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectMethodBindingCallbacks");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectMappings");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ProjectMappingFields");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "LicenseCodeCatalogs");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "Languages");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "JobAndObjectMappings");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "IntegrationMethods");

        // PostgreSQL drops a column by marking it removed rather than rewriting the table, so this
        // pass stays quick on large tables. The space is reclaimed only as rows are later
        // rewritten.
        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ErpConditions");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ErpConditionLookups");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "ErpConditionFieldTags");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DynamicFormSubmissions");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DynamicForms");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DynamicFormItemLogs");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DataGridValueRegistries");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DataGridSettings");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DataGridRows");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DataGridLookups");

        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DataGridColumns");

        // After this last drop, the 34 tables are back to the schema they had before Up, apart
        // from the GlobalID data that is now gone.
        migrationBuilder.DropColumn(
            name: "GlobalID",
            table: "DataGridCells");
    }
}
