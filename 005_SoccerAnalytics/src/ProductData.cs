/// <summary>
/// One product of the configuration: an in-app or soft-currency purchase sold in the shop.
/// </summary>
public class ProductData
{
	public string id;
	public int productId;
	public string productType;
	public string purchaseType;
	public int amount;
	public int previousAmount;
	public int price;
	public int previousPrice;
	public string currency;
	public int freePercentage;
}
