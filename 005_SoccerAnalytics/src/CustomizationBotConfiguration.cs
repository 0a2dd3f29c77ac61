/*
 * Bot customization settings for a level range and a character mask. They carry percentages,
 * chances and forced or excluded item configurations. Helpers test whether the settings apply,
 * clamp the rarity percentages, filter item types by tag, and parse the active-slot percentage
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public class CustomizationBotConfiguration
{
	public int id;
	public int fromLevel;
	public int toLevel;
	public CharacterFilterFlag characterMask;
	public bool usePlayerActiveSlots;
	public List<StringPercentage> activeSlotsPercentages;
	public float premiumPercentage;
	public float vipPercentage;
	public float premiumBallPercentage;
	public float vipBallPercentage;
	public bool useOnlyDefaults;
	public float officialKitChance;
	public List<int> possibleOfficialKitsHashes;
	public float randomNumberChance;
	public float overrideFullRandomChance;
	public List<List<int>> forcedItemsConfigurations;
	public List<List<int>> excludedItemsConfigurations;
	public List<string> excludedTypeTags;
	public class StringPercentage
	{
		public float percentage;
		public string value;
		public StringPercentage(float percentage, string value)
		{
			this.percentage = percentage;
			this.value = value;
		}
	}

	public bool CanBeUsed(CharacterFilterFlag characters, int level)
	{
		// The mask must share at least one flag with characters. fromLevel is inclusive and
		// toLevel exclusive, and a toLevel of zero or less removes the upper bound. Example:
		// fromLevel 5 and toLevel 10 accept levels 5 to 9.
		return (characters & characterMask) != 0 && level >= fromLevel && (toLevel <= 0 || level < toLevel);
	}
	public float GetCommonProbability()
	{
		// Takes what vip and premium leave of 100, floored at 0. Example: premium 30 and vip 20
		// give 50, while 70 and 50 give 0. The inputs are not clamped first, so a negative
		// percentage pushes the result above 100.
		return Mathf.Max(100f-vipPercentage-premiumPercentage, 0f);
	}
	public float GetPremiumProbability()
	{
		return Mathf.Min( Mathf.Max(premiumPercentage, 0f), 100f);
	}
	public float GetVipProbability()
	{
		return Mathf.Min( Mathf.Max(vipPercentage, 0f), 100f);
	}
	public bool CanEquipType(CustomizationItemType type)
	{
		// A null exclusion list allows every type. Matching uses the exact typeTag string.
		return excludedTypeTags == null || ! excludedTypeTags.Contains(type.typeTag);
	}
	public void ReadActiveSlotsPercentages(string activeSlotsPercentagesRaw)
	{
		if(string.IsNullOrEmpty(activeSlotsPercentagesRaw))
		{
			activeSlotsPercentages = null;
			return;
		}
		// Matches entries like 40 : "text" and captures the integer and the quoted text. Spaces
		// around the colon and before the text are skipped, but trailing spaces inside the quotes
		// stay in the captured value.
		Regex regex = new Regex(@"(\d+) *: *"" *([^""]+) *""");
		MatchCollection matches = regex.Matches(activeSlotsPercentagesRaw);
		// With no match at all, the previous list is left unchanged rather than set to null.
		if(matches.Count > 0)
		{
			activeSlotsPercentages = new List<StringPercentage>();
			float tmpF;
			foreach(Match m in matches)
			{
				if(m.Groups.Count == 3 && float.TryParse(m.Groups[1].Value, out tmpF))
					activeSlotsPercentages.Add(new StringPercentage(tmpF, m.Groups[2].Value));
			}
		}
	}
}
