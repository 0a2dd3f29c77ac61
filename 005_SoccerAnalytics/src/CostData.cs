/*
 * Pairs an integer price with a currency string; currencyType maps "coins" to SoftCurrency, "cash"
 * to HardCurrency and any other string, null included, to Matrix.
 */
using UnityEngine;

public class CostData
{
	public enum CurrencyType
	{
		SoftCurrency,
		HardCurrency,
		Matrix,
		SOFT = SoftCurrency,
		HARD = HardCurrency,
		gems = SoftCurrency,
		cash = HardCurrency
	}
	public int cost;
	public string currency;
	public CurrencyType currencyType
	{
		get
		{
			if (currency == "coins")
			{
				return CurrencyType.SoftCurrency;	
			}
			else if (currency == "cash")
			{
				return CurrencyType.HardCurrency;	
			}
			else
			{
				return CurrencyType.Matrix;	
			}
		}
	}
	
	public CostData(int _cost, string _currency)
	{
		cost = _cost;
		currency = _currency;
	}
}
