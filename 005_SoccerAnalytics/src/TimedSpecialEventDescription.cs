using System;

/// <summary>
/// An event that starts on a given date.
/// </summary>
public class TimedSpecialEventDescription : SpecialEventDescription
{
    public DateTime? startDate;
}
