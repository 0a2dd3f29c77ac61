using System;
using UnityEngine;

namespace Soccer.Player
{
    /// <summary>
    /// The shots of one of the two seats of a match.
    /// </summary>
    [AddComponentMenu("Soccer/Player/PlayerShots")]
    public class PlayerShots : MonoBehaviour
    {
        /// <summary>
        /// Shooting positions pattern of a match, sent by the server as position_pattern.
        /// </summary>
        public enum PositioningType
        {
        }

        [Serializable]
        public class ShotData
        {
            public Vector3 finalTarget;
            public float strength;
            public Vector3 lateralForce;
            public bool directShot;
        }

        /// <summary>
        /// Seat of this player in the match, 0 or 1.
        /// </summary>
        public int playerId;

        /// <summary>
        /// Swipe speed of the last shot as a percentage; the speed shown is 100 minus it.
        /// </summary>
        public float speedPercent;

        /// <summary>
        /// Ball speed of the last shot, in km/h.
        /// </summary>
        public float RealSpeed { get; set; }

        /// <summary>
        /// Where the next shot is taken from; null until the player is placed.
        /// </summary>
        public Vector3? ShotStartPosition { get; set; }
    }
}
