/// <summary>
/// The card prefabs of the daily deal items, by name.
/// </summary>
[System.Serializable]
public class DailyDealItemDatabase : Database<UIDailyDealsItem>
{
    
}
