using UnityEngine;
using Soccer.Player;

namespace Soccer.Ball
{
    [AddComponentMenu("Soccer/Ball/BallPhysics")]
    public class BallPhysics : MonoBehaviour
    {
        /// <summary>
        /// The last kick the ball received.
        /// </summary>
        public class Hit
        {
            public PlayerShots.ShotData lastShotData;
        }

        /// <summary>
        /// True while the ball is in flight.
        /// </summary>
        public bool physicsEnabled;

        /// <summary>
        /// Set for a moment after the ball hits a lucky shot target, so the flight leaves its path.
        /// </summary>
        public bool stopEffectEnable;

        /// <summary>
        /// Seconds since the kick, and the planned flight time to the target.
        /// </summary>
        public float shotTime;
        public float shotDuration;

        private Rigidbody body;

        private void Awake()
        {
            body = GetComponent<Rigidbody>();
        }

        /// <summary>
        /// Hands the ball to the engine's rigidbody, or takes it back for the scripted flight.
        /// </summary>
        public void SetUnityPhysics(bool enabled)
        {
            if (body != null)
                body.isKinematic = !enabled;
        }

        public void OnChallengeStarting()
        {
        }

        public void OnChallengeEnded()
        {
            stopEffectEnable = false;
        }
    }
}
