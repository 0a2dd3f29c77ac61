/// <summary>
/// One prize of a lucky shot prize set.
/// </summary>
[System.Serializable]
public struct PrizeData
{
	public soccer.user_info_update.type_enum prizeType;
	public int prizeAmount;
	public int bagId;
	/// <summary>
	/// The shop index of the icon the acquisition feedback shows for the prize.
	/// </summary>
	public int iconId;
	public bool collected;
}
