/// <summary>
/// A notification shown once while the active event runs, timeQuantity seconds from its anchor.
/// </summary>
public class EventNoticeData
{
    public string titleId;
    public string descriptionId;
    public EventNoticeTimeAnchor timeAnchor;
    public float timeQuantity;
    public bool canBeShown;
    public bool shown;
}
