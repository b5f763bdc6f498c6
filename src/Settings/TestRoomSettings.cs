/*
 * Exposes one compile-time constant string that names a settings group.
 */
namespace Zalvotia.Ics.TestRoom.Settings
{
    public static class TestRoomSettings
    {
        public const string GroupName = "Ics.TestRoom";
    }
}
