namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// How a K detail was recognized.
/// </summary>
public enum KDetailType
{
}
