// Stand-in for Volo.Abp.Settings, which is not served here.
namespace Volo.Abp.Settings;

/// <summary>
/// Base of a module's provider of setting definitions.
/// </summary>
public abstract class SettingDefinitionProvider
{
    /// <summary>
    /// Adds the module's setting definitions to the context.
    /// </summary>
    public abstract void Define(ISettingDefinitionContext context);
}
