/*
 * Starts a fresh TestApp and checks that every CheckList migration is recorded as applied. It then
 * writes one CheckListLog through the repository and reads it back, both as an entity and as raw
 * column text.
 */
using EntityModel.CheckList;
using LorlaNor.Core;
using LorlaNor.Core.Domain.Internal.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data.Tests;

public class CheckListMigrationTests
{
    [Fact]
    public async Task Start_applies_every_CheckList_migration_to_the_stand_in_and_a_log_round_trips()
    {
        using var app = TestApp.Start();
        using var scope = app.Scope();
        var context = scope.ServiceProvider.GetRequiredService<CheckListContextBase>();

        Assert.Equal(context.Database.GetMigrations(), await context.Database.GetAppliedMigrationsAsync());

        var logs = scope.ServiceProvider.GetRequiredService<IRepository<CheckListLog>>();
        await logs.Add(new CheckListLog { UniqueID = "A-1", OperationType = OperationType.Delete, IsCallback = true, SourceID = 7 });
        var read = Assert.Single(await logs.GetFilter(x => x.UniqueID == "A-1"));
        Assert.Equal((OperationType.Delete, true, 7), (read.OperationType, read.IsCallback, read.SourceID));
        // Reading the raw column gives the text "Delete", so OperationType is stored by its name,
        // not by its number.
        Assert.Equal("Delete", Assert.Single(await logs.SqlQuery<string>("SELECT \"OperationType\" AS \"Value\" FROM \"CheckListLogs\"")));
    }
}
