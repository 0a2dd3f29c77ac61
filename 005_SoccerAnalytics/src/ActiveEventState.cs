/*
 * Tracks the client-side state of one active special event: the player's progress snapshots,
 * several countdown timers and reward data, and from these it derives which phase the event is in.
 * The constructor, SetData and SetTimers load fresh values. UpdateTimers is then called with frame
 * deltas to count the timers down; when a timer crosses zero it either asks the server for fresh
 * status through ServerConnection or raises OnEventStateUpdated. SetData keeps the prior progress
 * in previousProgress, so ShouldShowProgress and GetProgressToAnimate can animate the change,
 * after which GetProgressToAnimate brings previousProgress level with currentProgress. Reward
 * queries map a stage position to an index in the progress counter lists.
 */
using System.Collections.Generic;
using System;

public class ActiveEventState
{
	public int thisEventId;
	public SpecialEventDescription thisEvent; // Data from ActiveEventListDTO
	public bool isPlaying;	//Has active session
	/// <summary>
	/// Sticky flag: SetData ORs the old isPlaying into it, UpdateTimers can set it to true, and
	/// only ResetWasPlayingState clears it.
	/// </summary>
	public bool wasPlayingInLastSession;
	/// <summary>
	/// Starts as null. SetData turns false into true once the event is completed, and it never
	/// changes a null.
	/// </summary>
	public bool? wasCompletedInLastSession;
	public ActiveEventProgress currentProgress;
	/// <summary>
	/// Holds the snapshot taken before the latest progress change, and is null right after
	/// construction.
	/// </summary>
	public ActiveEventProgress previousProgress;
	public List<BagsProduct> lastCupReward;
	public List<soccer.user_info_update> lastVipReward;
	public List<int> allowedTierIds;
	public int customFee;
	public int customPrize;
	public int maxStageReached;
	public int lastStageReached;

	public float secsToComingSoon;
	public float secsToStart;
	public float secsToEnd;
	public float secsToEndSession;
	public float secsToUIEnd;
	public float secsToLastContinue;
	public bool freeTicketAvalable;
	/// <summary>
	/// Number of sessions after a cup win during which a completed event stays visible, as checked
	/// in ShouldBeShownEvenIfCompleted.
	/// </summary>
	public int keepVisibleForSessions = 3;
	public int attemptCount;
	public int playerStartLevel;
	public bool CanRefillLife;
	public SpecialEventState currentState;
	private bool isEndless;

	public event EventHandler OnEventStateUpdated;
	public event EventHandler OnEventEnd;

	public ActiveEventState(	int eventId, 
					    		bool isPlaying, 
					    		int stageId, 
					    		uint lifesRemaining, 
					    		float secsToComingSoon,
					    		float secsToStart,
					    		float secsToEnd,
					    		float secsToEndSession,
					    		float secsToUIEnd,
                                float secsToLastContinue,
					    		bool freeTicketAvalable,
					    		List<int> allowedTierIds,
					    		int customFee,
					    		int customPrize,
					    		int maxStageReached,
					    		int lastStageReached,
					    		int attemptCount,
					    		List<int> rewardCollectedCounters,
					    		int playerStartLevel,
								List<int> vipRewardCollectedCounters)
	{
		this.thisEventId 		= eventId;
		// A newly built state counts as having played last session exactly when it is playing now.
		this.wasPlayingInLastSession = isPlaying;
		this.isPlaying			= isPlaying;
		this.currentProgress	= new ActiveEventProgress(stageId, lifesRemaining, rewardCollectedCounters, vipRewardCollectedCounters);
		this.previousProgress 	= null;
		this.secsToComingSoon   = secsToComingSoon;
		this.secsToStart 		= secsToStart;
		this.secsToEnd 			= secsToEnd;
		this.secsToEndSession	= secsToEndSession;
		this.secsToUIEnd		= secsToUIEnd;
		this.secsToLastContinue = secsToLastContinue;
		this.freeTicketAvalable = freeTicketAvalable;
		this.allowedTierIds 	= allowedTierIds;
		this.customFee 			= customFee;
		this.customPrize 		= customPrize;
		this.maxStageReached 	= maxStageReached;
		this.lastStageReached 	= lastStageReached;
		this.keepVisibleForSessions = 3;
		this.wasCompletedInLastSession = null;
		this.attemptCount		= attemptCount;
		// A start level of zero or below falls back to the player's current level from PlayerData.
		this.playerStartLevel = (playerStartLevel <= 0) ? PlayerData.Instance.userData.level : playerStartLevel;		
	}

