/*
 * Holds three independent groups of checks. The first covers the DateTime and TimeSpan extensions.
 * The second checks that the Log context's query interceptor prints each command to the console.
 * The third checks that the two Mongo pipelines hand their input to the mapper they were built
 * with.
 */
using LorlaNor.Core.Infrastructure.Mongo.Abstractions;
using LorlaNor.Data.Extension;
using LorlaNor.Data.Mongo.Pipelines;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data.Tests;

public class DateTimeExtensionTests
{
    private static readonly DateTime Date = new(2026, 4, 15, 10, 20, 30);

    [Fact]
    public void Each_part_sets_only_that_part()
    {
        Assert.Equal(new DateTime(2026, 4, 15, 10, 20, 5), Date.Second(5));
        Assert.Equal(new DateTime(2026, 4, 15, 10, 7, 30), Date.Minute(7));
        Assert.Equal(new DateTime(2026, 4, 15, 23, 20, 30), Date.Hour(23));
        Assert.Equal(new DateTime(2026, 4, 3, 10, 20, 30), Date.Day(3));
        Assert.Equal(new DateTime(2026, 9, 15, 10, 20, 30), Date.Month(9));
        Assert.Equal(new DateTime(2031, 4, 15, 10, 20, 30), Date.Year(2031));
        // Year(999) gives year 999, so a year below 1000 is accepted.
        Assert.Equal(new DateTime(999, 4, 15, 10, 20, 30), Date.Year(999));
    }

    [Fact]
    public void A_date_that_cannot_exist_is_refused()
    {
        // The fixed date's month has 30 days, so Day(31) throws FormatException instead of rolling
        // into the next month.
        Assert.Throws<FormatException>(() => Date.Day(31));
    }

    [Fact]
    public void Months_and_years_of_a_timespan()
    {
        // 60.875 days make two months of 30.4375 days, which is a 365.25-day year divided by
        // twelve, and 730.5 days make two such years. Both results must come out as 2 to six
        // decimal places.
        Assert.Equal(2, TimeSpan.FromDays(60.875).Months(), 6);
        Assert.Equal(2, TimeSpan.FromDays(730.5).Years(), 6);
    }
}

[Collection("app")]
public class QueryInterceptorTests(AppFixture fixture)
{
    [Fact]
    public async Task Commands_of_the_program_are_printed_and_a_failed_one_with_its_error()
    {
        using var scope = fixture.App.Scope();
        var context = scope.ServiceProvider.GetRequiredService<LogContextBase>();
        var output = new StringWriter();
        var console = Console.Out;
        // Console.Out is process-wide, so the capture may also take text from other tests. The
        // checks use Contains, which tolerates that, and finally restores the writer even when a
        // call throws.
        Console.SetOut(output);
        try
        {
            await context.Database.ExecuteSqlRawAsync("SELECT 1");
            await context.Database.SqlQueryRaw<int>("SELECT 2 AS \"Value\"").ToListAsync();
            await Assert.ThrowsAnyAsync<Exception>(() => context.Database.ExecuteSqlRawAsync("SELECT * FROM \"NoSuchTable\""));
        }
        finally
        {
            Console.SetOut(console);
        }

        var text = output.ToString();
        Assert.Contains("Executing Query: SELECT 1", text);
        Assert.Contains("Reader Executed: SELECT 2", text);
        Assert.Contains("Query Failed: SELECT * FROM \"NoSuchTable\"", text);
        // 42P01 is PostgreSQL's SQLSTATE for an undefined table.
        Assert.Contains("Error: 42P01", text);
    }
}

public class MongoPipelineTests
{
    private sealed class Mapper : ISourceToMongoMapper<string, List<string>>, IMongoToTargetMapper<List<string>, string>
    {
        /// <summary>
        /// Appends the source to the existing list, so "b" onto ["a"] gives ["a","b"], which the
        /// second Map joins to "a,b".
        /// </summary>
        public List<string> Map(string source, List<string> existing) => [.. existing, source];
        public string Map(List<string> mongo) => string.Join(",", mongo);
    }

    [Fact]
    public void The_pipelines_run_the_mapper_that_they_are_handed()
    {
        var mapper = new Mapper();

        var document = new SourceToMongoPipeline<string, List<string>>(mapper).Execute("b", ["a"]);
        var target = new MongoToTargetPipeline<List<string>, string>(mapper).Execute(document);

        Assert.Equal("a,b", target);
    }
}
