/*
 * Registers the test-room module's setting definitions with ABP. Define adds none, and L makes
 * names localizable through TestRoomResource.
 */
using Zalvotia.Ics.TestRoom.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Settings;

namespace Zalvotia.Ics.TestRoom.Settings;

public class TestRoomSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<TestRoomResource>(name);
    }
}
