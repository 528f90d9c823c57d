using LorlaNor.Core.Configuration;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorlaNor.Data.Tests;

/// <summary>
/// The program as Program.cs builds it, on three new databases of the PostgreSQL server that
/// .ci/run starts; the databases are dropped on Dispose.
/// </summary>
public sealed class TestApp : IDisposable
{
    public const string Server = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres";

    public WebApplicationFactory<Program> Factory { get; }
    public DbConfig Config { get; }

    private TestApp(DbConfig config)
    {
        Config = config;
        Factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
        {
            builder.UseSetting("DbConfig:ConnectionStringInternal", config.ConnectionStringInternal);
            builder.UseSetting("DbConfig:ConnectionStringLog", config.ConnectionStringLog);
            builder.UseSetting("DbConfig:ConnectionStringChecklist", config.ConnectionStringChecklist);
        });
    }

    /// <summary>
    /// Makes the databases, loads the stand-ins of stubs/ and starts the program, which migrates.
    /// </summary>
    public static TestApp Start()
    {
        var name = "lorlanor_test_" + Guid.NewGuid().ToString("N")[..8];
        var config = new DbConfig
        {
            ConnectionStringInternal = CreateDatabase(name + "_internal"),
            ConnectionStringLog = CreateDatabase(name + "_log"),
            ConnectionStringChecklist = CreateDatabase(name + "_checklist"),
        };
        LoadStandIn(config.ConnectionStringInternal, "InternalStandIn.sql");
        LoadStandIn(config.ConnectionStringChecklist, "CheckListStandIn.sql");
        var app = new TestApp(config);
        _ = app.Factory.Services;
        return app;
    }

    public IServiceScope Scope() => Factory.Services.CreateScope();

    public static string CreateDatabase(string database)
    {
        Execute(Server, $"CREATE DATABASE \"{database}\"");
        return new NpgsqlConnectionStringBuilder(Server) { Database = database }.ConnectionString;
    }

    /// <summary>
    /// Runs a file of stubs/ (a stand-in database) on the given database.
    /// </summary>
    public static void LoadStandIn(string connectionString, string stubFile)
        => Execute(connectionString, File.ReadAllText(Path.Combine(RepositoryRoot(), "stubs", stubFile)));

    public static void Execute(string connectionString, string sql)
    {
        using var connection = new NpgsqlConnection(connectionString);
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// A new Internal database as the migrations up to <paramref name="migrationId"/> left it, made
    /// as stubs/StandIn makes its stand-ins; <see cref="Drop"/> drops it.
    /// </summary>
    public static InternalContextBase InternalAt(string migrationId)
    {
        // As AddContext sets it; Npgsql reads the switch once a process, at its first use.
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        var connectionString = CreateDatabase("lorlanor_test_" + Guid.NewGuid().ToString("N")[..8] + "_internal");
        var context = new InternalContextBase(new DbContextOptionsBuilder<InternalContextBase>().UseNpgsql(connectionString).Options);
        var assembly = context.GetService<IMigrationsAssembly>();
        var migration = assembly.CreateMigration(assembly.Migrations[migrationId], context.Database.ProviderName!);
        var target = context.GetService<IModelRuntimeInitializer>().Initialize(((IMutableModel)migration.TargetModel!).FinalizeModel());
        var operations = context.GetService<IMigrationsModelDiffer>().GetDifferences(null, target.GetRelationalModel());
        var history = context.GetService<IHistoryRepository>();
        Execute(connectionString, string.Join("\n", context.GetService<IMigrationsSqlGenerator>().Generate(operations, target).Select(c => c.CommandText)
            .Append(history.GetCreateScript())
            .Concat(assembly.Migrations.Keys.Where(id => string.CompareOrdinal(id, migrationId) <= 0).Select(id => history.GetInsertScript(new HistoryRow(id, ProductInfo.GetVersion()))))));
        return context;
    }

    public static void Drop(DbContext context)
    {
        var database = context.Database.GetDbConnection().Database;
        context.Dispose();
        NpgsqlConnection.ClearAllPools();
        DropDatabase(database);
    }

    private static void DropDatabase(string database) => Execute(Server, $"DROP DATABASE IF EXISTS \"{database}\" WITH (FORCE)");

    private static string RepositoryRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
        {
            dir = dir.Parent!;
        }
        return dir.FullName;
    }

    public void Dispose()
    {
        Factory.Dispose();
        NpgsqlConnection.ClearAllPools();
        foreach (var connectionString in new[] { Config.ConnectionStringInternal, Config.ConnectionStringLog, Config.ConnectionStringChecklist })
        {
            DropDatabase(new NpgsqlConnectionStringBuilder(connectionString).Database!);
        }
    }
}

/// <summary>
/// One started program shared by the test classes of the collection "app".
/// </summary>
[CollectionDefinition("app")]
public sealed class AppCollection : ICollectionFixture<AppFixture> { }

public sealed class AppFixture : IDisposable
{
    public TestApp App { get; } = TestApp.Start();

    public void Dispose() => App.Dispose();
}
