namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// Kind of a W record.
/// </summary>
public enum WRecordType
{
}
