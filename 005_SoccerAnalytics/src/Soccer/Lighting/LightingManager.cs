using UnityEngine;

namespace Soccer.Lighting
{
    /// <summary>
    /// Switches the scene lighting between its setups, such as the one for the 3D menu scenes.
    /// </summary>
    [AddComponentMenu("Soccer/Lighting/LightingManager")]
    public class LightingManager : MonoBehaviour
    {
        public static LightingManager Instance = null;

        private LightStates state;

        private void Awake()
        {
            Instance = this;
        }

        public void SetState(LightStates state)
        {
            this.state = state;
        }
    }
}