	public void SetData(	bool isPlaying,
							int stageId,
							uint lifesRemaining,
							bool freeTicketAvalable,
							List<int> allowedTierIds,
							int customFee,
							int customPrize,
							int maxStageReached,
							int lastStageReached,
							int attemptCount,
							List<int> rewardCollectedCounters,
							int playerStartLevel,
							List<int> vipRewardCollectedCounters)
	{
		// Once true, this flag carries forward through every later SetData call until
		// ResetWasPlayingState clears it.
		this.wasPlayingInLastSession = (this.isPlaying || this.wasPlayingInLastSession);
		this.isPlaying = isPlaying;

		if(this.currentProgress != null)
		{


			bool needsCopy = true;

			// The snapshot is skipped only when the values match the current progress and a
			// previous snapshot with a non-zero stage already exists. Right after construction
			// previousProgress is null, so even an identical update copies current into previous.
			if((this.currentProgress.Is(stageId, lifesRemaining, rewardCollectedCounters, vipRewardCollectedCounters) && (this.previousProgress != null) && this.previousProgress.currentStageId != 0))
			{
				needsCopy = false;
			}

			if(needsCopy)
			{
				// The new previous snapshot keeps the old list references, and SetData then points
				// current at the argument lists.
				this.previousProgress = new ActiveEventProgress(this.currentProgress);
				this.currentProgress.SetData(stageId, lifesRemaining, rewardCollectedCounters, vipRewardCollectedCounters);	

				// A higher stage id, for example 3 to 4, is reported as a won match. Otherwise
				// fewer lives, for example 3 to 2, is reported as a lost match. Nothing is
				// reported when neither changes.
				if(this.previousProgress.currentStageId < stageId)
				{
					SoccerAnalyticsEvents.Instance.OnCupEventMatchFinished(true);
				}
				else if(this.previousProgress.lifesRemaining > lifesRemaining)
				{
					SoccerAnalyticsEvents.Instance.OnCupEventMatchFinished(false);
				}
			}

		}
		else
		{
			this.currentProgress	= new ActiveEventProgress(stageId, lifesRemaining, rewardCollectedCounters, vipRewardCollectedCounters);
			this.previousProgress 	= null;			
		}

		this.customFee 			= customFee;
		this.customPrize 		= customPrize;
		this.allowedTierIds 	= allowedTierIds;


		this.freeTicketAvalable = freeTicketAvalable;
		this.maxStageReached 	= maxStageReached;
		this.lastStageReached 	= lastStageReached;
		this.attemptCount		= attemptCount;
		this.playerStartLevel 	= (playerStartLevel <= 0) ? PlayerData.Instance.userData.level : playerStartLevel;		

		// The flag changes only from an explicit false; a null value is left as it is.
		if(wasCompletedInLastSession != null && (bool)wasCompletedInLastSession == false && IsCompleted())
		{
			wasCompletedInLastSession = true;
			Manager<SpecialEventsManager>.Get().SetSessionsFromLastCupWinning(0);
		}
	}

	/// <summary>
	/// Replaces all six countdowns at once, then raises OnEventStateUpdated whenever it has
	/// listeners.
	/// </summary>
	public void SetTimers(float secsToComingSoon,
							 float secsToStart,
							 float secsToEnd,
							 float secsToEndSession,
							 float secsToUIEnd,
                             float secsToLastContinue)
	{
		this.secsToComingSoon	= secsToComingSoon;
		this.secsToStart 		= secsToStart;
		this.secsToEnd 			= secsToEnd;
		this.secsToEndSession	= secsToEndSession;
		this.secsToUIEnd		= secsToUIEnd;
		this.secsToLastContinue = secsToLastContinue;

		if(OnEventStateUpdated != null)
		{
			OnEventStateUpdated(this, null);
		}

	}


