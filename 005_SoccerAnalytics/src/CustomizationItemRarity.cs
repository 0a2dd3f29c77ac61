/// <summary>
/// The names match the rarity children of the item cards, which are activated by name.
/// </summary>
public enum CustomizationItemRarity
{
	common,
	premium,
	vip
}
