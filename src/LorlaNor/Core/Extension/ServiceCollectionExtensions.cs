/*
 * Sets up data access at startup. AddContext registers the repositories, four pooled PostgreSQL
 * contexts and database health checks. AddContext2 instead registers three SQL Server contexts
 * with no repositories or health checks. ConfigureMigration runs once the application is built: it
 * resolves the three migrated contexts from a fresh scope and applies their pending migrations.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Npgsql;
using System;
using System.Collections.Generic;
using LorlaNor.Core;
using LorlaNor.Core.Configuration;
using LorlaNor.Data;
using LorlaNor.Data.Contexts;

namespace LorlaNor.Core.Extension
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Requires the three contexts to be registered beforehand. If one is missing, GetService
        /// returns null and the Migrate call on it throws.
        /// </summary>
        public static void ConfigureMigration(this IApplicationBuilder application)
        {
            var serviceProvider = application.ApplicationServices;
            using (var serviceScope = serviceProvider.CreateScope())
            {
                var internalCtx = (InternalContextBase)serviceScope.ServiceProvider.GetService(typeof(InternalContextBase));
                var logCtx = (LogContextBase)serviceScope.ServiceProvider.GetService(typeof(LogContextBase));
                var checklistCtx = (CheckListContextBase)serviceScope.ServiceProvider.GetService(typeof(CheckListContextBase));
                // Migrations run one after another, so an exception here leaves the log and
                // checklist databases unmigrated.
                internalCtx.Database.Migrate();
                logCtx.Database.Migrate();
                checklistCtx.Database.Migrate();
            }
        }

        public static IServiceCollection AddContext(this IServiceCollection services, DbConfig dbConfig)
        {

            // This process-wide switch must be set before any Npgsql connection opens, including
            // those GetVersion opens below. It keeps Npgsql's legacy DateTime-to-timestamp
            // mapping.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);

            // Repositories are transient (a new instance per resolution), while the dynamic
            // repository is scoped (one per request scope).
            services.AddTransient(typeof(IRepository<>), typeof(EntityRepository<>));
            services.AddTransient(typeof(IQueryRepository<>), typeof(QueryRepository<>));
            services.AddTransient<ICustomRepository, CustomRepository>();
            services.AddTransient(typeof(IOpenSourceRepository<>), typeof(OpenSourceRepository<>));
            services.AddScoped<IDynamicRepository, DynamicRepository>();

            // 1024 is the maximum number of pooled context instances kept for reuse. The options
            // are built once per context type, so this QueryInterceptor instance is shared by
            // every pooled instance.
            services.AddDbContextPool<Data.InternalContextBase>(builder =>
            {
                SuppressPendingModelWarning(builder);
                builder.AddInterceptors(new QueryInterceptor());
                builder.UseNpgsql(dbConfig.ConnectionStringInternal);
            }
            , 1024);

            services.AddDbContextPool<Data.LogContextBase>(builder =>
            {
                SuppressPendingModelWarning(builder);
                builder.AddInterceptors(new QueryInterceptor());
                builder.UseNpgsql(dbConfig.ConnectionStringLog);
            }
            , 1024);

            services.AddDbContextPool<Data.CheckListContextBase>(builder =>
            {
                SuppressPendingModelWarning(builder);
                builder.AddInterceptors(new QueryInterceptor());
                builder.UseNpgsql(dbConfig.ConnectionStringChecklist);
            }
            , 1024);

            // Registro DbContextPool para suporte a entidades dinâmicas
            services.AddDbContextPool<DynamicEntityContextBase>(builder =>
            {
                // Uses the internal connection string, so it shares the database of
                // InternalContextBase. It is not migrated by ConfigureMigration and has no health
                // check.
                SuppressPendingModelWarning(builder);
                builder.AddInterceptors(new QueryInterceptor());
                builder.UseNpgsql(dbConfig.ConnectionStringInternal);
            }
            , 1024);

            // Each GetVersion call opens a real connection during registration, and its result
            // becomes the check's tag. An unreachable server yields an empty tag rather than
            // failing startup.
            services.AddHealthChecks()
                .AddDbContextCheck<Data.InternalContextBase>("InternalDb", HealthStatus.Unhealthy, new List<string>() { GetVersion(dbConfig.ConnectionStringInternal) })
                .AddDbContextCheck<Data.LogContextBase>("LogDb", HealthStatus.Unhealthy, new List<string>() { GetVersion(dbConfig.ConnectionStringLog) })
                .AddDbContextCheck<Data.CheckListContextBase>("CheckListDb", HealthStatus.Unhealthy, new List<string>() { GetVersion(dbConfig.ConnectionStringChecklist) });

            return services;
        }

        /// <summary>
        /// Contexts here are transient, so each resolution creates a new instance, while their
        /// options are scoped.
        /// </summary>
        public static IServiceCollection AddContext2(this IServiceCollection services, DbConfig dbConfig)
        {
            // Register DbContexts
            services.AddDbContext<Data.InternalContextBase>(
                options => options.UseSqlServer(dbConfig.ConnectionStringInternal),
                ServiceLifetime.Transient,
                ServiceLifetime.Scoped
            );
            services.AddDbContext<Data.LogContextBase>(
                options => options.UseSqlServer(dbConfig.ConnectionStringLog),
                ServiceLifetime.Transient,
                ServiceLifetime.Scoped
            );
            services.AddDbContext<Data.CheckListContextBase>(
                options => options.UseSqlServer(dbConfig.ConnectionStringChecklist),
                ServiceLifetime.Transient,
                ServiceLifetime.Scoped
            );
            return services;
        }

        /// <summary>
        /// Returns the server version reported by an opened connection, or an empty string when
        /// opening or reading fails.
        /// </summary>
        private static string GetVersion(string connectionString)
        {
            try
            {
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();
                string version = connection.ServerVersion.ToString();
                connection.Close();
                return version;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Without this, Migrate in ConfigureMigration throws when the model differs from the
        /// latest migration snapshot.
        /// </summary>
        internal static void SuppressPendingModelWarning(DbContextOptionsBuilder builder)
            => builder.ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning));
    }
}
