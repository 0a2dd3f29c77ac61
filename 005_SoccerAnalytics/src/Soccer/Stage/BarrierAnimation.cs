/*
 * Resets the rotation of the barrier's first child on enable, and replays the "Take 001" clip from
 * its start at normal speed whenever OnBallHit runs.
 */
using Soccer.Ball;
using UnityEngine;

namespace Soccer.Stage
{
    [AddComponentMenu("Soccer/Stage/BarrierAnimation")]
    public class BarrierAnimation : MonoBehaviour
    {
        private const string kAnimationName = "Take 001";
        private Animation anim;

        private void Awake()
        {
            anim = GetComponentInChildren<Animation>();
        }

        private void OnEnable()
        {
                transform.GetChild(0).localEulerAngles = Vector3.zero;
        }

        private void OnBallHit(BallPhysics ball)
        {
            // Rewinding first means a hit during playback restarts the clip rather than letting it
            // carry on.
            anim.Rewind(kAnimationName);
            anim.Play(kAnimationName);
            anim[kAnimationName].speed = 1;
        }

    }
}
