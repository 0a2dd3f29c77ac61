using UnityEngine;
using Soccer.Player;

namespace Soccer.Goalkeeper
{
    [AddComponentMenu("Soccer/Goalkeeper/GoalkeeperBehaviour")]
    public class GoalkeeperBehaviour : MonoBehaviour
    {
        /// <summary>
        /// The keeper's model, which the save animations move.
        /// </summary>
        public Transform GKGraphics;

        /// <summary>
        /// Where the ball crosses the keeper's plane, the point a perfect save reaches.
        /// </summary>
        public Vector3 perfectPlungeTargetInPlane;

        // Metres past the goal's frame beyond which a shot is very far out.
        private const float VeryOutDistance = 2f;

        /// <summary>
        /// The shot passes the goal line more than VeryOutDistance and margin wide or high of the
        /// frame; the opponent's shots are seen from the keeper's side, mirrored.
        /// </summary>
        public static bool ShotIsVeryOut(PlayerShots.ShotData shotData, bool isOpponent, float margin)
        {
            float x = isOpponent ? -shotData.finalTarget.x : shotData.finalTarget.x;
            return Mathf.Abs(x) > GameplayManager.GoalHalfWidth + VeryOutDistance + margin || shotData.finalTarget.y > GameplayManager.GoalHeight + VeryOutDistance + margin;
        }
    }
}
