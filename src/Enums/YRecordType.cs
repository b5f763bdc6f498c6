namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// Kind of test of a Y record.
/// </summary>
public enum YRecordType
{
}
