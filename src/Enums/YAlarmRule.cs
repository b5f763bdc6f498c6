namespace Zalvotia.Ics.TestRoom.Enums;

/// <summary>
/// When a Y client raises an alarm.
/// </summary>
public enum YAlarmRule
{
}
