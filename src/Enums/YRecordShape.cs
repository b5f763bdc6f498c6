namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// Shape of the specimens of a Y record.
/// </summary>
public enum YRecordShape
{
}