	/// <summary>
	/// Subtracts deltaTime from each countdown that is still above -1, so each one stops just past
	/// -1. For example, -0.9 with a delta of 0.5 becomes -1.4 and then stays frozen. The values
	/// from before the tick are kept to detect zero crossings. Timers count down on every call, but
	/// the events below fire only when the event is visible before or after the tick.
	/// </summary>
	public void UpdateTimers(float deltaTime)
	{

		var wasInStartCountdownStateBefore = this.secsToStart;
		var wasInOngoingContinueStateBefore = this.secsToEndSession;
		var wasInLastChanceStateBefore= this.secsToLastContinue;
		var wasInUIEnded = this.secsToUIEnd;
		var wasVisible = IsVisible();

		if(secsToComingSoon > -1)
			secsToComingSoon -= deltaTime;

		if(this.secsToStart > -1)
			this.secsToStart -= deltaTime;

		if(this.secsToEnd > -1)
			this.secsToEnd -= deltaTime;

		if(this.secsToEndSession > -1)
			this.secsToEndSession -= deltaTime;

		if(this.secsToUIEnd > -1)
			this.secsToUIEnd -= deltaTime;

		if(this.secsToLastContinue > -1)
			this.secsToLastContinue -= deltaTime;


        if( IsVisible() || wasVisible)
        {
            // Two crossings need fresh server status: the start countdown going from 0 or above to
            // below 0, or the session timer reaching zero while the player is not playing. The
            // state registers itself as the manager's pending event before sending the request.
            if(    (wasInStartCountdownStateBefore  >= 0 &&  this.secsToStart < 0)
                || ( wasInOngoingContinueStateBefore > 0 &&  this.secsToEndSession <= 0 && !this.isPlaying) )
            {
                Manager<SpecialEventsManager>.Get().pendingActiveEvent = this;
                ServerConnection.Instance.SpecialEventStatusRequest();

            }
            else if(  this.wasPlayingInLastSession != this.isPlaying
                   || ( wasInOngoingContinueStateBefore > 0 && this.secsToEndSession <= 0 && this.isPlaying)
                   || (wasInUIEnded > 0 && this.secsToUIEnd <= 0) || ( wasInLastChanceStateBefore > 0 && this.secsToLastContinue <= 0))
            {
                // The other crossings notify listeners: a changed play flag, the session ending
                // while the player is playing, the UI timer ending, or the last-chance timer
                // ending. The last-chance crossing also requests fresh status.
                if(OnEventStateUpdated != null)
                {
                    OnEventStateUpdated(this, null);
                }

                if(wasInLastChanceStateBefore > 0 && this.secsToLastContinue <= 0)
                {
                    Manager<SpecialEventsManager>.Get().pendingActiveEvent = this;
                    ServerConnection.Instance.SpecialEventStatusRequest();
                }
                else if(this.isPlaying && !this.wasPlayingInLastSession)
                {
                    // Records that play has started, so the wasPlayingInLastSession != isPlaying
                    // test stops firing on later ticks.
                    this.wasPlayingInLastSession = true;
                }
            }
        }



    }

	public void SetCupReward(List<BagsProduct> reward)
	{
		this.lastCupReward = reward;
	}

	public List<BagsProduct> GetLastCupReward()
	{
		return lastCupReward;
	}

	public void SetVipReward(List<soccer.user_info_update> reward)
	{
		this.lastVipReward = reward;
	}

	public List<soccer.user_info_update> GetLastVipReward()
	{
		return lastVipReward;
	}


	public bool IsNotificable()
	{
 		// True only while the start countdown is still positive.
 		return secsToStart > 0;
	}

	public bool IsEndless
	{
		get { return isEndless; }
		set { isEndless = value; }
	}

	public bool HasFixedLenth
	{
		get
		{
			if(thisEvent == null)
			{
				return false;
			}

			return thisEvent.hasFixedLength;
		}
	}

