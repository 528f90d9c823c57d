/*
 * Runs IRepository, IQueryRepository, ICustomRepository and IOpenSourceRepository against the
 * shared test databases. The tests cover single and bulk writes, audit stamps taken from
 * CurrentUser, GetFilter paging with orders and lookups, raw SQL and JSON output, and the choice
 * of DbContext by the entity's namespace. Most tests leave their rows behind, so every query is
 * narrowed by the test's _tag. CheckList rows get CreatedAt values a minute apart, so any order by
 * time is known in advance.
 */
using System.Text.Json;
using EntityModel.CheckList;
using EntityModel.Internal;
using LorlaNor.Core;
using LorlaNor.Core.Configuration;
using LorlaNor.Core.Entities;
using LorlaNor.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace LorlaNor.Data.Tests;

/// <summary>
/// The repositories as AddContext registers them. Each test tells its rows apart by a ModelType
/// (or Setting Key) of its own.
/// </summary>
[Collection("app")]
public class RepositoryTests(AppFixture fixture)
{
    /// <summary>
    /// A fixed base time, so the CreatedAt of each row made by Rows, and any order by it, is known
    /// in advance.
    /// </summary>
    private static readonly DateTime Day = new(2024, 5, 1);
    private readonly TestApp _app = fixture.App;
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own tag.
    /// </summary>
    private readonly string _tag = Guid.NewGuid().ToString("N");

    /// <summary>One CheckList a project id, the i-th created i minutes after Day.</summary>
    private List<CheckList> Rows(params int[] projectIds)
        => projectIds.Select((p, i) => new CheckList { ModelType = _tag, ProjectID = p, CreatedAt = Day.AddMinutes(i) }).ToList();

    private static T Get<T>(IServiceScope scope) where T : notnull => scope.ServiceProvider.GetRequiredService<T>();

    private static int[] Ids(IEnumerable<CheckList> rows) => rows.Select(x => x.ChecklistID).ToArray();

