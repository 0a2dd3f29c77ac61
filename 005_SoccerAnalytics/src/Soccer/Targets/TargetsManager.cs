using System.Collections.Generic;
using UnityEngine;

namespace Soccer.Targets
{
    /// <summary>
    /// The target race targets in play. A freed target leaves play and its object is hidden.
    /// </summary>
    [AddComponentMenu("Soccer/Targets/TargetsManager")]
    public class TargetsManager : Manager<TargetsManager>
    {
        /// <summary>
        /// Seconds a target stays open, as the server sent it at game start.
        /// </summary>
        public float currentTargetWindowTime;

        private List<TargetBase> activeTargets = new List<TargetBase>();

        public List<TargetBase> GetActiveTargets()
        {
            return activeTargets;
        }

        /// <summary>
        /// Fills the buffer with active targets and returns how many it holds; targets past its
        /// length are left out.
        /// </summary>
        public int GetActiveTargets(TargetBase[] targets)
        {
            int count = Mathf.Min(targets.Length, activeTargets.Count);
            for (int i = 0; i < count; i++)
                targets[i] = activeTargets[i];
            return count;
        }

        public void freeAllTarget(bool animated)
        {
            for (int i = 0; i < activeTargets.Count; i++)
                activeTargets[i].gameObject.SetActive(false);
            activeTargets.Clear();
        }

        public void freeRandomTarget(bool animated)
        {
            if (activeTargets.Count == 0)
                return;

            int index = Random.Range(0, activeTargets.Count);
            activeTargets[index].gameObject.SetActive(false);
            activeTargets.RemoveAt(index);
        }
    }
}
