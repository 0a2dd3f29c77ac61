/// <summary>
/// Told when the event or cup data it asked SpecialEventsManager for is loaded into RAM.
/// </summary>
public interface ISpecialEventStateListener
{
    void OnEventRamDataLoaded(int eventId, SpecialEventDataSO scriptableObject);
    void OnCupRamDataLoaded(SpecialEventCupSO scriptableObject);
}
