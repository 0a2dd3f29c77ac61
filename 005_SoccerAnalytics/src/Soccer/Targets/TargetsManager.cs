using System.Collections.Generic;
using UnityEngine;
using Soccer.Goalkeeper;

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

        // Targets open at once in the goal.
        private const int OpenTargets = 3;

        private List<TargetBase> activeTargets = new List<TargetBase>();
        private List<TargetBase> pool = new List<TargetBase>();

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

        /// <summary>
        /// Opens targets in free cells of the goal, drawn from the match's generator, until
        /// OpenTargets are open.
        /// </summary>
        public void FillTargets(System.Random random)
        {
            int cells = (int)GKCellColumn.Count * (int)GKCellRow.Count;
            while (activeTargets.Count < OpenTargets)
            {
                int cell = random.Next(cells);
                if (activeTargets.Exists(t => t.column + t.row * (int)GKCellColumn.Count == cell))
                    continue;

                TargetBase target = pool.Find(t => !t.gameObject.activeSelf && !activeTargets.Contains(t));
                if (target == null)
                {
                    target = new GameObject("Target" + (pool.Count + 1)).AddComponent<TargetBase>();
                    target.transform.SetParent(transform, false);
                    pool.Add(target);
                }
                target.column = cell % (int)GKCellColumn.Count;
                target.row = cell / (int)GKCellColumn.Count;
                target.gameObject.SetActive(true);
                activeTargets.Add(target);
            }
        }

        /// <summary>
        /// Frees the open target whose cell holds the point of the goal plane, and returns its
        /// points; 0 when the point hits none.
        /// </summary>
        public int HitTarget(Vector3 goalPoint)
        {
            int column = Mathf.FloorToInt((goalPoint.x + GameplayManager.GoalHalfWidth) / (GameplayManager.GoalHalfWidth * 2f) * (int)GKCellColumn.Count);
            int row = Mathf.FloorToInt(goalPoint.y / GameplayManager.GoalHeight * (int)GKCellRow.Count);
            TargetBase target = activeTargets.Find(t => t.column == column && t.row == row);
            if (target == null)
                return 0;

            target.gameObject.SetActive(false);
            activeTargets.Remove(target);
            return target.points;
        }

        /// <summary>
        /// Where the centre of the target's cell shows on the screen the player swipes on.
        /// </summary>
        public static Vector2 ScreenPoint(TargetBase target)
        {
            Rect goal = GameplayManager.GoalOnScreen;
            return new Vector2(goal.xMin + (target.column + 0.5f) * goal.width / (int)GKCellColumn.Count, goal.yMin + (target.row + 0.5f) * goal.height / (int)GKCellRow.Count);
        }
    }
}
