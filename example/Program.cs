/*
 * Runs the EF Core module as an ABP application against the configured SQLite file and creates its
 * tables when they are missing. All of the work happens in one DI scope, so the repositories
 * resolved there use the same TestRoomDbContext that saves the seed rows.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Records;

// The host's part: start the module with the appsettings.json beside this program, store a W client
// and a W record with two details, and print what the module's lookups return for them.
using var application = await AbpApplicationFactory.CreateAsync<TestRoomEntityFrameworkCoreModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();

using (var scope = application.ServiceProvider.CreateScope())
{
    var dbContext = scope.ServiceProvider.GetRequiredService<TestRoomDbContext>();
    await dbContext.Database.EnsureCreatedAsync();

    var clients = scope.ServiceProvider.GetRequiredService<IWClientRepository>();
    // A miss gives null and is not cached, so when the client is new, the read-back below queries
    // again and finds the row saved here.
    if (await clients.GetCacheAsync("W-001") == null)
    {
        dbContext.Add(new WClient(Guid.NewGuid(), null, "W-001", "Tensile lab", null, null, default, null));
    }

    // This id is the record's key and each detail's RecordId, which GetAllListAsync filters on. A
    // new id on each run adds another record, while the client is added only once.
    var recordId = Guid.NewGuid();
    var now = DateTime.Now;
    dbContext.AddRange(
        new WRecord(recordId, null, "tensile", "W-001", now, now, "tester", "G1", "20", "steel", "M1", "", "", default,
            "HRB400", "", default),
        new WDetail(Guid.NewGuid(), null, recordId, "W-001", "1", 12, 60, 60.5, 48.2, 47.9, 75, 25, 535, 426, 424, 0,
            12.5, "", "", default, 113.1, now, now, 60, null, null),
        new WDetail(Guid.NewGuid(), null, recordId, "W-001", "2", 12, 60, 61.2, 49.0, 48.4, 76, 26.7, 541, 433, 428, 0,
            13.1, "", "", default, 113.1, now, now, 62, null, null));
    await dbContext.SaveChangesAsync();

    var client = await clients.GetCacheAsync("W-001");
    Console.WriteLine($"W client {client.Code}: {client.Name}");
    Console.WriteLine($"W client codes: {string.Join(", ", await clients.GetClientCodeArray())}");
    foreach (var detail in await scope.ServiceProvider.GetRequiredService<IWDetailRepository>().GetAllListAsync(recordId))
    {
        Console.WriteLine($"W detail {detail.Index} of record {recordId}: Rm {detail.Rm}, ReL {detail.ReL}, Agt {detail.Agt}");
    }
}

await application.ShutdownAsync();
