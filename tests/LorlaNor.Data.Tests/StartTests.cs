using System.Net.Http.Json;
using System.Text.Json;
using LorlaNor.Core.Configuration;
using LorlaNor.Core.Extension;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data.Tests;

public class StartTests
{
    [Fact]
    public async Task Start_migrates_and_health_reports_each_database_with_its_version()
    {
        using var app = TestApp.Start();

        var health = await app.Factory.CreateClient().GetFromJsonAsync<JsonElement>("/health");

        Assert.Equal("Healthy", health.GetProperty("status").GetString());
        foreach (var name in new[] { "InternalDb", "LogDb", "CheckListDb" })
        {
            var entry = health.GetProperty("entries").GetProperty(name);
            Assert.Equal("Healthy", entry.GetProperty("status").GetString());
            Assert.NotEmpty(entry.GetProperty("tags")[0].GetString()!);
        }
    }

    [Fact]
    public void AddContext2_registers_the_contexts_on_SQL_Server_with_their_connection_strings()
    {
        var config = new DbConfig
        {
            ConnectionStringInternal = "Data Source=internal-host;Initial Catalog=Internal",
            ConnectionStringLog = "Data Source=log-host;Initial Catalog=Log",
            ConnectionStringChecklist = "Data Source=checklist-host;Initial Catalog=CheckList",
        };
        using var provider = new ServiceCollection().AddContext2(config).BuildServiceProvider();
        using var scope = provider.CreateScope();

        var contexts = new (DbContext Context, string ConnectionString)[]
        {
            (scope.ServiceProvider.GetRequiredService<InternalContextBase>(), config.ConnectionStringInternal),
            (scope.ServiceProvider.GetRequiredService<LogContextBase>(), config.ConnectionStringLog),
            (scope.ServiceProvider.GetRequiredService<CheckListContextBase>(), config.ConnectionStringChecklist),
        };
        foreach (var (context, connectionString) in contexts)
        {
            Assert.Equal("Microsoft.EntityFrameworkCore.SqlServer", context.Database.ProviderName);
            Assert.StartsWith(connectionString, context.Database.GetConnectionString());
        }
    }
}
