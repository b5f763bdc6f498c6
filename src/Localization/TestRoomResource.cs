namespace Zalvotia.Ics.TestRoom.Localization;

/// <summary>
/// Localization resource of this module; its keys name the module's texts.
/// </summary>
public class TestRoomResource
{
}
