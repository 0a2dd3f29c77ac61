using System.Collections.Generic;

namespace Soccer.Wall
{
    /// <summary>
    /// One wall of defenders: where it stands, which of its places are filled, and how it moves.
    /// </summary>
    public class WallData
    {
        /// <summary>
        /// Server time at which the wall appears, as the server sent it.
        /// </summary>
        public int spawnTime;
        public WallManager.WallPosition position;
        public List<int> configuration = new List<int>();
        public float speed;
        public float displacement;
        public bool isMoving;
        public bool allowDelimiters = true;
    }
}
