/*
 * Abstract base for reward pages: subclasses fill the page from a named reward table in ParseData,
 * and Signal_OnHide clears fromPOM.
 */
using DailyDeals;
using UnityEngine;
using UnityEngine.UI;

public abstract class UICustomRewardPage : MonoBehaviour
{
	[HideInInspector]
	public bool fromPOM;

	[HideInInspector]
	public string pomId;	
	protected void Signal_OnHide()
	{
		fromPOM = false;
	}

	public abstract void ParseData(string rewardTableName);
}
