/*
 * Records one matchmaking attempt for analytics: settings captured at start, then how long it
 * took, its result and the match ID. Calls run start or rematch first and then end, because the
 * duration field first stores the start time and is turned into an elapsed time at the end. Clear
 * resets everything, and a bot match can set the match ID before matchmaking ends.
 */
using System;


namespace SoccerAnalytics.EventsData
{
    public class MatchMakingData
    {
        public bool isFreeKicks { get; private set; }
        public bool isRematch { get; private set; }
        public float duration { get; private set; }
        public int tierId { get; private set; }
        public string matchId { get; private set; }
        public string placement { get; private set; }
        public string result { get; private set; }


        public MatchMakingData()
        {
            Clear();
        }

        public void Clear()
        {
            isFreeKicks = false;
            isRematch = false;
            duration = 0;
            tierId = 0;
            matchId = String.Empty;
            result = String.Empty;
            placement = String.Empty;
        }

        public void OnBotMatchStart(string matchId)
        {
            this.matchId = matchId;
        }

        public void OnMatchMakingStart(bool isFreeKicks, int tierId, string placement)
        {
            // Stores the start time in duration for now; OnMatchMakingEnd subtracts it from the
            // end time.
            duration = TimeManager.Instance.MasterSource.TotalTime;
            this.isFreeKicks = isFreeKicks;
            this.tierId = tierId;
            isRematch = false;
            this.placement = placement;
        }

        public void OnMatchMakingRematch(string placement)
        {
            duration = TimeManager.Instance.MasterSource.TotalTime;
            isRematch = true;
            // The old match ID and result are cleared so that the coming OnMatchMakingEnd can fill
            // them in again.
            matchId = String.Empty;
            result = String.Empty;
            this.placement = placement;
        }

        public void OnMatchMakingEnd(string result, string matchId)
        {
            // For example, a start at 100.0 and an end at 130.5 give 30.5; with no start call
            // since Clear, duration is 0 and this keeps the full total time.
            duration = TimeManager.Instance.MasterSource.TotalTime - duration;
            this.result = result;
            // Keeps an ID that OnBotMatchStart already set, and takes the one passed here only
            // when none is stored.
            if (String.IsNullOrEmpty(this.matchId))
            {
                this.matchId = matchId;
            }
        }
    }
}
