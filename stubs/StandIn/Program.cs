// Stand-in generator: writes to stdout the SQL of a database that migrations older than the first
// commit built, for the context Internal or CheckList: the schema of the given migration's target
// model, made by the context's own EF Core model differ and SQL generator, then the history table
// with a row for that migration and every earlier one of the context. No database is needed.
// Usage (built first, so that no build output lands in the file):
// dotnet build stubs/StandIn && dotnet run --no-build --project stubs/StandIn -- CheckList 20260330094932_AddIsCallbackFieldToChecklistLog > stubs/CheckListStandIn.sql
using LorlaNor.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

const string Dummy = "Host=localhost;Database=standin";
var (contextName, migrationId) = (args[0], args[1]);
using DbContext context = contextName switch
{
    "Internal" => new InternalContextBase(new DbContextOptionsBuilder<InternalContextBase>().UseNpgsql(Dummy).Options),
    "CheckList" => new CheckListContextBase(new DbContextOptionsBuilder<CheckListContextBase>().UseNpgsql(Dummy).Options),
    _ => throw new ArgumentException($"Unknown context '{contextName}': Internal or CheckList"),
};

// As EF's Migrator does: the migration's target model, finalized and initialized for design time.
var assembly = context.GetService<IMigrationsAssembly>();
var migration = assembly.CreateMigration(assembly.Migrations[migrationId], context.Database.ProviderName!);
var target = context.GetService<IModelRuntimeInitializer>().Initialize(((IMutableModel)migration.TargetModel!).FinalizeModel());
var operations = context.GetService<IMigrationsModelDiffer>().GetDifferences(null, target.GetRelationalModel());

Console.WriteLine($"-- Stand-in for the {contextName} database as the migrations up to {migrationId} left it.");
Console.WriteLine($"-- Made by stubs/StandIn: dotnet run --project stubs/StandIn -- {contextName} {migrationId}");
foreach (var command in context.GetService<IMigrationsSqlGenerator>().Generate(operations, target))
{
    Console.WriteLine(command.CommandText);
}
var history = context.GetService<IHistoryRepository>();
Console.WriteLine(history.GetCreateScript());
foreach (var id in assembly.Migrations.Keys.Where(id => string.CompareOrdinal(id, migrationId) <= 0))
{
    Console.WriteLine(history.GetInsertScript(new HistoryRow(id, ProductInfo.GetVersion())));
}
