namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// How a W client rounds its readings.
/// </summary>
public enum TestRoomRoundingType
{
}
