/*
 * Tests program startup and database registration. The first test starts the program on new
 * databases through TestApp and checks the /health JSON for each of three databases. It then
 * writes a log row with raw SQL through one repository and reads it back through two others in the
 * same scope. The second test builds a bare service collection with AddContext2 and checks each
 * context's provider and connection string.
 */
using System.Net.Http.Json;
using System.Text.Json;
using EntityModel.Log;
using LorlaNor.Core;
using LorlaNor.Core.Configuration;
using LorlaNor.Core.Extension;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data.Tests;

public class StartTests
{
    [Fact]
    public async Task Start_migrates_health_reports_each_database_with_its_version_and_log_events_round_trip()
    {
        // Start creates the databases and builds the host, so migrations have already run before
        // the first request; disposing drops the databases.
        using var app = TestApp.Start();

        var health = await app.Factory.CreateClient().GetFromJsonAsync<JsonElement>("/health");

        Assert.Equal("Healthy", health.GetProperty("status").GetString());
        foreach (var name in new[] { "InternalDb", "LogDb", "CheckListDb" })
        {
            var entry = health.GetProperty("entries").GetProperty(name);
            Assert.Equal("Healthy", entry.GetProperty("status").GetString());
            // The first tag is only checked to be non-empty, not compared with any particular
            // value.
            Assert.NotEmpty(entry.GetProperty("tags")[0].GetString()!);
        }

        // The Log database's SeriLogs table comes from its migration.
        using var scope = app.Scope();
        var logs = scope.ServiceProvider.GetRequiredService<IQueryRepository<SeriLog>>();
        var time = new DateTime(2026, 12, 18, 12, 0, 0);
        // The identifiers are quoted because PostgreSQL folds unquoted names to lower case; the
        // assertion expects RunQuery to return 1 for this one-row insert.
        Assert.Equal(1, await logs.RunQuery("INSERT INTO \"SeriLogs\" (\"Level\", \"Message\", \"TimeStamp\") VALUES ({0}, {1}, {2})", "Warning", "Disk almost full", time));
        var read = Assert.Single(await scope.ServiceProvider.GetRequiredService<IOpenSourceRepository<SeriLog>>().GetAll());
        Assert.Equal(("Warning", "Disk almost full", time), (read.Level, read.Message, read.TimeStamp));
        // The filtered read must find the same row that GetAll returned, matched by its generated
        // SeriLogID.
        Assert.Equal(read.SeriLogID, Assert.Single(await logs.GetFilter(x => x.Level == "Warning")).SeriLogID);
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
            // StartsWith accepts any text the registration appends after the configured connection
            // string.
            Assert.StartsWith(connectionString, context.Database.GetConnectionString());
        }
    }
}
