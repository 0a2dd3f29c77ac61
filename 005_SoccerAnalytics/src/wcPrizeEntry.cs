/*
 * Fills one pooled row of the prize list from a boxed wcPrizeEntryData: the rank with a "#"
 * prefix, two prize texts, and a cash or coin icon for each prize.
 */
using UnityEngine;
using UnityEngine.UI;

public class wcPrizeEntry : PoolingSliderEntry
{
	/// <summary>
	/// Unboxing requires obj to be a boxed wcPrizeEntryData; any other type throws. For example, a
	/// rank of "3" displays as "#3".
	/// </summary>
	public override void SetValues(object obj, int index)
	{
		wcPrizeEntry.wcPrizeEntryData wcPrizeEntryData = (wcPrizeEntry.wcPrizeEntryData)obj;
		this.rank.text = "#" + wcPrizeEntryData.rank;
		this.top100.text = wcPrizeEntryData.top100;
		this.others.text = wcPrizeEntryData.others;

		if (wcPrizeEntryData.isTop100Cash)
		{
			this.top100Icon.sprite = this.cashSprite;
		}
		else
		{
			this.top100Icon.sprite = this.coinSprite;
		}

		if (wcPrizeEntryData.isOthersCash)
		{
			this.othersIcon.sprite = this.cashSprite;
		}
		else
		{
			this.othersIcon.sprite = this.coinSprite;
		}

		base.Index = index;
	}

	public Sprite cashSprite;

	public Sprite coinSprite;

	[SerializeField]
	private Text rank;

	[SerializeField]
	private Text top100;

	[SerializeField]
	private Text others;

	[SerializeField]
	private Image top100Icon;

	[SerializeField]
	private Image othersIcon;

	/// <summary>
	/// Plain value carrying one row's texts and the cash-or-coin choice for each prize.
	/// </summary>
	public struct wcPrizeEntryData
	{
		public wcPrizeEntryData(     string rank,
         string top100,
         string others,
         bool isTop100Cash,
         bool isOthersCash)
		{
			this.rank = rank;
			this.top100 = top100;
			this.others = others;
			this.isTop100Cash = isTop100Cash;
			this.isOthersCash = isOthersCash;
		}

		public string rank;

		public string top100;

		public string others;

		public bool isTop100Cash;

		public bool isOthersCash;
	}
}
