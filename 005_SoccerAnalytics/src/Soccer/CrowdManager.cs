using System.Collections.Generic;
using UnityEngine;

namespace Soccer
{
    /// <summary>
    /// Keeps the crowd sections of the stadium that are enabled.
    /// </summary>
    [AddComponentMenu("Soccer/CrowdManager")]
    public class CrowdManager : Manager<CrowdManager>
    {
        public bool crowdEnabled = true;

        private List<CrowdUVTileAnimationController> crowds = new List<CrowdUVTileAnimationController>();

        public void Subscribe(CrowdUVTileAnimationController crowd)
        {
            // The check keeps each crowd listed once, so one Unsubscribe call removes it; removing
            // a crowd that is not listed does nothing.
            if (!crowds.Contains(crowd))
                crowds.Add(crowd);
        }

        public void Unsubscribe(CrowdUVTileAnimationController crowd)
        {
            crowds.Remove(crowd);
        }
    }
}
