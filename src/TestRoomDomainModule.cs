/*
 * Declares the ABP domain module, depending on the DDD domain and shared modules.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoom;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(TestRoomDomainSharedModule)
)]
public class TestRoomDomainModule : AbpModule
{

}
