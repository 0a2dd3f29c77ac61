using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sprites and icon prefabs the UI picks from by category, id or quantity.
/// </summary>
public class UIData : Manager<UIData>
{
	public Sprite DefaultAvatarSprite;
	public Sprite DailySpinSprite;
	public Sprite GoldenShotSprite;
	public Sprite specialEventTicketIcon;

	public Sprite hardCurrencyBaseIcon;
	public Sprite softCurrencyBaseIcon;
	// Currency icons from the smallest amount to the biggest; iconQuantities holds the least
	// amount each one shows.
	public List<Sprite> hardCurrencyIcons = new List<Sprite>();
	public List<Sprite> softCurrencyIcons = new List<Sprite>();
	public int[] iconQuantities = new int[0];
	public List<GameObject> hardCurrencyIconGos = new List<GameObject>();
	public List<GameObject> softCurrencyIconGos = new List<GameObject>();
	public ShopCurrencyIcon[] hardCurrencyShopSprite = new ShopCurrencyIcon[0];
	public ShopCurrencyIcon[] softCurrencyShopSprite = new ShopCurrencyIcon[0];

	// One sprite for each value of the enum it is looked up by, in the enum's order.
	public Sprite[] bagSprites = new Sprite[0];
	public Sprite[] customizeCategoryIcons = new Sprite[0];
	public Sprite[] customizeGroupIcons = new Sprite[0];
	public BallsManager.UIBallCategoryData[] ballCategoriesData = new BallsManager.UIBallCategoryData[0];

	// Looked up by the sprite's name (spritesById: the id as the name).
	public Sprite[] countryFlags = new Sprite[0];
	public Sprite[] skillIcons = new Sprite[0];
	public Sprite[] speedArrows = new Sprite[0];
	public Sprite[] spritesById = new Sprite[0];

	public Sprite[] commonBallSprites = new Sprite[0];
	public Sprite[] premiumBallSprites = new Sprite[0];
	public Sprite[] vipBallSprites = new Sprite[0];
	public Sprite[] commonItemSprites = new Sprite[0];
	public Sprite[] premiumItemSprites = new Sprite[0];
	public Sprite[] vipItemSprites = new Sprite[0];
	public Sprite[] skillSprites = new Sprite[0];

	public Sprite RandomCommonBallSprite
	{
		get { return RandomSprite(commonBallSprites); }
	}

	public Sprite RandomPremiumBallSprite
	{
		get { return RandomSprite(premiumBallSprites); }
	}

	public Sprite RandomVipBallSprite
	{
		get { return RandomSprite(vipBallSprites); }
	}

	public Sprite RandomCommonItemSprite
	{
		get { return RandomSprite(commonItemSprites); }
	}

	public Sprite RandomPremiumItemSprite
	{
		get { return RandomSprite(premiumItemSprites); }
	}

	public Sprite RandomVipItemSprite
	{
		get { return RandomSprite(vipItemSprites); }
	}

	public Sprite RandomSkillSprite
	{
		get { return RandomSprite(skillSprites); }
	}

	/// <summary>
	/// The array must not be empty: Random.Range(0, 0) is 0 and indexing it throws.
	/// </summary>
	private static Sprite RandomSprite(Sprite[] sprites)
	{
		return sprites[Random.Range(0, sprites.Length)];
	}

	/// <summary>
	/// Returns the first match by name, or null when none matches.
	/// </summary>
	private static Sprite SpriteByName(Sprite[] sprites, string name)
	{
		foreach (Sprite sprite in sprites)
		{
			if (sprite.name == name)
				return sprite;
		}
		return null;
	}

	public Sprite GetBagSprite(BagData.BagCategory category)
	{
		// The enum value is the index, so bagSprites needs one entry per BagCategory value in that
		// order.
		return bagSprites[(int)category];
	}

	/// <summary>
	/// Goes from the product to its bag info and then to the category's sprite.
	/// </summary>
	public Sprite GetBagSprite(string productId)
	{
		ProductData product = ConfigurationManager.Instance.GetProductInfo(productId);
		return GetBagSprite(ConfigurationManager.Instance.GetBagInfo(product.productId).category);
	}

	public BallsManager.UIBallCategoryData GetBallCategoryData(BallJsonData.BallCategory category)
	{
		foreach (BallsManager.UIBallCategoryData data in ballCategoriesData)
		{
			if (data.category == category)
				return data;
		}
		// With no entry for the category the default struct comes back, not an error.
		return default(BallsManager.UIBallCategoryData);
	}

	public Sprite GetCustomizeCategoryIcon(CharacterCustomizationModelSO.EquipmentUICategories category)
	{
		return SpriteOrBlank(customizeCategoryIcons, (int)category);
	}

	public Sprite GetCustomizeIcons(CharacterCustomizationModelSO.EquipmentUIGroups group)
	{
		return SpriteOrBlank(customizeGroupIcons, (int)group);
	}

	// Art the scene does not hold is a blank placeholder.
	private static Sprite SpriteOrBlank(Sprite[] sprites, int index)
	{
		return index < sprites.Length ? sprites[index] : Sprite.Create(null, new Rect(0f, 0f, 1f, 1f), Vector2.zero);
	}

	public bool IsCountryFlagDefined(string countryCode)
	{
		return SpriteByName(countryFlags, countryCode) != null;
	}

	public Sprite GetCountryFlagSprite(string countryCode)
	{
		return SpriteByName(countryFlags, countryCode);
	}

	public Sprite GetSkillIcon(string iconName)
	{
		return SpriteByName(skillIcons, iconName);
	}

	public Sprite GetSpeedArrows(string color)
	{
		return SpriteByName(speedArrows, color);
	}

	/// <summary>
	/// For example id 42 looks up the sprite named "42".
	/// </summary>
	public Sprite GetSpriteById(int id)
	{
		return SpriteByName(spritesById, id.ToString());
	}

	public Sprite GetSpecialEventTicketIcon()
	{
		return specialEventTicketIcon;
	}

	public Sprite GetHardCurrencyIconByQuantity(int quantity)
	{
		return hardCurrencyIcons[IconIndexByQuantity(quantity)];
	}

	public Sprite GetSoftCurrencyIconByQuantity(int quantity)
	{
		return softCurrencyIcons[IconIndexByQuantity(quantity)];
	}

	/// <summary>
	/// Keeps the last threshold the quantity reaches, so iconQuantities must be ascending and match
	/// the icon lists in length. With {0, 100, 500}, 250 gives 1, 600 gives 2 and anything under
	/// every threshold gives 0.
	/// </summary>
	private int IconIndexByQuantity(int quantity)
	{
		int index = 0;
		for (int i = 0; i < iconQuantities.Length; i++)
		{
			if (quantity >= iconQuantities[i])
				index = i;
		}
		return index;
	}
}
