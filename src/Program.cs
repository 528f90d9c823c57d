/*
 * Builds and runs the web host: services are set up from the DbConfig section, EngineContext
 * receives the built provider before ConfigureMigration runs, and /health reports every check as
 * JSON.
 */
using LorlaNor.Core.Configuration;
using LorlaNor.Core.Extension;
using LorlaNor.Core.Infrastructure;
using Microsoft.AspNetCore.Diagnostics.HealthChecks;

var builder = WebApplication.CreateBuilder(args);

// The ! only silences the null warning, so a missing section still passes null to AddContext.
var dbConfig = builder.Configuration.GetSection(nameof(DbConfig)).Get<DbConfig>()!;
builder.Services.AddScoped<CurrentUser>();
builder.Services.AddContext(dbConfig);

var app = builder.Build();

EngineContext.Current = new EngineContext(app.Services);
app.ConfigureMigration();

// Each check with its status and its tags (the server version that AddContext read).
app.MapHealthChecks("/health", new HealthCheckOptions
{
    ResponseWriter = (context, report) => context.Response.WriteAsJsonAsync(new
    {
        Status = report.Status.ToString(),
        Entries = report.Entries.ToDictionary(e => e.Key, e => new { Status = e.Value.Status.ToString(), e.Value.Tags })
    })
});

app.Run();

public partial class Program { }
