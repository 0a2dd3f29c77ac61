using System;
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

        public static bool ShotIsVeryOut(PlayerShots.ShotData shotData, bool isOpponent, float margin)
        {
            throw new NotImplementedException();
        }
    }
}
