/*
 * Tracks one tutorial run for analytics: wrong shots, whether the user paid to open, how the match
 * ended, and the current tutorial step name. Result starts as "none" after Clear and is replaced
 * by a fixed string when a match is won, lost, disconnected or quit. The step checks compare State
 * exactly with fixed step names.
 */
using System;


namespace SoccerAnalytics.EventsData
{
    public class TutorialData
    {
        public bool userPaid { get; private set; }
        public int wrongShots { get; private set; }
        public string result { get; private set; }

        /// <summary>
        /// Set from outside; the step checks below need the exact, case-sensitive name.
        /// </summary>
        public string State { get; set; }


        public TutorialData()
        {
            Clear();
        }

        public void Clear()
        {
            userPaid = false;
            wrongShots = 0;
            // "none" means no match outcome has been recorded since the last Clear.
            result = "none";
            State = String.Empty;
        }

        public void OnWrongShot()
        {
            // Counts up with no upper limit until Clear sets it back to 0.
            ++wrongShots;
        }

        public void OnUserPayToOpen()
        {
            userPaid = true;
        }

        public bool IsShootingRaceTutorialStep()
        {
            return this.State == "ShootingRaceTutorial";
        }

        public bool IsBagOpenedTutorialStep()
        {
            return this.State == "OpenTimedBagsTutorial";
        }

        public void OnMatchWin()
        {
            result = "win";
        }

        public void OnMatchLost()
        {
            result = "lost";
        }

        public void OnMatchDisconnected()
        {
            result = "connection_lost";
        }

        public void OnMatchQuit()
        {
            result = "quit";
        }
    }
}
