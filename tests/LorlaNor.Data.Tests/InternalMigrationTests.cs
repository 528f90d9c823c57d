/*
 * Checks the Internal migrations against real databases. The first test starts a fresh TestApp,
 * expects every migration applied with DropDynamicFormFeature as the newest, and writes rows
 * through the repositories. The other tests take a context from TestApp.InternalAt at one
 * migration and insert rows with fixed ids by raw SQL in that migration's schema. They then move
 * forward or back with IMigrator.MigrateAsync and read what the data migration left. Each passes
 * its context to TestApp.Drop in finally, so that call runs even when an assertion fails.
 */
using EntityModel.Internal;
using LorlaNor.Core;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data.Tests;

public class InternalMigrationTests
{
    [Fact]
    public async Task Start_applies_every_Internal_migration_up_to_DropDynamicFormFeature_and_the_entity_tables_take_rows()
    {
        using var app = TestApp.Start();
        using var scope = app.Scope();
        var sp = scope.ServiceProvider;

        var database = sp.GetRequiredService<InternalContextBase>().Database;
        // GetAppliedMigrationsAsync reads the history table, so equal lists mean that every
        // migration in the assembly was applied, in the same order.
        Assert.Equal(database.GetMigrations(), await database.GetAppliedMigrationsAsync());
        // Adding a migration makes this check fail until the name here is changed to the new last
        // one.
        Assert.Equal("20260812120000_DropDynamicFormFeature", database.GetMigrations().Last());

        // A Setting without GroupKey takes the column default "General"; GroupKey and Key are unique.
        var settings = sp.GetRequiredService<IRepository<Setting>>();
        var setting = new Setting { Key = "Theme", Value = "dark" };
        await settings.Add(setting);
        Assert.Equal("General", (await settings.First(x => x.SettingID == setting.SettingID))!.GroupKey);

        var modules = sp.GetRequiredService<IRepository<ModuleDescription>>();
        await modules.Add(new ModuleDescription { ModuleKey = "mapping", Title = "Mapping", ContentMarkdown = "# Mapping" });
        Assert.Equal("Mapping", (await modules.First(x => x.ModuleKey == "mapping"))!.Title);

        // ProjectMethods.ProjectID references Projects (and that Sources), which no entity maps.
        var methods = sp.GetRequiredService<IRepository<ProjectMethod>>();
        // This single statement inserts a Source and passes its new SourceID to the Project as
        // ErpSourceID. The id is returned as "Value", the column name from which SqlQuery<int>
        // reads a scalar.
        var projectId = (await methods.SqlQuery<int>(
            "WITH s AS (INSERT INTO \"Sources\" (\"CreatedAt\", \"IsConditionable\", \"OriginType\", \"SourceStatus\") VALUES (now(), false, 0, true) RETURNING \"SourceID\") " +
            "INSERT INTO \"Projects\" (\"ErpSourceID\", \"CreatedAt\", \"LaslorlaNorTime\") SELECT \"SourceID\", now(), now() FROM s RETURNING \"ProjectID\" AS \"Value\"")).Single();
        var method = new ProjectMethod { ProjectID = projectId, ProjectMethodName = "Orders" };
        await methods.Add(method);
        var mappings = sp.GetRequiredService<IRepository<ProjectMapping>>();
        await mappings.Add(new ProjectMapping { ProjectID = projectId, ProjectMethodID = method.ProjectMethodID, MappingKey = "order" });

        // AsNoTracking with Include loads the ProjectMethod from the database and not from tracked
        // objects, so the name shows that the key links the two rows.
        var mapping = await mappings.Table.AsNoTracking().Include(x => x.ProjectMethod).SingleAsync(x => x.MappingKey == "order");
        Assert.Equal("Orders", mapping.ProjectMethod!.ProjectMethodName);

        // The first setting took GroupKey "General", so a second "General"/"Theme" pair breaks
        // that uniqueness and saving fails.
        await Assert.ThrowsAsync<DbUpdateException>(() => settings.Add(new Setting { GroupKey = "General", Key = "Theme" }));
    }

