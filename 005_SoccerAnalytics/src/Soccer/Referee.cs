using soccer;
using UnityEngine;
using Soccer.Player;

namespace Soccer
{
    /// <summary>
    /// Replays the opponent's shot or save locally when the server asks this client to judge it;
    /// the verdict goes back through ServerConnection.SendRefereeResponse.
    /// </summary>
    public static class Referee
    {
        /// <summary>
        /// Where the shot of the player named went, as this client saw it; a shot it did not see is
        /// not judged.
        /// </summary>
        public static void OnRefereeRequest(referee_request data)
        {
            PlayerShots.ShotData shot = GameplayManager.Get().LastShotOf(data.shot_taken.player_id);
            if (shot != null)
                ServerConnection.Instance.SendRefereeResponse(shot.finalTarget);
        }

        /// <summary>
        /// Whether the keeper's dive saved the shot the request describes.
        /// </summary>
        public static void OnrefereeGoalkeeperRequest(referee_request_goalkeeper data)
        {
            PlayerShots.ShotData shot = new PlayerShots.ShotData();
            shot.finalTarget = new Vector3(data.last_shot_final_target.x, data.last_shot_final_target.y, data.last_shot_final_target.z);
            shot.strength = (float)data.last_shot_strength;
            vector dive = data.goalkeeper_outcome.target;
            ServerConnection.Instance.SendRefereeGolkeeperResponse(GameplayManager.IsOnTarget(shot) && GameplayManager.IsSaved(shot, new Vector3(dive.x, dive.y, dive.z)));
        }
    }
}
