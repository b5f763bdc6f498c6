namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// State of a W or K record, and of a W detail.
/// </summary>
public enum WRecordState
{
}