    [Fact]
    public async Task Migrations_adding_a_required_method_id_fill_it_on_existing_rows()
    {
        // TargetCursors.ProjectMethodID comes from the project method of the cursor's source and target.
        var context = TestApp.InternalAt("20260325124559_RemoveBusinessKey2FromExecutionResult");
        try
        {
            // The cursor names source method 1 and target method 2, the same pair that project
            // method 5 has, so the migration must fill ProjectMethodID with 5. Id 5 is used so it
            // cannot be confused with the 1s and 2s.
            await context.Database.ExecuteSqlRawAsync(
                "INSERT INTO \"Sources\" (\"SourceID\", \"CreatedAt\", \"IsConditionable\", \"IsPrivate\", \"SourceStatus\") VALUES (1, now(), false, false, true);" +
                "INSERT INTO \"SourceMethods\" (\"SourceMethodID\", \"SourceID\", \"Active\", \"CreatedAt\", \"IsPrivate\") VALUES (1, 1, true, now(), false), (2, 1, true, now(), false);" +
                "INSERT INTO \"Projects\" (\"ProjectID\", \"FirstSourceID\", \"SecondSourceID\", \"CreatedAt\", \"LaslorlaNorTime\", \"Status\") VALUES (1, 1, 1, now(), now(), true);" +
                "INSERT INTO \"ProjectMethods\" (\"ProjectMethodID\", \"ProjectID\", \"SourceMethodID\", \"TargetMethodID\", \"CanBeAddedToTheGroupOnce\", \"CanBelongToOnlyOneMethodGroup\", \"ControlCondition\", \"CreatedAt\", " +
                "\"DbPackageSize\", \"IsPrivate\", \"ManuallyMaxTriggerDailyLimit\", \"ManuallyTriggerLimitSecond\", \"ManuallyTriggeredCount\", \"RunType\", \"SourcePackageSize\", \"Status\", \"TargetPackageSize\") " +
                "VALUES (5, 1, 1, 2, false, false, false, now(), 0, false, 0, 0, 0, 0, 0, true, 0);" +
                "INSERT INTO \"TargetCursors\" (\"SourceMethodID\", \"TargetMethodID\", \"ContextType\", \"CreatedAt\", \"EntityName\", \"LastProcessedQueueId\") VALUES (1, 2, 0, now(), 'Order', 42);");
            // MigrateAsync with a later migration id applies every migration between the current
            // one and that id.
            await context.GetService<IMigrator>().MigrateAsync("20260326110026_ProjectMethodIDAddedToTargetCursor");
            // Assert.Single also checks that the migration neither added nor removed cursors.
            Assert.Equal(5, Assert.Single(await context.Database.SqlQueryRaw<int>("SELECT \"ProjectMethodID\" AS \"Value\" FROM \"TargetCursors\"").ToListAsync()));
        }
        finally
        {
            TestApp.Drop(context);
        }

        // ProjectMethodStatistic.SourceMethodID comes from the cursor of the statistic's project method and target.
        context = TestApp.InternalAt("20260411151919_ProjectMethodEntityFlowAndUnique");
        try
        {
            // The cursor ties project method 5 and target method 2 to source method 1. The
            // statistic has the same project method and target, so its new SourceMethodID must be
            // 1.
            await context.Database.ExecuteSqlRawAsync(
                "INSERT INTO \"Sources\" (\"SourceID\", \"CreatedAt\", \"IsConditionable\", \"IsPrivate\", \"OriginType\", \"SourceStatus\") VALUES (1, now(), false, false, 0, true);" +
                "INSERT INTO \"IntegrationMethods\" (\"IntegrationMethodID\", \"SourceID\", \"CreatedAt\", \"EntityType\", \"IsLookup\", \"OperationKind\") VALUES (1, 1, now(), 0, false, 0), (2, 1, now(), 0, false, 1);" +
                "INSERT INTO \"Projects\" (\"ProjectID\", \"CreatedAt\", \"LaslorlaNorTime\", \"Status\") VALUES (1, now(), now(), true);" +
                "INSERT INTO \"ProjectMethods\" (\"ProjectMethodID\", \"ProjectID\", \"CanBeAddedToTheGroupOnce\", \"CanBelongToOnlyOneMethodGroup\", \"ControlCondition\", \"CreatedAt\", \"EntityType\", \"FlowType\", \"IsPrivate\", " +
                "\"ManuallyMaxTriggerDailyLimit\", \"ManuallyTriggerLimitSecond\", \"ManuallyTriggeredCount\", \"SourceMaxDegreeOfParallelism\", \"SourceRunMode\", \"TargetMaxDegreeOfParallelism\", \"TargetRunMode\") " +
                "VALUES (5, 1, false, false, false, now(), 0, 0, false, 0, 0, 0, 1, 0, 1, 0);" +
                "INSERT INTO \"TargetCursors\" (\"ProjectMethodID\", \"SourceMethodID\", \"TargetMethodID\", \"ContextType\", \"CreatedAt\", \"EntityName\", \"LastProcessedQueueId\") VALUES (5, 1, 2, 0, now(), 'Order', 42);" +
                "INSERT INTO \"ProjectMethodStatistic\" (\"ProjectMethodID\", \"TargetMethodID\", \"AverageSourceResponseTime\", \"AverageTargetResponseTime\", \"CreatedAt\", \"ErrorTransactionCount\", \"RecordCount\", \"SuccessfulTransactionCount\") " +
                "VALUES (5, 2, 0, 0, now(), 0, 7, 7);");
            await context.GetService<IMigrator>().MigrateAsync("20260412120823_AddSourceMethodIdToProjectMethodStatistic");
            Assert.Equal(1, Assert.Single(await context.Database.SqlQueryRaw<int>("SELECT \"SourceMethodID\" AS \"Value\" FROM \"ProjectMethodStatistic\"").ToListAsync()));
        }
        finally
        {
            TestApp.Drop(context);
        }
    }

