using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// Stores the module's entities through TestRoomDbContext on SQLite, with the connection string
/// named TestRoomDbProperties.ConnectionStringName; the repositories are registered by convention.
/// </summary>
[DependsOn(typeof(TestRoomDomainModule))]
public class TestRoomEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration()
            .GetConnectionString(TestRoomDbProperties.ConnectionStringName);

        context.Services.AddMemoryCache();
        context.Services.AddDbContext<TestRoomDbContext>(options => options.UseSqlite(connectionString));
    }
}
