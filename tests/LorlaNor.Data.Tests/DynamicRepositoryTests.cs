/*
 * Exercises IDynamicRepository against a live PostgreSQL database, where only classes whose names
 * start with Dynamic may become tables named after the class. SyncTableSchemaAsync creates or
 * reshapes those tables, BulkInsertAsync fills them, and QueryAsync reads them through
 * ExpressionToSqlConverter. TruncateTableAsync, DropTableAsync and DropAllDynamicTablesAsync clear
 * them. Each test checks the outcome in information_schema and the pg_ catalogs over a separate
 * Npgsql connection, not through the repository. The tests share the app collection's fixture, and
 * every test ends by dropping all Dynamic tables.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using LorlaNor.Core.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using IndexAttribute = LorlaNor.Core.Infrastructure.IndexAttribute;

namespace LorlaNor.Data.Tests;

[Collection("app")]
public class DynamicRepositoryTests : IAsyncLifetime
{
    /// <summary>
    /// Carries each column rule that the schema test checks: serial key, NOT NULL, unique
    /// constraint, named index, renamed column, and jsonb for the list, the dictionary and the
    /// nested class. Only Id and Code come out NOT NULL; the non-nullable int and bool still become
    /// nullable columns.
    /// </summary>
    public class DynamicItem
    {
        [DynamicId] public int Id { get; set; }
        [Required] public string Code { get; set; } = "";
        [UniqueId] public string? Serial { get; set; }
        [Index(Name = "IX_DynamicItem_Qty")] public int Qty { get; set; }
        public bool Active { get; set; }
        [Column("note_text")] public string? Note { get; set; }
        public List<string>? Tags { get; set; }
        public Dictionary<string, int>? Counts { get; set; }
        public DynamicPart? Part { get; set; }
    }

    /// <summary>
    /// Serves both as a jsonb property of DynamicItem and, in the DropAll test, as a table of its
    /// own.
    /// </summary>
    public class DynamicPart
    {
        public string? Name { get; set; }
    }

    /// <summary>
    /// Lacks the Dynamic prefix, so every repository call on it must throw
    /// UnauthorizedAccessException.
    /// </summary>
    public class NotDynamicItem
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// Two tables, each with an unnamed index on a column of the same name, to show that the
    /// generated index names do not clash.
    /// </summary>
    public class DynamicRankA
    {
        [Index] public int Rank { get; set; }
    }

    public class DynamicRankB
    {
        [Index] public int Rank { get; set; }
    }

    /// <summary>
    /// The same table, DynamicShape, before and after its class changes.
    /// </summary>
    public static class Before
    {
        public class DynamicShape
        {
            [DynamicId] public int Id { get; set; }
            public string? Code { get; set; }
            public string? Size { get; set; }
            [UniqueId] public string? Serial { get; set; }
            public string? Gone { get; set; }
        }
    }

    /// <summary>
    /// Compared with Before, ItemCode, Added and the int Size are new, while Code, Serial and Gone
    /// are gone; both classes are named DynamicShape, so they map to the same table.
    /// </summary>
    public static class After
    {
        public class DynamicShape
        {
            [DynamicId] public int Id { get; set; }
            public string? ItemCode { get; set; }
            public int Size { get; set; }
            public string? Added { get; set; }
        }
    }

    private readonly AppFixture _fixture;
    private readonly IServiceScope _scope;
    private readonly IDynamicRepository _repository;

    public DynamicRepositoryTests(AppFixture fixture)
    {
        _fixture = fixture;
        _scope = fixture.App.Scope();
        _repository = _scope.ServiceProvider.GetRequiredService<IDynamicRepository>();
    }

    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// xUnit makes a new instance for each test, so this runs after every test and keeps one test's
    /// tables from reaching the next.
    /// </summary>
    public async Task DisposeAsync()
    {
        await _repository.DropAllDynamicTablesAsync();
        _scope.Dispose();
    }

    /// <summary>
    /// Runs any SQL and returns each row as its values joined by '|', such as "Qty|integer|YES". A
    /// statement without a result set, such as CREATE or DROP, returns an empty list. It uses the
    /// Internal connection string, so the checks see the repository's tables only if the repository
    /// writes to that database.
    /// </summary>
    private List<string> Rows(string sql)
    {
        using var connection = new NpgsqlConnection(_fixture.App.Config.ConnectionStringInternal);
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        using var reader = command.ExecuteReader();
        var rows = new List<string>();
        while (reader.Read())
        {
            rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
        }
        return rows;
    }

    /// <summary>
    /// Orders by column name under the C collation, which sorts uppercase before lowercase, so
    /// note_text comes after Tags in the expected lists.
    /// </summary>
    private List<string> Columns(string table) => Rows(
        "SELECT column_name, data_type, is_nullable FROM information_schema.columns " +
        $"WHERE table_name = '{table}' ORDER BY column_name COLLATE \"C\"");

    private static DynamicItem Item(string code, int qty, bool active, string? note)
        => new() { Code = code, Serial = "S-" + code, Qty = qty, Active = active, Note = note };

    [Fact]
    public async Task SyncTableSchemaAsync_creates_the_table_with_serial_id_not_null_unique_index_and_jsonb()
    {
        await _repository.SyncTableSchemaAsync<DynamicItem>();

        Assert.Equal(new[]
        {
            "Active|boolean|YES", "Code|text|NO", "Counts|jsonb|YES", "Id|integer|NO", "Part|jsonb|YES",
            "Qty|integer|YES", "Serial|text|YES", "Tags|jsonb|YES", "note_text|text|YES",
        }, Columns("DynamicItem"));
        // A default starting with nextval( shows that Id draws from a sequence, as a serial column
        // does.
        Assert.StartsWith("nextval(", Assert.Single(Rows(
            "SELECT column_default FROM information_schema.columns WHERE table_name = 'DynamicItem' AND column_name = 'Id'")));
        // The unique constraint is named UQ_<table>_<column>, and the primary key keeps
        // PostgreSQL's default name, <table>_pkey.
        Assert.Equal(new[] { "DynamicItem_pkey|p", "UQ_DynamicItem_Serial|u" },
            Rows("SELECT conname, contype FROM pg_constraint WHERE conrelid = '\"DynamicItem\"'::regclass ORDER BY conname"));
        Assert.Single(Rows("SELECT 1 FROM pg_indexes WHERE tablename = 'DynamicItem' AND indexname = 'IX_DynamicItem_Qty'"));
    }

    [Fact]
    public async Task SyncTableSchemaAsync_gives_each_table_its_own_unnamed_index_on_a_shared_column_name()
    {
        // PostgreSQL index names are unique within a schema. Had both unnamed indexes got the same
        // name, the second sync could not have given DynamicRankB its index.
        await _repository.SyncTableSchemaAsync<DynamicRankA>();
        await _repository.SyncTableSchemaAsync<DynamicRankB>();

        Assert.Equal(new[] { "DynamicRankA", "DynamicRankB" }, Rows(
            "SELECT tablename FROM pg_indexes WHERE tablename IN ('DynamicRankA', 'DynamicRankB') AND indexdef LIKE '%(\"Rank\")' ORDER BY tablename"));
    }

    [Fact]
    public async Task SyncTableSchemaAsync_on_a_changed_class_adds_new_columns_and_drops_removed_ones()
    {
        await _repository.SyncTableSchemaAsync<Before.DynamicShape>();
        await _repository.BulkInsertAsync(new[] { new Before.DynamicShape { Code = "a", Size = "3", Serial = "s", Gone = "g" } });

        await _repository.SyncTableSchemaAsync<After.DynamicShape>();

        // Without a migration Code is dropped rather than renamed and Size keeps its type.
        Assert.Equal(new[] { "Added|text|YES", "Id|integer|NO", "ItemCode|text|YES", "Size|text|YES" }, Columns("DynamicShape"));
        // Dropping the Serial column also removes the unique constraint on it.
        Assert.Empty(Rows("SELECT 1 FROM pg_constraint WHERE conname = 'UQ_DynamicShape_Serial'"));
    }

    [Fact]
    public async Task SyncTableSchemaAsync_applies_a_migrations_renames_and_type_changes_once()
    {
        await _repository.SyncTableSchemaAsync<Before.DynamicShape>();
        await _repository.BulkInsertAsync(new[] { new Before.DynamicShape { Code = "a", Size = "3" } });
        Rows("CREATE INDEX \"IX_Old\" ON \"DynamicShape\" (\"Code\")");
        // Code is renamed to ItemCode instead of dropped, so the row's value "a" survives, and the
        // text Size is cast to integer by its USING expression, giving 3.
        var migration = new DynamicSchemaMigration
        {
            ColumnRenames = { ["Code"] = "ItemCode" },
            ColumnTypeChanges =
            {
                // Without UsingSql a type change is skipped.
                new DynamicColumnTypeChange { ColumnName = "Size", NewSqlType = "BIGINT" },
                new DynamicColumnTypeChange { ColumnName = "Size", NewSqlType = "INTEGER", UsingSql = "\"Size\"::integer" },
            },
            IndexRenames = { ["IX_Old"] = "IX_New" },
        };

        await _repository.SyncTableSchemaAsync<After.DynamicShape>(migration);
        // The second run checks that the migration takes effect once: it must neither fail nor
        // change the result, although the old column and index names no longer exist.
        await _repository.SyncTableSchemaAsync<After.DynamicShape>(migration);

        Assert.Equal(new[] { "Added|text|YES", "Id|integer|NO", "ItemCode|text|YES", "Size|integer|YES" }, Columns("DynamicShape"));
        Assert.Equal(new[] { "a|3" }, Rows("SELECT \"ItemCode\", \"Size\" FROM \"DynamicShape\""));
        Assert.Equal(new[] { "IX_New" }, Rows("SELECT indexname FROM pg_indexes WHERE indexname IN ('IX_Old', 'IX_New')"));
    }

    [Fact]
    public async Task BulkInsertAsync_creates_the_table_and_inserts_in_batches_with_jsonb_as_json()
    {
        // Every item claims Id 500, yet max(Id) comes out 1001, so the serial column numbers the
        // rows and the given Id is not written.
        var items = Enumerable.Range(1, 1001).Select(i => new DynamicItem
        {
            Id = 500, Code = "c" + i, Qty = i, Tags = new() { "t" + i }, Counts = new() { ["n"] = i }, Part = new() { Name = "p" + i },
        });

        // No sync call comes first, so BulkInsertAsync creates the table itself. A count of 1001
        // rows with 1001 distinct codes shows that no row was lost or written twice across
        // batches.
        await _repository.BulkInsertAsync(items);

        Assert.Equal(new[] { "1001|1001|1001" }, Rows("SELECT count(*), max(\"Id\"), count(DISTINCT \"Code\") FROM \"DynamicItem\""));
        // jsonb_typeof gives array, so the list is stored as JSON and not as a quoted string; row
        // c7 carries 7 in each of its fields.
        Assert.Equal(new[] { "array|t7|7|p7" }, Rows(
            "SELECT jsonb_typeof(\"Tags\"), \"Tags\"->>0, \"Counts\"->>'n', \"Part\"->>'Name' FROM \"DynamicItem\" WHERE \"Code\" = 'c7'"));
    }

    [Fact]
    public async Task QueryAsync_returns_every_row_without_a_predicate_and_the_matching_ones_with_it()
    {
        await _repository.BulkInsertAsync(new[]
        {
            new DynamicItem { Code = "a", Qty = 1, Note = "first", Tags = new() { "x", "y" }, Part = new() { Name = "p" } },
            new DynamicItem { Code = "b", Qty = 2 },
        });

        // The read-back also fills Note from note_text, and fills Tags and Part from their jsonb.
        var all = await _repository.QueryAsync<DynamicItem>();
        var matching = await _repository.QueryAsync<DynamicItem>(x => x.Qty > 1);

        Assert.Equal(2, all.Count);
        var first = Assert.Single(all, x => x.Code == "a");
        Assert.Equal(new[] { "first", "x", "y", "p" }, new[] { first.Note, first.Tags![0], first.Tags[1], first.Part!.Name });
        Assert.Equal("b", Assert.Single(matching).Code);
    }

    [Fact]
    public async Task TruncateTableAsync_empties_the_table_and_restarts_its_ids()
    {
        await _repository.BulkInsertAsync(new[] { Item("a", 1, true, null), Item("b", 2, true, null) });

        await _repository.TruncateTableAsync<DynamicItem>();
        await _repository.BulkInsertAsync(new[] { Item("c", 3, true, null) });

        // The new row's Id is 1, not 3, so truncating also restarts the sequence.
        Assert.Equal(new[] { "1|c" }, Rows("SELECT \"Id\", \"Code\" FROM \"DynamicItem\""));
    }

    [Fact]
    public async Task DropTableAsync_drops_the_table()
    {
        await _repository.SyncTableSchemaAsync<DynamicItem>();

        await _repository.DropTableAsync<DynamicItem>();

        Assert.Empty(Rows("SELECT 1 FROM information_schema.tables WHERE table_name = 'DynamicItem'"));
    }

    [Fact]
    public async Task DropAllDynamicTablesAsync_drops_only_the_tables_named_Dynamic()
    {
        await _repository.SyncTableSchemaAsync<DynamicItem>();
        await _repository.SyncTableSchemaAsync<DynamicPart>();
        // This name contains Dynamic but does not start with it, so the table must survive; the
        // finally block drops it even if the assertion fails.
        Rows("CREATE TABLE \"KeptByDynamicTest\" (x int)");
        try
        {
            await _repository.DropAllDynamicTablesAsync();

            Assert.Equal(new[] { "KeptByDynamicTest" }, Rows(
                "SELECT table_name FROM information_schema.tables WHERE table_name IN ('DynamicItem', 'DynamicPart', 'KeptByDynamicTest')"));
        }
        finally
        {
            Rows("DROP TABLE \"KeptByDynamicTest\"");
        }
    }

    [Fact]
    public async Task A_class_without_the_Dynamic_prefix_is_refused()
    {
        await Assert.ThrowsAsync<UnauthorizedAccessException>(() => _repository.SyncTableSchemaAsync<NotDynamicItem>());
        await Assert.ThrowsAsync<UnauthorizedAccessException>(() => _repository.BulkInsertAsync(new[] { new NotDynamicItem() }));
        await Assert.ThrowsAsync<UnauthorizedAccessException>(() => _repository.QueryAsync<NotDynamicItem>());
        await Assert.ThrowsAsync<UnauthorizedAccessException>(() => _repository.TruncateTableAsync<NotDynamicItem>());
        await Assert.ThrowsAsync<UnauthorizedAccessException>(() => _repository.DropTableAsync<NotDynamicItem>());
        // The refusal comes before anything is created, so no NotDynamicItem table exists
        // afterwards.
        Assert.Empty(Rows("SELECT 1 FROM information_schema.tables WHERE table_name = 'NotDynamicItem'"));
    }

    /// <summary>
    /// The rows a to d hold (Qty 1, active, "50%"), (2, inactive, null), (3, active, "hello_world")
    /// and (4, active, "helloXworld"). Each case pairs a predicate with the sorted codes it must
    /// return.
    /// </summary>
    public static TheoryData<Expression<Func<DynamicItem, bool>>, string> Predicates()
    {
        var qty = 2;
        var holder = new { Item = new DynamicItem { Qty = 3 } };
        string? none = null;
        // The two cases with Qty 1 or 2 differ only in grouping. Because && binds tighter, the
        // unparenthesized one matches a on Qty alone and gives "a b", not "b". Comparing Note with
        // the null local must match b, as the literal null does, which = NULL in SQL never would.
        // qty and holder.Item.Qty are read as the values 2 and 3. Contains("%") matches only a,
        // and EndsWith("_world") rejects d, so % and _ are taken literally. b's null Note matches
        // no text test.
        return new()
        {
            { x => x.Qty == 2, "b" },
            { x => x.Qty != 2, "a c d" },
            { x => x.Qty < 2, "a" },
            { x => x.Qty <= 2, "a b" },
            { x => x.Qty > 2, "c d" },
            { x => x.Qty >= 3, "c d" },
            { x => (x.Qty == 1 || x.Qty == 2) && !x.Active, "b" },
            { x => x.Qty == 1 || x.Qty == 2 && !x.Active, "a b" },
            { x => !(x.Qty > 1), "a" },
            { x => x.Active, "a c d" },
            { x => !x.Active, "b" },
            { x => x.Note == null, "b" },
            { x => x.Note != null, "a c d" },
            { x => x.Note == none, "b" },
            { x => x.Qty == qty, "b" },
            { x => x.Qty == holder.Item.Qty, "c" },
            { x => x.Note!.Contains("%"), "a" },
            { x => x.Note!.StartsWith("hello"), "c d" },
            { x => x.Note!.EndsWith("_world"), "c" },
        };
    }

    [Theory]
    [MemberData(nameof(Predicates))]
    public async Task QueryAsync_translates_each_rule_of_the_converter(Expression<Func<DynamicItem, bool>> predicate, string expected)
    {
        await _repository.BulkInsertAsync(new[]
        {
            Item("a", 1, true, "50%"), Item("b", 2, false, null), Item("c", 3, true, "hello_world"), Item("d", 4, true, "helloXworld"),
        });

        var rows = await _repository.QueryAsync<DynamicItem>(predicate);

        // Sorting the codes makes the expected string independent of the order in which rows come
        // back.
        Assert.Equal(expected, string.Join(" ", rows.Select(r => r.Code).Order()));
    }

    [Fact]
    public void Convert_quotes_columns_by_their_Column_name_and_puts_every_value_in_a_parameter()
    {
        // A null predicate yields an empty clause.
        Assert.Equal("", ExpressionToSqlConverter.Convert<DynamicItem>(null).WhereClause);

        var (where, parameters) = ExpressionToSqlConverter.Convert<DynamicItem>(x => x.Note == "it's'; --" && x.Qty > 5);

        // The string with a quote and a comment marker appears only among the parameters, not in
        // the clause. Parameters are numbered @p0, @p1 in the order met, Note is quoted under its
        // Column name note_text, and && becomes a parenthesized AND.
        Assert.Equal("(\"note_text\" = @p0 AND \"Qty\" > @p1)", where);
        Assert.Equal(new Dictionary<string, object?> { ["@p0"] = "it's'; --", ["@p1"] = 5 }, parameters);
    }

    [Fact]
    public void Convert_names_the_expression_it_cannot_translate()
    {
        var error = Assert.Throws<NotSupportedException>(() => ExpressionToSqlConverter.Convert<DynamicItem>(x => x.Code.Length > 1));

        // The message quotes the untranslatable part, x.Code.Length, so a failing query shows
        // which member to rewrite.
        Assert.Contains("x.Code.Length", error.Message);
    }
}