	public bool IsVisible()
	{
        // Visible only after the coming-soon timer has passed and while one of these holds: the
        // start countdown is running, the session timer is running, or, for an event without fixed
        // length, the player is or was playing. Some last-continue time must also remain, and a
        // completed event must pass ShouldBeShownEvenIfCompleted.
        return secsToComingSoon < 0 &&
               ( secsToStart >= 0 ||
                 secsToEndSession > 0 ||
                 (!HasFixedLenth && (isPlaying || wasPlayingInLastSession) )) &&
				 secsToLastContinue > 0 &&
				 ShouldBeShownEvenIfCompleted();
	}

	public bool IsInComingSoonState()
	{
		return secsToComingSoon < 0 && secsToStart >= 0;
	}

	public bool IsInOngoingState(bool forUI = false)
	{
		// With forUI set on a fixed-length event, the ongoing phase ends at the UI timer instead
		// of the session timer. IsInUIEndedState covers the gap between the two.
		if (forUI && HasFixedLenth)
			return secsToStart < 0 && secsToUIEnd > 0;
		return secsToStart < 0 && ( secsToEndSession > 0 || (!HasFixedLenth && (isPlaying || wasPlayingInLastSession)));
	}

	public bool IsInUIEndedState()
	{
		return HasFixedLenth && secsToStart < 0  && secsToUIEnd <= 0 && secsToEndSession > 0; // ongoing -> until secsToEndSession are <= 0
	}

	public bool IsInLastChanceState()
	{
        // Only events without fixed length reach this phase, after the session timer ends while
        // the player is or was playing.
        return secsToStart < 0 && secsToEndSession <= 0 && (!HasFixedLenth && (isPlaying || wasPlayingInLastSession));
	}

	public bool IsPlaying()
	{
		return isPlaying;
	}

	public bool WasPlayingBefore()
	{
		return wasPlayingInLastSession;
	}

	public void ResetWasPlayingState()
	{
		wasPlayingInLastSession = false;
	}

    /// <summary>
    /// The event is completed when the current stage is found in the event and its position equals
    /// the stage count. A stage id of zero or below, or an unknown id, never counts as completed.
    /// When the stage id is positive, thisEvent must be set.
    /// </summary>
    public bool IsCompleted()
    {
        if(currentProgress == null || currentProgress.currentStageId <= 0)
        {
            return false;
        }

        SpecialEventStageDescription stageDesc = thisEvent.GetStageById(currentProgress.currentStageId);
        if(stageDesc == null)
        {
            return false;
        }
        return (stageDesc.stagePosition == thisEvent.stages.Count);
    }

	/// <summary>
	/// The last progress won the last stage, which ends the run with no stage left: its position is
	/// the stage count, as the last stage's prize counter rising tells.
	/// </summary>
	public bool WonLastStage()
	{
		// Example with 5 stages, so last is 4: the result is true when the previous stage had
		// position 4, the current stage id is zero or below, and the counter at position 4 now
		// exceeds its previous value.
		int last = thisEvent.stages.Count - 1;
		SpecialEventStageDescription from = previousProgress != null ? thisEvent.GetStageById(previousProgress.currentStageId) : null;
		return from != null && from.stagePosition == last && currentProgress.currentStageId <= 0
			&& GetCounterForStagePosition(last) > GetCounterForStagePosition(last, true);
	}

	public bool ShouldBeShownEvenIfCompleted()
	{
		
		// A completed event stays shown while the sessions since the last cup win are at most
		// keepVisibleForSessions, which means 3 or fewer with the default. Endless events always
		// pass.
		return !IsCompleted() || (Manager<SpecialEventsManager>.Get().GetSessionsFromLastCupWinning() <= keepVisibleForSessions) || isEndless;
	}

	public bool CanContinue()
	{
		// True once the start and end timers are negative, for as long as the last-continue timer
		// is not below zero.
		return secsToStart < 0 && secsToEnd < 0 && secsToLastContinue >= 0;
	}

	public bool ShouldShowProgress()
	{
		// Progress is shown only when a previous snapshot exists and differs from the current one
		// under Equals.
		return (previousProgress != null && !previousProgress.Equals(currentProgress));
	}

