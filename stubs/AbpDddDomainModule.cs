// Stand-in for Volo.Abp.Ddd.Domain, which is not served here.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

/// <summary>
/// The DDD domain module that domain modules depend on.
/// </summary>
public class AbpDddDomainModule : AbpModule
{
}
