using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoom;

/// <summary>
/// Holds the types shared by this module's layers, such as the enums and the localization
/// resource.
/// </summary>
public class TestRoomDomainSharedModule : AbpModule
{
}
