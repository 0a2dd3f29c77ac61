using UnityEngine;

namespace Soccer.Targets
{
    /// <summary>
    /// A target of the target race: a cell of the goal's grid, worth its points when hit.
    /// </summary>
    [AddComponentMenu("Soccer/Targets/TargetBase")]
    public class TargetBase : MonoBehaviour
    {
        public int column;
        public int row;
        public int points = 1;
    }
}
