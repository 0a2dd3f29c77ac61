/// <summary>
/// BeforeEnd is the only value, so it is also the default.
/// </summary>
public enum EventNoticeTimeAnchor
{
    BeforeEnd
}
