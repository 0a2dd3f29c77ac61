/*
 * Holds one snapshot of a player's run through a special event: the current stage id, the
 * remaining lives, and two lists of per-stage reward counters, one ordinary and one VIP. The
 * constructors and both SetData overloads fill the fields by plain assignment, so the lists are
 * shared with the caller or with the other snapshot rather than copied. Equals compares the
 * snapshot with another snapshot, and Is compares it with loose values. ActiveEventState uses
 * these checks to decide whether progress changed.
 */
using System.Collections.Generic;

public class ActiveEventProgress
{
	public int currentStageId;
	public uint lifesRemaining;
	public List<int> rewardCollectedCounters;
	public List<int> vipRewardCollectedCounters;


	public ActiveEventProgress(int currentStageId, uint lifesRemaining, List<int> rewardCollectedCounters, List<int> vipRewardCollectedCounters)
	{
		this.currentStageId = currentStageId;	
		this.lifesRemaining = lifesRemaining;
		this.rewardCollectedCounters = rewardCollectedCounters;
		this.vipRewardCollectedCounters = vipRewardCollectedCounters;
	}

	/// <summary>
	/// Copying from another instance shares both counter lists, so a later change to either list
	/// shows through both instances.
	/// </summary>
	public ActiveEventProgress(ActiveEventProgress other)
	{
		this.currentStageId = other.currentStageId;	
		this.lifesRemaining = other.lifesRemaining;
		this.rewardCollectedCounters = other.rewardCollectedCounters;
		this.vipRewardCollectedCounters = other.vipRewardCollectedCounters;
	}

	public void SetData(int currentStageId, uint lifesRemaining, List<int> rewardCollectedCounters, List<int> vipRewardCollectedCounters)
	{
		this.currentStageId 	= currentStageId;
		this.lifesRemaining 	= lifesRemaining;
		this.rewardCollectedCounters = rewardCollectedCounters;
		this.vipRewardCollectedCounters = vipRewardCollectedCounters;
	}

	public void SetData(ActiveEventProgress other)
	{
		this.currentStageId 	= other.currentStageId;
		this.lifesRemaining 	= other.lifesRemaining;
		this.rewardCollectedCounters = other.rewardCollectedCounters;
		this.vipRewardCollectedCounters = other.vipRewardCollectedCounters;
	}

	/// <summary>
	/// A null other is unequal. Otherwise the counters are compared index by index over the length
	/// of other's lists, so this instance's lists must be at least that long. Entries past other's
	/// length are not compared.
	/// </summary>
	public bool Equals(ActiveEventProgress other)
	{
		if(other == null)
		{
			return false;
		}

		// One flag covers both lists, so a mismatch found in the ordinary loop stays false even if
		// the VIP loop matches.
		bool counterEquals = true;
		for(int i = 0; i < other.rewardCollectedCounters.Count; i++)
		{
			if(other.rewardCollectedCounters[i] != rewardCollectedCounters[i])
			{
				counterEquals= false;
				break;
			}			
		}

		for(int i = 0; i < other.vipRewardCollectedCounters.Count; i++)
		{
			if(other.vipRewardCollectedCounters[i] != vipRewardCollectedCounters[i])
			{
				counterEquals= false;
				break;
			}			
		}



		return (currentStageId == other.currentStageId &&
				lifesRemaining == other.lifesRemaining &&
				counterEquals
				);
	}
	/// <summary>
	/// Runs the same comparison as Equals against loose values, iterating over the argument lists'
	/// lengths. ActiveEventState.SetData uses it to skip taking a redundant snapshot.
	/// </summary>
	public bool Is(int currentStageId, uint lifesRemaining, List<int> rewardCollectedCounters, List<int> vipRewardCollectedCounters)
	{
		bool counterEquals = true;
		for(int i = 0; i < rewardCollectedCounters.Count; i++)
		{
			if(rewardCollectedCounters[i] != this.rewardCollectedCounters[i])
			{
				counterEquals= false;
				break;
			}			
		}

		for(int i = 0; i < vipRewardCollectedCounters.Count; i++)
		{
			if(vipRewardCollectedCounters[i] != this.vipRewardCollectedCounters[i])
			{
				counterEquals= false;
				break;
			}			
		}

		return (this.currentStageId == currentStageId &&
				this.lifesRemaining == lifesRemaining &&
				counterEquals
		);			

	}

}
