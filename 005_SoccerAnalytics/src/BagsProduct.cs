/// <summary>
/// One item found in an opened bag.
/// </summary>
public class BagsProduct
{
	public enum BagsProductType
	{
		other,
		softCurr,
		hardCurr,
		skill,
		ball,
		item,
		bag
	}

	public int id;
	public int quantity;
	/// <summary>
	/// Above zero when the item was already owned and is given as currency instead.
	/// </summary>
	public int duplicateId;
	public BagsProductType type;

	public void setproductTypeById()
	{
		if (PlayerData.ProductIsSoftCurrency(id))
		{
			type = BagsProductType.softCurr;
		}
		else if (PlayerData.ProductIsHardCurrency(id))
		{
			type = BagsProductType.hardCurr;
		}
		else if (PlayerData.ProductIsSkill(id) || PlayerData.ProductIsSkillQuantity(id))
		{
			type = BagsProductType.skill;
		}
		else if (PlayerData.ProductIsBall(id) || PlayerData.ProductIsBallQuantity(id))
		{
			type = BagsProductType.ball;
		}
		else if (PlayerData.ProductIsCustomizationItem(id))
		{
			type = BagsProductType.item;
		}
		else if (PlayerData.ProductIsBag(id))
		{
			type = BagsProductType.bag;
		}
		else
		{
			type = BagsProductType.other;
		}
	}
}
