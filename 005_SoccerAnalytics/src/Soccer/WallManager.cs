using UnityEngine;
using Soccer.Wall;

namespace Soccer
{
    /// <summary>
    /// Shows and hides the wall of defenders in front of the goal.
    /// </summary>
    [AddComponentMenu("Soccer/WallManager")]
    public class WallManager : Manager<WallManager>
    {
        /// <summary>
        /// Count stands for no wall.
        /// </summary>
        public enum WallPosition
        {
            Left,
            Center,
            Right,
            Count
        }

        public GameObject wall;

        private WallData currentWall;

        public void ShowWall(WallData wallData)
        {
            currentWall = wallData;
            wall.SetActive(true);
        }

        /// <summary>
        /// Same as ShowWall, for a wall the server placed; spawnTime comes with the data.
        /// </summary>
        public void ShowServerWall(WallData wallData)
        {
            ShowWall(wallData);
        }

        public void HideWall()
        {
            currentWall = null;
            wall.SetActive(false);
        }
    }
}
