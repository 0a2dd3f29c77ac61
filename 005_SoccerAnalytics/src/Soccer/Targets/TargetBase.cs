using UnityEngine;

namespace Soccer.Targets
{
    /// <summary>
    /// A target of the target race.
    /// </summary>
    [AddComponentMenu("Soccer/Targets/TargetBase")]
    public class TargetBase : MonoBehaviour
    {
    }
}
