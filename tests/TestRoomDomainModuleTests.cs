using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain;
using Xunit;

namespace Zalvotia.Ics.TestRoom;

public class TestRoomDomainModuleTests
{
    [Fact]
    public async Task Starts_after_the_modules_it_depends_on()
    {
        using var application = await AbpApplicationFactory.CreateAsync<TestRoomDomainModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string?> { ["Abp:Telemetry:IsEnabled"] = "false" })
                .Build()));
        await application.InitializeAsync();

        var modules = application.Modules.Select(module => module.Type).ToList();
        Assert.True(modules.IndexOf(typeof(AbpDddDomainModule)) < modules.IndexOf(typeof(TestRoomDomainModule)));
        Assert.True(modules.IndexOf(typeof(TestRoomDomainSharedModule)) < modules.IndexOf(typeof(TestRoomDomainModule)));
        await application.ShutdownAsync();
    }
}