    [Theory]
    [InlineData(7)]
    [InlineData(null)]
    public async Task EntityRepository_Add_and_Update_stamp_time_and_current_user(int? userId)
    {
        using var scope = _app.Scope();
        // With userId null, the stamps below come out null too, so a caller without a user is
        // stamped as no user.
        Get<CurrentUser>(scope).Id = userId;
        var repo = Get<IRepository<CheckListLog>>(scope);
        var kept = new CheckListLog { ModelType = _tag, CreatedAt = Day };
        var stamped = new CheckListLog { ModelType = _tag };
        await repo.Add(kept);
        await repo.Add(stamped);
        stamped.Description = "tracked";
        // stamped is still tracked from Add, so Update saves the changed Description and stamps
        // the update user.
        Assert.Equal(1, await repo.Update(stamped));
        // A detached copy is written whole.
        Assert.Equal(1, await Get<IRepository<CheckListLog>>(scope).Update(new CheckListLog { CheckListLogID = kept.CheckListLogID, ModelType = _tag, CreatedAt = Day, Description = "detached" }));

        var reader = Get<IQueryRepository<CheckListLog>>(scope);
        var (first, second) = (await reader.GetById(kept.CheckListLogID), await reader.GetById(stamped.CheckListLogID));
        // The detached Update wrote Day, its description and the current user into kept; stamped
        // got both user stamps from Add and Update.
        Assert.Equal((Day, userId, "detached"), (first.CreatedAt, first.UpdateUserID, first.Description));
        Assert.Equal((userId, userId, "tracked"), (second.CreateUserID, second.UpdateUserID, second.Description));
        // The ranges use DateTime.Now, so the stamps are expected in local time within the last
        // minute.
        Assert.InRange(second.CreatedAt, DateTime.Now.AddMinutes(-1), DateTime.Now);
        Assert.InRange(first.UpdatedAt!.Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
    }

    [Fact]
    public async Task EntityRepository_reads_newest_first_deletes_and_bulk_writes()
    {
        using var scope = _app.Scope();
        var repo = Get<IRepository<CheckList>>(scope);
        var rows = Rows(1, 2, 3);
        // BulkAdd returns the number of rows written and fills each ChecklistID, which Ids reads
        // below.
        Assert.Equal(3, await repo.BulkAdd(rows));

        // The rows were created at Day plus 0, 1 and 2 minutes, so newest first is the reverse of
        // creation order.
        Assert.Equal(Ids(rows).Reverse(), Ids((await repo.GetAll()).Where(x => x.ModelType == _tag)));
        Assert.Equal(2, (await repo.GetById(rows[1].ChecklistID))!.ProjectID);
        Assert.Null(await repo.GetById(-1));
        // A new repository has a context of its own, so a detached key is enough to delete.
        Assert.Equal(1, await Get<IRepository<CheckList>>(scope).Delete(new CheckList { ChecklistID = rows[0].ChecklistID }));
        // Delete already removed rows[0], so BulkDelete covers the last two and leaves no row with
        // the tag.
        Assert.Equal(2, await repo.BulkDelete(rows.Skip(1)));
        Assert.Equal(0, await repo.Count(x => x.ModelType == _tag));
    }

    [Fact]
    public async Task EntityRepository_picks_the_context_by_the_namespace_of_T()
    {
        using var scope = _app.Scope();
        await Get<IRepository<Setting>>(scope).Add(new Setting { Key = _tag });
        await Get<IRepository<CheckList>>(scope).Add(Rows(1)[0]);

        // Setting lives in EntityModel.Internal and CheckList in EntityModel.CheckList, and each
        // row turns up in the context for its namespace.
        Assert.Equal(1, await Get<InternalContextBase>(scope).Settings.CountAsync(x => x.Key == _tag));
        Assert.Equal(1, await Get<CheckListContextBase>(scope).CheckLists.CountAsync(x => x.ModelType == _tag));
    }

    [Theory]
    [InlineData("EntityModel.Internal", typeof(InternalContextBase))]
    [InlineData("EntityModel.CheckList", typeof(CheckListContextBase))]
    [InlineData("EntityModel.Log", typeof(LogContextBase))]
    [InlineData("LorlaNor.Data.Tests", null)]
    public void DbHelper_maps_each_entity_namespace_to_its_context(string ns, Type? context)
    {
        using var scope = _app.Scope();
        // A namespace without a context throws NotImplementedException from both GetContext
        // overloads. Resolving IRepository<Foreign> throws it too, because Foreign lives in this
        // namespace.
        if (context == null)
        {
            Assert.Throws<NotImplementedException>(() => scope.GetContext(ns));
            Assert.Throws<NotImplementedException>(() => scope.ServiceProvider.GetContext(ns));
            Assert.Throws<NotImplementedException>(() => Get<IRepository<Foreign>>(scope));
            return;
        }
        Assert.IsType(context, scope.GetContext(ns));
        Assert.IsType(context, scope.ServiceProvider.GetContext(ns));
    }

    [Fact]
    public async Task EntityRepository_GetFilter_counts_looks_up_orders_and_pages_all_filtered_rows()
    {
        using var scope = _app.Scope();
        var repo = Get<IRepository<CheckList>>(scope);
        // The ProjectIDs are 1, 2, 1, 3, 2, 9, with CreatedAt rising by a minute. The ProjectID <
        // 9 filter leaves r[0] to r[4], so at two rows a page TotalCount is 5 and PageCount is 3.
        var r = Rows(1, 2, 1, 3, 2, 9);
        await repo.BulkAdd(r);
        FilterModel<CheckList> Model(int page, params Order[] orders) => new()
        {
            Page = page, Limit = 2, Orders = orders.ToList(), LookupFields = ["ProjectID"],
            Filters = [new() { Field = "ModelType", Value = _tag }, new() { Field = "ProjectID", Operator = "<", Value = 9 }],
        };

        // Caller order first, default order breaking its ties.
        var paged = await repo.GetFilter(Model(2, new Order { Field = "ProjectID", Descending = true }), x => x.CreatedAt);
        // ProjectID descending, with CreatedAt ascending breaking ties, gives r3, r1, r4, r0, r2.
        // Page 2 holds the third and fourth of these, r4 and r0, so pages count from 1.
        Assert.Equal(Ids([r[4], r[0]]), Ids(paged.Data));
        Assert.Equal((5, 3), (paged.TotalCount, paged.PageCount));
        Assert.Equal("ProjectID", Assert.Single(paged.Lookups).FieldName);
        // The lookup lists the distinct ProjectIDs of the filtered rows, so 9 is absent.
        Assert.Equal([1, 2, 3], paged.Lookups[0].Values.Cast<int>().Order());
        // Default orders alone, then none at all: newest first.
        Assert.Equal(Ids([r[1], r[4]]), Ids((await repo.GetFilter(Model(2), x => x.ProjectID, x => x.CreatedAt)).Data));
        Assert.Equal(Ids([r[4], r[3]]), Ids((await repo.GetFilter(Model(1))).Data));
        Assert.Equal(Ids([r[0]]), Ids((await repo.GetFilter(Model(3))).Data));
    }

    [Fact]
    public async Task QueryRepository_GetFilter_orders_by_each_caller_order_in_turn()
    {
        using var scope = _app.Scope();
        var r = Rows(1, 2, 1, 3, 2);
        await Get<IRepository<CheckList>>(scope).BulkAdd(r);
        var model = new FilterModel<CheckList>
        {
            Page = 2, Limit = 2, LookupFields = ["ProjectID", "ModelType"],
            Filters = [new() { Field = "ModelType", Value = _tag }],
            Orders = [new() { Field = "ProjectID" }, new() { Field = "CreatedAt", Descending = true }],
        };

        var paged = await Get<IQueryRepository<CheckList>>(scope).GetFilter(model);

        // ProjectID ascending, then CreatedAt descending within each ProjectID, gives r2, r0, r4,
        // r1, r3, so page 2 is r4 and r1.
        Assert.Equal(Ids([r[4], r[1]]), Ids(paged.Data));
        Assert.Equal((5, 3), (paged.TotalCount, paged.PageCount));
        Assert.Equal([1, 2, 3], paged.Lookups[0].Values.Cast<int>().Order());
        // The lookups keep the order of LookupFields, and the ModelType lookup holds only the tag
        // that the filter kept.
        Assert.Equal([_tag], paged.Lookups[1].Values);
    }

    [Theory]
    [InlineData("filter")]
    [InlineData("order")]
    [InlineData("lookup")]
    public async Task A_field_that_T_lacks_is_an_error_that_names_it(string use)
    {
        // The model is valid apart from the one unknown field each case adds, so the error can
        // only come from that use of it.
        var model = new FilterModel<CheckList> { Filters = [new() { Field = "ModelType", Value = _tag }] };
        if (use == "filter") model.Filters.Add(new Filter { Field = "Nope", Value = 1 });
        if (use == "order") model.Orders.Add(new Order { Field = "Nope" });
        if (use == "lookup") model.LookupFields.Add("Nope");
        using var scope = _app.Scope();

        var error = await Assert.ThrowsAsync<ArgumentException>(() => Get<IRepository<CheckList>>(scope).GetFilter(model));
        Assert.Contains("'Nope'", error.Message);
    }

    [Fact]
    public async Task Each_repository_queries_by_expression_and_by_TypeID()
    {
        using var scope = _app.Scope();
        // The ProjectIDs are 1, 2, 2, so r[1..] are the two rows with ProjectID 2 and r[0] is the
        // only row with 1.
        var r = Rows(1, 2, 2);
        await Get<IRepository<CheckList>>(scope).BulkAdd(r);
        var id = r[1].ChecklistID;

        var entity = Get<IRepository<CheckList>>(scope);
        Assert.Equal(Ids(r[1..]), Ids(await entity.GetFilter(x => x.ModelType == _tag && x.ProjectID == 2)));
        Assert.Equal(3, await entity.Count(x => x.ModelType == _tag));
        Assert.True(await entity.Any(x => x.ModelType == _tag && x.ProjectID == 1));
        Assert.True(await entity.All(x => x.ModelType != _tag || x.ProjectID > 0));
        // All fails because r[0] has ProjectID 1; the ModelType != _tag part lets other tests'
        // rows pass.
        Assert.False(await entity.All(x => x.ModelType != _tag || x.ProjectID == 2));
        Assert.Equal(r[0].ChecklistID, (await entity.First(x => x.ModelType == _tag && x.ProjectID == 1))!.ChecklistID);
        Assert.NotNull(await entity.First());
        Assert.Equal(3, entity.Table.Count(x => x.ModelType == _tag));
        Assert.Equal(3, entity.GetInitials().Count(x => x.ModelType == _tag));
        Assert.Equal(2, (await entity.GetById(id))!.ProjectID);

        var query = Get<IQueryRepository<CheckList>>(scope);
        Assert.Equal(Ids(r[1..]), Ids(await query.GetFilter(x => x.ModelType == _tag && x.ProjectID == 2)));
        Assert.Equal(3, await query.Count(x => x.ModelType == _tag));
        Assert.Equal(await query.Count(), (await query.GetAll()).Count);
        Assert.Equal(3, query.Table.Count(x => x.ModelType == _tag));
        Assert.Equal(2, (await query.GetById(id)).ProjectID);
        Assert.Null(await query.GetById(-1));

        var custom = Get<ICustomRepository>(scope);
        Assert.True(await custom.Any<CheckList>(x => x.ModelType == _tag && x.ProjectID == 1));
        Assert.Equal(Ids(r[1..]), Ids(await custom.GetFilter<CheckList>(x => x.ModelType == _tag && x.ProjectID == 2)));
        Assert.Equal(2, (await custom.GetById<CheckList>(id)).ProjectID);
        // Ordered by -ProjectID and then ChecklistID, the tag's rows come out with ProjectIDs 2,
        // 2, 1.
        Assert.Equal([2, 2, 1], (await custom.GetAll<CheckList>(x => -x.ProjectID, x => x.ChecklistID)).Where(x => x.ModelType == _tag).Select(x => x.ProjectID));

        var open = Get<IOpenSourceRepository<CheckList>>(scope);
        Assert.Equal(Ids(r[1..]), Ids(await open.GetFilter(x => x.ModelType == _tag && x.ProjectID == 2)));
        Assert.Equal(3, await open.Count(x => x.ModelType == _tag));
        Assert.Equal(await open.Count(), (await open.GetAll()).Count);
        Assert.Equal(3, open.Table.Count(x => x.ModelType == _tag));
        Assert.Equal(2, (await open.GetById(id)).ProjectID);
        Assert.Null(await open.GetById(-1));
    }

    [Fact]
    public async Task Raw_sql_runs_with_parameters_and_aggregates_to_one_JSON_array()
    {
        using var scope = _app.Scope();
        await Get<IRepository<CheckList>>(scope).BulkAdd(Rows(1, 2));
        var entity = Get<IRepository<CheckList>>(scope);
        // The {0} and {1} in these strings are passed as parameters. SqlToJson takes the SQL
        // alone, so the json query has the tag written into its text.
        const string mine = "SELECT * FROM \"CheckLists\" WHERE \"ModelType\" = {0} ORDER BY \"ProjectID\"";
        var json = $"SELECT \"ProjectID\" FROM \"CheckLists\" WHERE \"ModelType\" = '{_tag}' ORDER BY 1";

        Assert.Equal(2, await entity.RunQuery("UPDATE \"CheckLists\" SET \"CheckValue\" = {1} WHERE \"ModelType\" = {0}", _tag, "ran"));
        Assert.Equal(["ran", "ran"], (await entity.FromSqlRaw(mine, _tag)).Select(x => x.CheckValue));
        Assert.True(await entity.AnyQuery("SELECT 1 AS \"Value\" FROM \"CheckLists\" WHERE \"ModelType\" = {0}", _tag));
        Assert.False(await entity.AnyQuery("SELECT 1 AS \"Value\" FROM \"CheckLists\" WHERE \"ModelType\" = {0}", "none"));
        // SqlQuery<int> needs the value aliased as "Value", so the json query is rewritten for it.
        Assert.Equal([1, 2], await entity.SqlQuery<int>(json.Replace("\"ProjectID\" FROM", "\"ProjectID\" AS \"Value\" FROM")));
        // SqlToJson returns one JSON array with one object per row, keyed by column name; with no
        // rows it returns null, as the next line checks.
        Assert.Equal("[1,2]", JsonSerializer.Serialize(JsonDocument.Parse((await entity.SqlToJson(json))!).RootElement.EnumerateArray().Select(x => x.GetProperty("ProjectID").GetInt32())));
        Assert.Null(await entity.SqlToJson("SELECT 1 WHERE false"));

        var query = Get<IQueryRepository<CheckList>>(scope);
        // Deletes the ProjectID 2 row and leaves one row, which the ExecuteNonQuery below then
        // moves to ProjectID 5.
        Assert.Equal(1, await query.RunQuery("DELETE FROM \"CheckLists\" WHERE \"ModelType\" = {0} AND \"ProjectID\" = {1}", _tag, 2));
        Assert.Equal([1], (await query.FromSqlRawAsync(mine, _tag)).Select(x => x.ProjectID));
        Assert.Equal([1], query.FromSqlRaw(mine, _tag).Select(x => x.ProjectID));

        var custom = Get<ICustomRepository>(scope);
        Assert.Equal(1, await custom.ExecuteNonQuery<CheckList>("UPDATE \"CheckLists\" SET \"ProjectID\" = {1} WHERE \"ModelType\" = {0}", _tag, 5));
        Assert.Equal(5, JsonDocument.Parse(await custom.SqlToJson<CheckList>(json)).RootElement[0].GetProperty("ProjectID").GetInt32());
        Assert.Null(await custom.SqlToJson<CheckList>("SELECT 1 WHERE false"));
    }

    [Fact]
    public async Task QueryRepository_writes_one_and_in_bulk()
    {
        using var scope = _app.Scope();
        var repo = Get<IQueryRepository<CheckList>>(scope);
        var one = Rows(1)[0];
        var many = Rows(2, 3, 4);

        Assert.Equal(1, await repo.Add(one));
        one.CheckValue = "updated";
        Assert.Equal(1, await repo.Update(one));
        await repo.BulkAdd(many);
        many.ForEach(x => x.CheckValue = "bulk");
        // BulkUpdate writes the CheckValue changed in memory on all three rows.
        await repo.BulkUpdate(many);
        // Ordering by ProjectID, 1 to 4, puts the singly updated row first.
        Assert.Equal(["updated", "bulk", "bulk", "bulk"], (await repo.GetFilter(x => x.ModelType == _tag)).OrderBy(x => x.ProjectID).Select(x => x.CheckValue));

        await repo.BulkDelete([one, .. many]);
        Assert.Equal(0, await repo.Count(x => x.ModelType == _tag));
    }

    [Fact]
    public async Task CustomRepository_writes_the_entity_type_of_each_call_to_its_context()
    {
        using var scope = _app.Scope();
        // CustomRepository must stamp user 5 on the Setting it adds and updates, as checked below.
        Get<CurrentUser>(scope).Id = 5;
        var repo = Get<ICustomRepository>(scope);
        var setting = new Setting { Key = _tag, Value = "a" };
        var rows = Rows(1, 2, 3);

        // One repository writes the Setting to the Internal context and the CheckLists to the
        // CheckList context, choosing per call by the entity type.
        Assert.Equal(1, await repo.Add(setting));
        Assert.Equal(1, await repo.Add(rows[0]));
        setting.Value = "b";
        Assert.Equal(1, await repo.Update(setting));
        Assert.Equal(2, await repo.BulkAdd(rows[1..]));

        var stored = await repo.GetById<Setting>(setting.SettingID);
        Assert.Equal(("b", 5, 5), (stored.Value, stored.CreateUserID, stored.UpdateUserID));
        Assert.Equal(1, await repo.Delete(rows[0]));
        Assert.Equal(2, await repo.BulkDelete(rows[1..]));
        Assert.Equal(1, await repo.Delete(setting));
        Assert.False(await repo.Any<CheckList>(x => x.ModelType == _tag));
        Assert.False(await repo.Any<Setting>(x => x.Key == _tag));
    }
}

/// <summary>An entity in a namespace that no context maps.</summary>
public class Foreign : IEntity
{
    /// <summary>
    /// These four audit members are enough for Foreign to implement IEntity. Its namespace,
    /// LorlaNor.Data.Tests, maps to no context, which the DbHelper test relies on.
    /// </summary>
    public DateTime CreatedAt { get; set; }
    public DateTime? UpdatedAt { get; set; }
    public int? CreateUserID { get; set; }
    public int? UpdateUserID { get; set; }
}
