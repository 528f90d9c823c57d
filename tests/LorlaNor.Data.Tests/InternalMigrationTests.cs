using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data.Tests;

public class InternalMigrationTests
{
    [Fact]
    public async Task Older_half_start_applies_every_Internal_migration_after_the_stand_in()
    {
        using var app = TestApp.Start();
        using var scope = app.Scope();
        var context = scope.ServiceProvider.GetRequiredService<InternalContextBase>();

        Assert.Equal(context.Database.GetMigrations(), await context.Database.GetAppliedMigrationsAsync());
    }
}
