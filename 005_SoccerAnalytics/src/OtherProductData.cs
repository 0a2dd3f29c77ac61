/*
 * Holds a product's id, type and product id along with parallel price and currency arrays.
 */
using UnityEngine;

public class OtherProductData 
{
	#region Rewards
	public int id;
	public string type;
	public int productId;
	public int[] priceList;
	public string[] currencyList;	//must be same size as priceList
	
	public OtherProductData()
	{
		
	}
	public void PrintDatas()
	{
		string prices = string.Empty;
		// Throws if priceList or currencyList is null, since foreach cannot run over a null array.
		foreach(int d in priceList)
		{
			prices += d.ToString() + ",";
		}
		string currency = string.Empty;
		foreach(string c in currencyList)
		{
			currency += c + ",";
		}
	}
	#endregion
}