	/// <summary>
	/// Returns a copy of previous as the start state and current itself as the end state. It then
	/// sets previous to match current, so ShouldShowProgress reports no change until the next
	/// SetData. SetData(other) makes previous share current's lists.
	/// </summary>
	public void GetProgressToAnimate(out ActiveEventProgress startProgressState, out ActiveEventProgress endProgressState)
	{
		startProgressState = (previousProgress != null) ? new ActiveEventProgress(previousProgress) : null;
		endProgressState = currentProgress;

		if(this.previousProgress == null)
		{
			this.previousProgress = new ActiveEventProgress(this.currentProgress);
		}
		else
		{
			this.previousProgress.SetData(this.currentProgress);	
		}
	}

	public override string ToString()
	{
		var sb = new System.Text.StringBuilder();
		sb.Append("This Event -> ");
		if(thisEvent != null)
		{
			sb.Append(thisEvent.ToString()); 
		}
		else
		{
			sb.Append("NULL"); 
		}

		sb.Append("; ");

		if(currentProgress != null)
		{
			sb.Append("current progress -> lv=");
			sb.Append(currentProgress.currentStageId);
			sb.Append(", lifes=");
			sb.Append(currentProgress.lifesRemaining);
			sb.Append("; ");
		}
		else
		{
			sb.Append("NO PROGRESS; ");
		}


		// Prints the start seconds for the coming-soon phase or the session seconds for the
		// ongoing phase, and neither for any other phase.
		if(IsInComingSoonState())
		{
			sb.Append("COMING SOON! ");
			sb.Append(this.secsToStart);
		}
		else if(IsInOngoingState())
		{
			sb.Append("ONGOING");
			sb.Append(this.secsToEndSession);

		}

		if(IsPlaying())
		{
			sb.Append(" -- user playing now!"); 
		}

		return sb.ToString();
	}

	/// <summary>
	/// Decides whether a stage has any prize at all by calling HasAnyPrize with the fixed arguments
	/// 0 and 10, independent of the player's own counter and level. The counter lookups use this to
	/// build their list index.
	/// </summary>
	private bool StageHasAnyPrizeForIniti(int stagePosition)
    {
        return this.thisEvent.GetStageByPosition(stagePosition).HasAnyPrize(0, 10);
    }

	private bool StageHasAnyVipPrizeForIniti(int stagePosition)
    {
        return this.thisEvent.GetStageByPosition(stagePosition).HasAnyVipPrize(0, 10);
    }

	public bool StageHasAnyPrize(int stagePosition, bool usePrev=false)
    {
		// Stages before the position of maxStageReached report no prize unless the event is
		// endless. A maxStageReached of zero or below skips this check.
		if(this.maxStageReached > 0 && stagePosition < this.thisEvent.GetStageById(this.maxStageReached).stagePosition && !this.isEndless) return false;

        return this.thisEvent.GetStageByPosition(stagePosition).HasAnyPrize(GetCounterForStagePosition(stagePosition, usePrev), playerStartLevel);
    }

    public bool StageHasAnyVipPrize(int stagePosition, bool usePrev=false)
    {
		if(this.maxStageReached > 0 && stagePosition < this.thisEvent.GetStageById(this.maxStageReached).stagePosition && !this.isEndless) return false;

        return this.thisEvent.GetStageByPosition(stagePosition).HasAnyVipPrize(GetCounterForStagePositionVip(stagePosition, usePrev), playerStartLevel);
    }

    public bool StageHasAnyVipPrizeDefault(int stagePosition, bool usePrev=false)
    {
		if(this.maxStageReached > 0 && stagePosition < this.thisEvent.GetStageById(this.maxStageReached).stagePosition && !this.isEndless) return false;

        return this.thisEvent.GetStageByPosition(stagePosition).HasAnyVipPrize(0, playerStartLevel);
    }

	public bool StageHasAnyVipPrizePrevious(int stagePosition, bool usePrev=false)
    {
		if(this.maxStageReached > 0 && stagePosition < this.thisEvent.GetStageById(this.maxStageReached).stagePosition && !this.isEndless) return false;

        // Looks one counter back, so a counter of 2 asks about counter 1, and the -1 returned for
        // a prizeless stage becomes -2.
        return this.thisEvent.GetStageByPosition(stagePosition).HasAnyVipPrize(GetCounterForStagePositionVip(stagePosition, usePrev)-1, playerStartLevel);
    }

