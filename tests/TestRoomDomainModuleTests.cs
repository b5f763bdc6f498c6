/*
 * Checks the start order of the modules loaded under the EF Core module. The DDD domain module and
 * the shared module must come before TestRoomDomainModule, which must come before
 * TestRoomEntityFrameworkCoreModule.
 */
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain;
using Xunit;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoom;

public class TestRoomDomainModuleTests
{
    [Fact]
    public async Task Starts_after_the_modules_it_depends_on()
    {
        using var application = await TestRoomTestApplication.StartAsync();

        var modules = application.Modules.Select(module => module.Type).ToList();
        var domain = modules.IndexOf(typeof(TestRoomDomainModule));
        Assert.True(modules.IndexOf(typeof(AbpDddDomainModule)) < domain);
        Assert.True(modules.IndexOf(typeof(TestRoomDomainSharedModule)) < domain);
        Assert.True(domain < modules.IndexOf(typeof(TestRoomEntityFrameworkCoreModule)));
        await application.ShutdownAsync();
    }
}
