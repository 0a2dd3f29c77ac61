/// <summary>
/// Extends a special event description with push-notification text ids and with hour and second
/// settings for notices sent before and after the event ends.
/// </summary>
public class CustomSpecialEventDescription: SpecialEventDescription
{
    public string endPushTextId;
    public string afterEndPushTextId;
    public int beforeEndNotifHours;
    public int beforeEndMaxPrevSecs;
    public int afterEndNotifHours;
    public int afterEndDelaySecs;
}
