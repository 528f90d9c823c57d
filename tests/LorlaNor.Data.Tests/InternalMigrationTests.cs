using EntityModel.Internal;
using LorlaNor.Core;
using Microsoft.EntityFrameworkCore;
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
        Assert.Equal(database.GetMigrations(), await database.GetAppliedMigrationsAsync());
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
        var projectId = (await methods.SqlQuery<int>(
            "WITH s AS (INSERT INTO \"Sources\" (\"CreatedAt\", \"IsConditionable\", \"OriginType\", \"SourceStatus\") VALUES (now(), false, 0, true) RETURNING \"SourceID\") " +
            "INSERT INTO \"Projects\" (\"ErpSourceID\", \"CreatedAt\", \"LaslorlaNorTime\") SELECT \"SourceID\", now(), now() FROM s RETURNING \"ProjectID\" AS \"Value\"")).Single();
        var method = new ProjectMethod { ProjectID = projectId, ProjectMethodName = "Orders" };
        await methods.Add(method);
        var mappings = sp.GetRequiredService<IRepository<ProjectMapping>>();
        await mappings.Add(new ProjectMapping { ProjectID = projectId, ProjectMethodID = method.ProjectMethodID, MappingKey = "order" });

        var mapping = await mappings.Table.AsNoTracking().Include(x => x.ProjectMethod).SingleAsync(x => x.MappingKey == "order");
        Assert.Equal("Orders", mapping.ProjectMethod!.ProjectMethodName);

        await Assert.ThrowsAsync<DbUpdateException>(() => settings.Add(new Setting { GroupKey = "General", Key = "Theme" }));
    }
}