    public bool ShouldReceiveCup(int stagePosition, bool usePrev)
    {
        // A cup is due when the stage has a prize and its counter is still 0.
        return this.StageHasAnyPrize(stagePosition, usePrev) && GetCounterForStagePosition(stagePosition, usePrev) == 0;
    }

	public List<SpecialEventReward> GetRewards(int stagePosition, bool usePrev)
	{
         return this.thisEvent.GetStageByPosition(stagePosition).GetRewards(GetCounterForStagePosition(stagePosition, usePrev), playerStartLevel);
	}

	public List<SpecialEventReward> GetVipRewards(int stagePosition, bool usePrev)
	{
         return this.thisEvent.GetStageByPosition(stagePosition).GetVipRewards(GetCounterForStagePositionVip(stagePosition, usePrev), playerStartLevel);
	}

	public List<SpecialEventReward> GetVipRewardsPrev(int stagePosition, bool usePrev)
	{
         return this.thisEvent.GetStageByPosition(stagePosition).GetVipRewards(GetCounterForStagePositionVip(stagePosition, usePrev)-1, playerStartLevel);
	}

	public void FireOnEventEnd()
	{
		if(OnEventEnd != null)
		{
			OnEventEnd(this, null);
		}
	}
	
	public int MaxStageReached()
	{
		return this.maxStageReached;
	}

    /// <summary>
    /// The counter list holds one entry per stage that has any prize, in position order, so the
    /// index is the number of prized stages before this position. For example, prizes at positions
    /// 0, 2 and 3 put position 3 at index 2. The method returns -1 when there is no event or the
    /// stage has no prize.
    /// </summary>
    public int GetCounterForStagePosition(int stagePosition, bool usePrev = false)
    {
        if(object.ReferenceEquals(null, this.thisEvent))
        {
            return -1;
        }
        if(!StageHasAnyPrizeForIniti(stagePosition)) //Si la etapa no tiene premios, retorna -1
        {
            return -1;
        }

        var stagesWithAnyPrizeBeforeThisPos = 0;
        for(int i = 0; i < stagePosition; i++)
        {
            if(StageHasAnyPrizeForIniti(i))
            {
                stagesWithAnyPrizeBeforeThisPos++;
            }
        }

		// When usePrev is set but no previous snapshot exists, the current progress is read
		// instead.
		int counter = (usePrev && this.previousProgress != null)
						? this.previousProgress.rewardCollectedCounters[stagesWithAnyPrizeBeforeThisPos]
						: this.currentProgress.rewardCollectedCounters[stagesWithAnyPrizeBeforeThisPos];

        return counter;
    }

    public int GetCounterForStagePositionVip(int stagePosition, bool usePrev = false, bool checkVipPass = true)
    {
        if(object.ReferenceEquals(null, this.thisEvent))
        {
            return -1;
        }
        if(!StageHasAnyVipPrizeForIniti(stagePosition)) //Si la etapa no tiene premios, retorna -1
        {
            return -1;
        }
        // Without a VIP pass the counter reads as 0 instead of the stored value. Passing
        // checkVipPass as false reads the stored entry either way.
        if(checkVipPass && !Manager<SpecialEventsManager>.Get().HasVipPass(this.thisEventId))
        {
            return 0;
        }

        // VIP counters are indexed by counting only the stages that have a VIP prize, separately
        // from the ordinary list.
        var stagesWithAnyPrizeBeforeThisPos = 0;
        for(int i = 0; i < stagePosition; i++)
        {
            if(StageHasAnyVipPrizeForIniti(i))
            {
                stagesWithAnyPrizeBeforeThisPos++;
            }
        }
        int counter = (usePrev && this.previousProgress != null)
						? this.previousProgress.vipRewardCollectedCounters[stagesWithAnyPrizeBeforeThisPos]
						: this.currentProgress.vipRewardCollectedCounters[stagesWithAnyPrizeBeforeThisPos];

        return counter;
    }


	public enum SpecialEventState
	{
		Classic = 0,
		Vip = 1,
		VipActive = 2,
	}

	/// <summary>
	/// Values of the per-user seen counter kept by SpecialEventsManager.
	/// </summary>
	public enum State
	{
		PendingEnter = 1,
		Active = 2,
	}
}
