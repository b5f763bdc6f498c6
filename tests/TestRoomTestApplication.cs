/*
 * Gives each test its own ABP application. Configuration is replaced by an in-memory set that
 * turns telemetry off and points the module's connection string at a new temp file, so tests share
 * no database and no cache.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoom;

/// <summary>
/// Starts TestRoomEntityFrameworkCoreModule as an ABP application on a SQLite database of its own,
/// with the tables created.
/// </summary>
public static class TestRoomTestApplication
{
    public static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync()
    {
        var settings = new Dictionary<string, string?>
        {
            ["Abp:Telemetry:IsEnabled"] = "false",
            ["ConnectionStrings:" + TestRoomDbProperties.ConnectionStringName] = "Data Source=" + Path.GetTempFileName()
        };
        var application = await AbpApplicationFactory.CreateAsync<TestRoomEntityFrameworkCoreModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder().AddInMemoryCollection(settings).Build()));
        await application.InitializeAsync();

        // The scope serves only to create the tables and is disposed before the application is
        // returned.
        using var scope = application.ServiceProvider.CreateScope();
        // The tables must exist before tests use the context. EnsureCreatedAsync builds them from
        // the model, with the prefix and schema that OnModelCreating applies.
        await scope.ServiceProvider.GetRequiredService<TestRoomDbContext>().Database.EnsureCreatedAsync();
        // The caller owns the application and shuts it down and disposes it.
        return application;
    }
}
