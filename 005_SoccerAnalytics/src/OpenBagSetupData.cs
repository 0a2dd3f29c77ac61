using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Encapsulates which bags are involved in the opening and in what order.
/// </summary>
public class OpenBagSetupData {
	public enum OpeningFlowCriteria {
		AllCommon = 0,
		AllPremium,
		AllVip,
		AllBags,
		SameOfCurrentBag
	}                          

public enum OpeningPriorityCriteria {
		BottomUp = 0,
		TopDown
	}
	
	/// <summary>
	/// Read once from the configuration at construction; later configuration changes do not affect
	/// this instance.
	/// </summary>
	private OpeningPriorityCriteria openingBagPriorityCriteria;	//Only used when AllBags is selected as criteria	
	private OpeningFlowCriteria openingBagFlowCriteria;			//All bags, all common, etc.
	
	//Opening flow related
	public List<BagData.BagCategory> ForcedOpeningFlow;	//Enforce the bags to be opened in a particular order, if any, until reaching ForcedOpeningFlow.Count - 1 position, and follows openingBagFlowCriteria
	public bool ForcedOpeningFlowOnly;	//If true, only ForcedOpeningFlow bags are found, ignoring openingBagFlowCriteria
	private int openingIdx;						//Index of current forced opening to do in ForcedOpeningFlow

	public OpenBagSetupData(OpeningFlowCriteria openingBagFlowCriteria, bool forcedOpeningFlowOnly, List<BagData.BagCategory> forcedOpeningFlow)
	{
		ForcedOpeningFlow = forcedOpeningFlow;
		ForcedOpeningFlowOnly = forcedOpeningFlowOnly;
		openingBagPriorityCriteria = ConfigurationManager.Instance.GetAllBagsPriorityOrder();
		this.openingBagFlowCriteria = openingBagFlowCriteria;
		openingIdx = 0;
	}
	
	public OpenBagSetupData(OpeningFlowCriteria openingBagFlowCriteria, bool forcedOpeningFlowOnly, params BagData.BagCategory[] forcedOpeningFlow)
	{
		// A null params array would throw here; an empty one yields an empty list, which behaves
		// as no forced flow.
		ForcedOpeningFlow = forcedOpeningFlow.ToList();
		ForcedOpeningFlowOnly = forcedOpeningFlowOnly;
		openingBagPriorityCriteria = ConfigurationManager.Instance.GetAllBagsPriorityOrder();
		this.openingBagFlowCriteria = openingBagFlowCriteria;
		openingIdx = 0;
	}
	

	public OpeningFlowCriteria GetVisibleOpeningFlowCriteria()
	{
		//Criteria flow can be overridden by forcedOpeningFlow
		if (ForcedOpeningFlow != null && ForcedOpeningFlow.Count > 0)
		{
			//Get the total number of player bags
			int playerOwnedBags = 0;
			PlayerData.ProductInfo bags = null;

			bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.common).id);
			if (bags != null)
				playerOwnedBags += bags.quantity;

			bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.premium).id);
			if (bags != null)
				playerOwnedBags += bags.quantity;

			bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.vip).id);
			if (bags != null)
				playerOwnedBags += bags.quantity;

			//if we don't have more bags than the bags to be opened, the forced flow decides the criteria
			if (ForcedOpeningFlowOnly || playerOwnedBags <= ForcedOpeningFlow.Count)
			{
				//Force the carry flow
				OpeningFlowCriteria currentForcedOpeningFlow;
				// The first entry sets the candidate single-category criteria; a category outside
				// common, premium and vip keeps the configured criteria.
				switch (ForcedOpeningFlow[0])
				{
					case BagData.BagCategory.common:
						currentForcedOpeningFlow = OpeningFlowCriteria.AllCommon;
						break;
					case BagData.BagCategory.premium:
						currentForcedOpeningFlow = OpeningFlowCriteria.AllPremium;
						break;
					case BagData.BagCategory.vip:
						currentForcedOpeningFlow = OpeningFlowCriteria.AllVip;
						break;
					default:
						return openingBagFlowCriteria;
				}

				//Since the first value is the basis for overriding the rest of the system, we try to find out if we need to mix opening bags
				for (int i = 1; i < ForcedOpeningFlow.Count; i++)
				{
					if (currentForcedOpeningFlow == OpeningFlowCriteria.AllCommon && ForcedOpeningFlow[i] != BagData.BagCategory.common)
						return OpeningFlowCriteria.AllBags;
					else if (currentForcedOpeningFlow == OpeningFlowCriteria.AllPremium && ForcedOpeningFlow[i] != BagData.BagCategory.premium)
						return OpeningFlowCriteria.AllBags;
					else if (currentForcedOpeningFlow == OpeningFlowCriteria.AllVip && ForcedOpeningFlow[i] != BagData.BagCategory.vip)
						return OpeningFlowCriteria.AllBags;
				}

				//If we are here, it means that all the values are from the same type, either common, premium or vip
				return currentForcedOpeningFlow;
			}
		}

		//If we are here, ForcedOpeningFlow was not used, so we should let the system to work as usual
		return openingBagFlowCriteria;
	}


	//Returns the amount of current bags we need to open follow the configuration of bags to open and the bags the player has
	public int GetNumberOfBagsToOpen()
	{
		// With forced-only flow the count is the remaining entries, e.g. 3 entries after one
		// opening gives 2, regardless of what the player owns.
		if (ForcedOpeningFlow != null && ForcedOpeningFlow.Count > 0 && ForcedOpeningFlowOnly)
		{
			//Count the bags that match
			return ForcedOpeningFlow.Count - openingIdx;
		}
		else
		{
			//Count the bags that the player has
			PlayerData.ProductInfo bags;
			switch (this.openingBagFlowCriteria)
			{
				case OpeningFlowCriteria.AllCommon:
					bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.common).id);
					return bags != null ? bags.quantity : 0;

				case OpeningFlowCriteria.AllPremium:
					bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.premium).id);
					return bags != null ? bags.quantity : 0;

				case OpeningFlowCriteria.AllVip:
					bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.vip).id);
					return bags != null ? bags.quantity : 0;
				// AllBags and any unlisted criteria sum all three categories.
				default:
					int numBags = 0;

					bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.common).id);
					if(bags != null)
						numBags += bags.quantity;

					bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.premium).id);
					if(bags != null)
						numBags += bags.quantity;

					bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(BagData.BagCategory.vip).id);
					if(bags != null)
						numBags += bags.quantity;

					return numBags;
			}
		}
	}

	//Returns the category of the next bag to open, if any
	public BagData.BagCategory? GetNextBagToOpen()
	{
		// Forced entries are served first, in list order, before any owned-bag lookup.
		if (ForcedOpeningFlow != null && ForcedOpeningFlow.Count > 0)
		{
			if (ForcedOpeningFlow.Count > openingIdx)
				return ForcedOpeningFlow[openingIdx];
			else if (ForcedOpeningFlowOnly)
				return null;
		}
		
		// This checks the configured criteria, not GetVisibleOpeningFlowCriteria, so the
		// forced-flow override does not apply here.
		if (openingBagFlowCriteria == OpeningFlowCriteria.AllBags)
		{
			BagData.BagCategory[] priorityOrderArray;
			// BottomUp opens common first and TopDown opens vip first; the first category with a
			// positive quantity wins.
			if (openingBagPriorityCriteria == OpeningPriorityCriteria.BottomUp)
			{
				priorityOrderArray = new BagData.BagCategory[] {
					BagData.BagCategory.common,
					BagData.BagCategory.premium,
					BagData.BagCategory.vip
				};
			}
			else
			{
				priorityOrderArray = new BagData.BagCategory[] {
					BagData.BagCategory.vip,
					BagData.BagCategory.premium,
					BagData.BagCategory.common
				};
			}
			
			for (int i = 0; i < priorityOrderArray.Length; i++)
			{
				PlayerData.ProductInfo bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(priorityOrderArray[i]).id);
				if (bags != null && bags.quantity > 0)
				{
					return priorityOrderArray[i];
				}
			}
			
			return null;
		}
		else
		{
			BagData.BagCategory bankingPlayer;
			switch (this.openingBagFlowCriteria)
			{
				case OpeningFlowCriteria.AllCommon:
					bankingPlayer = BagData.BagCategory.common;
					break;
				case OpeningFlowCriteria.AllPremium:
					bankingPlayer = BagData.BagCategory.premium;
					break;
				case OpeningFlowCriteria.AllVip:
					bankingPlayer = BagData.BagCategory.vip;
					break;
				// AllBags is handled above, so this only catches values outside the enum.
				default:
					return null;
			}
			
			PlayerData.ProductInfo bags = PlayerData.Instance.GetBagsInfo(ConfigurationManager.Instance.GetBagInfo(bankingPlayer).id);
			if (bags != null && bags.quantity > 0)
			{
				return bankingPlayer;
			}
			
			return null;
		}
	}
	
	
	/// <summary>
	/// Advances the forced flow position, capped at its Count so it never runs past the end; a null
	/// list leaves it untouched.
	/// </summary>
	public void OnBagOpened()
	{
		if (ForcedOpeningFlow != null)
		{
			if (ForcedOpeningFlow.Count > openingIdx)
				++openingIdx;
		}
	}
}
