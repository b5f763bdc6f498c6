/*
 * Exercises the EF Core storage on a fresh SQLite file per test. One test writes a row of each
 * record, detail and close type and reads it back in a new scope. Three tests run the same
 * client-cache checks for K, W and Y clients, and one test checks the record and rule lookups on
 * both hits and misses. NewWDetail and NewYRecord build rows whose fixed readings are shared, so
 * only their keys tell them apart.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Xunit;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Rules;

namespace Zalvotia.Ics.TestRoom;

public class TestRoomStorageTests
{
    /// <summary>
    /// One fixed time fills every timestamp the rows need.
    /// </summary>
    private static readonly DateTime Time = new(2026, 3, 1, 8, 30, 0);

    [Fact]
    public async Task Records_details_and_closes_are_stored_in_prefixed_tables_and_read_back()
    {
        using var application = await TestRoomTestApplication.StartAsync();
        // One id serves as the key of the K, W and Y records and as the RecordId of their details
        // and the close, so each table is queried by the same value below.
        var recordId = Guid.NewGuid();
        using (var scope = application.ServiceProvider.CreateScope())
        {
            var dbContext = scope.ServiceProvider.GetRequiredService<TestRoomDbContext>();
            dbContext.AddRange(
                new KRecord(recordId, null, "D1", default, false, Time, Guid.Empty, "", "", "", "", "S1", Time, Time,
                    "K-1", "C", "C30", "150", 3, 28, 35.2, 34.1, 36.0, "R1", 30, 28.5, "compress", "P", "PY", "PZ"),
                new KDetail(Guid.NewGuid(), null, recordId, "S1", 1, default, 28, "C30", "150", 812.5, 36.1, "d", "d2",
                    Time, Time, "compress", null, null),
                new WRecord(recordId, null, "tensile", "S2", Time, Time, "tester", "G1", "20", "steel", "M1", "m",
                    "std", default, "HRB400", "P", default),
                NewWDetail(recordId, "1"),
                NewYRecord(recordId, "M1", "Y-1"),
                new YDetail(Guid.NewGuid(), null, recordId, 1, 450.0, 20.0, "100", 0.95, Time, Time, "d", "d2", null, null),
                new TestRoomClose(Guid.NewGuid(), recordId, Time, Guid.NewGuid(), "closer", "lab", "why", "how", "done"));
            // The rows are saved in one call within the first scope.
            await dbContext.SaveChangesAsync();
        }

        // A second scope gives a fresh DbContext, so the reads below come from the database and
        // not from entities the first context still tracks.
        using (var scope = application.ServiceProvider.CreateScope())
        {
            var dbContext = scope.ServiceProvider.GetRequiredService<TestRoomDbContext>();
            // SingleAsync also fails the test if more than one row matches.
            Assert.Equal("K-1", (await dbContext.KRecords.SingleAsync(r => r.Id == recordId)).TestNo);
            Assert.Equal(812.5, (await dbContext.KDetails.SingleAsync(d => d.RecordId == recordId)).Load);
            Assert.Equal("HRB400", (await dbContext.WRecords.SingleAsync(r => r.Id == recordId)).DesignStrengthLevel);
            Assert.Equal("1", (await dbContext.WDetails.SingleAsync(d => d.RecordId == recordId)).Index);
            Assert.Equal(YRecordState.Unknown, (await dbContext.YRecords.SingleAsync(r => r.Id == recordId)).IsQualified);
            Assert.Equal(0.95, (await dbContext.YDetails.SingleAsync(d => d.RecordId == recordId)).Coefficient);
            Assert.Equal("closer", (await dbContext.TestRoomCloses.SingleAsync(c => c.RecordId == recordId)).CloserName);

            // Lists every table in the SQLite file through sqlite_master. The column is aliased
            // Value because SqlQuery of a scalar type reads a column of that name.
            var tables = await dbContext.Database
                .SqlQuery<string>($"SELECT name AS Value FROM sqlite_master WHERE type = 'table'").ToListAsync();
            // Twelve prefixed tables, one for each DbSet in TestRoomDbContext, show that the
            // prefix reached every entity type.
            Assert.Equal(12, tables.Count(table => table.StartsWith(TestRoomDbProperties.DbTablePrefix)));
        }
    }

    /// <summary>
    /// The K repository names its code list GetCodeArrayAsync, while W and Y use
    /// GetClientCodeArray, so each test passes its own lambdas.
    /// </summary>
    [Fact]
    public Task K_clients_are_found_by_code_through_the_cache() => AssertClientLookups<KClient, IKClientRepository>(
        code => new KClient(Guid.NewGuid(), null, code, "Client " + code, null, null, null),
        (repository, code) => repository.GetCacheAsync(code), repository => repository.GetCodeArrayAsync());

    [Fact]
    public Task W_clients_are_found_by_code_through_the_cache() => AssertClientLookups<WClient, IWClientRepository>(
        code => new WClient(Guid.NewGuid(), null, code, "Client " + code, null, null, default, null),
        (repository, code) => repository.GetCacheAsync(code), repository => repository.GetClientCodeArray());

    [Fact]
    public Task Y_clients_are_found_by_code_through_the_cache() => AssertClientLookups<YClient, IYClientRepository>(
        code => new YClient(Guid.NewGuid(), null, code, "Client " + code, null, null, default, null),
        (repository, code) => repository.GetCacheAsync(code), repository => repository.GetClientCodeArray());

    [Fact]
    public async Task Record_and_rule_lookups_match_all_their_keys_and_give_null_on_a_miss()
    {
        using var application = await TestRoomTestApplication.StartAsync();
        using var scope = application.ServiceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<TestRoomDbContext>();
        var recordId = Guid.NewGuid();
        var otherRecordId = Guid.NewGuid();
        // Each extra row differs from the wanted one in a single key: a detail under another
        // record, Y records sharing only the machine or only the test number, and K rules
        // differing in age, strength level or code.
        dbContext.AddRange(
            NewWDetail(recordId, "1"), NewWDetail(otherRecordId, "1"), NewWDetail(recordId, "2"),
            NewYRecord(Guid.NewGuid(), "M1", "T1"), NewYRecord(recordId, "M1", "T2"), NewYRecord(Guid.NewGuid(), "M2", "T2"),
            new KRule(Guid.NewGuid(), "R1", "C30", 28, 30, 28.5, null), new KRule(Guid.NewGuid(), "R1", "C30", 7, 21, 19, null),
            new KRule(Guid.NewGuid(), "R1", "C35", 28, 35, 33, null), new KRule(Guid.NewGuid(), "R2", "C30", 28, 31, 29, null),
            new WRule(Guid.NewGuid(), "HRB400", null, 400, 540, 16, 7.5, 1.25, 1.3),
            new WRule(Guid.NewGuid(), "HRB500", null, 500, 630, 15, 7.5, 1.25, 1.3));
        await dbContext.SaveChangesAsync();

        // Only the two details of recordId come back, in no fixed order, so they are sorted before
        // the comparison.
        var details = await scope.ServiceProvider.GetRequiredService<IWDetailRepository>().GetAllListAsync(recordId);
        Assert.Equal(new[] { "1", "2" }, details.Select(detail => detail.Index).Order());
        Assert.All(details, detail => Assert.Equal(recordId, detail.RecordId));

        var yRecords = scope.ServiceProvider.GetRequiredService<IYRecordRepository>();
        Assert.Equal(recordId, (await yRecords.GetAsync("M1", "T2")).Id);
        // M2 and T1 each exist, but never on the same row.
        Assert.Null(await yRecords.GetAsync("M2", "T1"));

        var kRules = scope.ServiceProvider.GetRequiredService<IKRuleRepository>();
        // R1/C30/28 matches only the first rule; the age-7, C35 and R2 rules each differ in one
        // key.
        Assert.Equal(28.5, (await kRules.GetAsync("R1", "C30", 28)).MinZValue);
        // R2, C30 and age 7 all occur, but never together, so the lookup misses.
        Assert.Null(await kRules.GetAsync("R2", "C30", 7));

        var wRules = scope.ServiceProvider.GetRequiredService<IWRuleRepository>();
        Assert.Equal(500, (await wRules.GetByNameAsync("HRB500")).MinReL);
        // HRB600 is absent, so the result is null.
        Assert.Null(await wRules.GetByNameAsync("HRB600"));
    }

    /// <summary>
    /// Finds one client among several by its code, answers a second call from the cache after the
    /// rows are gone, keeps no miss, and lists every code.
    /// </summary>
    private static async Task AssertClientLookups<TClient, TRepository>(
        Func<string, TClient> create,
        Func<TRepository, string, Task<TClient>> getCache,
        Func<TRepository, Task<string[]>> getCodes)
        where TClient : Entity<Guid>
        where TRepository : notnull
    {
        // A new application brings its own memory cache, so no entry cached by another test is
        // seen.
        using var application = await TestRoomTestApplication.StartAsync();
        using var scope = application.ServiceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<TestRoomDbContext>();
        var repository = scope.ServiceProvider.GetRequiredService<TRepository>();
        var client = create("B");
        // Three clients make the lookup pick B by its code, rather than returning the only row.
        dbContext.AddRange(create("A"), client, create("C"));
        await dbContext.SaveChangesAsync();

        // The codes come from the table without the cache and in no set order, so they are sorted
        // first.
        Assert.Equal(new[] { "A", "B", "C" }, (await getCodes(repository)).Order());
        Assert.Equal(client.Id, (await getCache(repository, "B")).Id);
        // ExecuteDeleteAsync removes the rows in the database directly, so the next lookup can
        // succeed only from the cache.
        await dbContext.Set<TClient>().ExecuteDeleteAsync();
        Assert.Equal(client.Id, (await getCache(repository, "B")).Id);

        // D is a miss. Since misses are not cached, once D is saved the same lookup queries again
        // and finds it.
        Assert.Null(await getCache(repository, "D"));
        dbContext.Add(create("D"));
        await dbContext.SaveChangesAsync();
        Assert.NotNull(await getCache(repository, "D"));
    }

    /// <summary>
    /// Only the record id and the index vary, so callers can put several details under one record
    /// or under different records.
    /// </summary>
    private static WDetail NewWDetail(Guid recordId, string index) => new(Guid.NewGuid(), null, recordId, "S2", index,
        12, 60, 60.5, 48.2, 47.9, 75, 25, 535, 426, 424, 0, 12.5, "d", "d2", default, 113.1, Time, Time, 60, null, null);

    /// <summary>
    /// Only the id, machine and test number vary; the last two are the keys of the Y record lookup.
    /// </summary>
    private static YRecord NewYRecord(Guid id, string machine, string testNo) => new(id, null, "S3", default, testNo, 3, 28,
        default, "100", 0.95, "10000", "30.1", "C30", "std", "ok", Time, machine, "tester", Time, null);
}
