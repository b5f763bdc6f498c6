/*
 * Holds the module's connection string name plus a settable table prefix and schema.
 */
namespace Zalvotia.Ics.TestRoom;

public static class TestRoomDbProperties
{
    public const string ConnectionStringName = "TestRoom";
    public static string DbTablePrefix { get; set; } = "Ics";

    public static string DbSchema { get; set; } = null;
}