    [Fact]
    public async Task RunMode_migration_moves_a_bindings_run_mode_and_parallelism_to_its_method_and_back_on_rollback()
    {
        var context = TestApp.InternalAt("20260327071258_ContextTypeAddedToExecutionResult");
        try
        {
            // The binding holds RunMode 2 and MaxDegreeOfParallelism 4; the two values differ, so
            // each can be seen landing in its own column.
            await context.Database.ExecuteSqlRawAsync(
                "INSERT INTO \"Sources\" (\"SourceID\", \"CreatedAt\", \"IsConditionable\", \"IsPrivate\", \"SourceStatus\") VALUES (1, now(), false, false, true); " +
                "INSERT INTO \"SourceMethods\" (\"SourceMethodID\", \"SourceID\", \"Active\", \"CreatedAt\", \"IsPrivate\") VALUES (1, 1, true, now(), false); " +
                "INSERT INTO \"Projects\" (\"ProjectID\", \"FirstSourceID\", \"SecondSourceID\", \"CreatedAt\", \"LaslorlaNorTime\", \"Status\") VALUES (1, 1, 1, now(), now(), true); " +
                "INSERT INTO \"ProjectMethods\" (\"ProjectMethodID\", \"ProjectID\", \"TargetMethodID\", \"CanBeAddedToTheGroupOnce\", \"CanBelongToOnlyOneMethodGroup\", \"ControlCondition\", \"CreatedAt\", \"DbPackageSize\", \"IsPrivate\", " +
                "\"ManuallyMaxTriggerDailyLimit\", \"ManuallyTriggerLimitSecond\", \"ManuallyTriggeredCount\", \"RunType\", \"SourcePackageSize\", \"Status\", \"TargetPackageSize\") VALUES (1, 1, 1, false, false, false, now(), 0, false, 0, 0, 0, 0, 0, true, 0); " +
                "INSERT INTO \"ProjectMethodTargetBindings\" (\"ProjectMethodID\", \"TargetMethodID\", \"CreatedAt\", \"ExecutionOrder\", \"IsActive\", \"MaxDegreeOfParallelism\", \"RunMode\", \"TargetPackageSize\") VALUES (1, 1, now(), 1, true, 4, 2, 0)");
            var migrator = context.GetService<IMigrator>();

            // Going forward, the two values move to the method's TargetRunMode and
            // TargetMaxDegreeOfParallelism. PostgreSQL's || turns the integers into text, giving
            // "2/4".
            await migrator.MigrateAsync("20260327072950_RunModeAndMaxDegreeOfParallessimRemovedFromProjectMethodTargetBindingAddedProjectMethod");
            Assert.Equal("2/4", await context.Database.SqlQueryRaw<string>(
                "SELECT \"TargetRunMode\" || '/' || \"TargetMaxDegreeOfParallelism\" AS \"Value\" FROM \"ProjectMethods\"").SingleAsync());

            // Migrating back to the starting migration runs the Down step, which must restore both
            // values on the binding instead of defaults.
            await migrator.MigrateAsync("20260327071258_ContextTypeAddedToExecutionResult");
            Assert.Equal("2/4", await context.Database.SqlQueryRaw<string>(
                "SELECT \"RunMode\" || '/' || \"MaxDegreeOfParallelism\" AS \"Value\" FROM \"ProjectMethodTargetBindings\"").SingleAsync());
        }
        finally
        {
            TestApp.Drop(context);
        }
    }

    [Fact]
    public async Task Rolling_back_ProjectMethodEntityFlowAndUnique_keeps_the_project_methods()
    {
        var context = TestApp.InternalAt("20260411151919_ProjectMethodEntityFlowAndUnique");
        try
        {
            // Inserts one named project method, to see whether rolling back to
            // CreateIntegrationMethodsTable keeps the row and not only the table.
            await context.Database.ExecuteSqlRawAsync(
                "INSERT INTO \"Projects\" (\"ProjectID\", \"CreatedAt\", \"LaslorlaNorTime\", \"Status\") VALUES (1, now(), now(), true); " +
                "INSERT INTO \"ProjectMethods\" (\"ProjectID\", \"ProjectMethodName\", \"CanBeAddedToTheGroupOnce\", \"CanBelongToOnlyOneMethodGroup\", \"ControlCondition\", \"CreatedAt\", \"EntityType\", \"FlowType\", \"IsPrivate\", " +
                "\"ManuallyMaxTriggerDailyLimit\", \"ManuallyTriggerLimitSecond\", \"ManuallyTriggeredCount\", \"SourceMaxDegreeOfParallelism\", \"SourceRunMode\", \"TargetMaxDegreeOfParallelism\", \"TargetRunMode\") " +
                "VALUES (1, 'Orders', false, false, false, now(), 0, 0, false, 0, 0, 0, 1, 0, 1, 0)");

            // The rollback runs the Down step of ProjectMethodEntityFlowAndUnique and of any
            // migration between it and CreateIntegrationMethodsTable.
            await context.GetService<IMigrator>().MigrateAsync("20260411120035_CreateIntegrationMethodsTable");

            // SingleAsync also fails if the rollback duplicated or lost the row.
            Assert.Equal("Orders", await context.Database.SqlQueryRaw<string>("SELECT \"ProjectMethodName\" AS \"Value\" FROM \"ProjectMethods\"").SingleAsync());
        }
        finally
        {
            TestApp.Drop(context);
        }
    }
}
