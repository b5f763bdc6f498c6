// Stand-in for Volo.Abp.Settings, which is not served here.
namespace Volo.Abp.Settings;

/// <summary>
/// Context into which a provider adds its setting definitions.
/// </summary>
public interface ISettingDefinitionContext
{
}
