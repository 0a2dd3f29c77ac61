using UnityEngine;

namespace Soccer.Goalkeeper
{
    public static class GoalkeeperUtils
    {
        private const float kCellWidth = GameplayManager.GoalHalfWidth * 2f / (int)GKCellColumn.Count;
        private const float kCellHeight = GameplayManager.GoalHeight / (int)GKCellRow.Count;

        /// <summary>
        /// World position of a point of a grid cell, given by its offset within the cell (0 to 1
        /// each way). The grid stands on the keeper's feet, centred on him: column 3 is in front
        /// of him, and columns grow to his left, as he faces the shooter.
        /// </summary>
        public static Vector3 GridToWorld(Vector3 gkPosition, Quaternion gkRotation, GKCellColumn column, GKCellRow row, Vector2 offset)
        {
            float x = ((int)GKCellColumn.Count * 0.5f - ((int)column + offset.x)) * kCellWidth;
            float y = ((int)row + offset.y) * kCellHeight;
            return gkPosition + gkRotation * new Vector3(x, y, 0f);
        }
    }
}
