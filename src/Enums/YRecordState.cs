namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// Pass judgement of a Y record.
/// </summary>
public enum YRecordState
{
    /// <summary>
    /// Not yet judged.
    /// </summary>
    Unknown
}
