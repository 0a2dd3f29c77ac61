using System;
using UnityEngine;

namespace Soccer.Goalkeeper
{
    /// <summary>
    /// A part of the keeper that stops the ball in a save animation: the grid cells it covers, and
    /// the animation frame at which it gets there.
    /// </summary>
    [Serializable]
    public class Hitbox
    {
        [Serializable]
        public class Cell
        {
            public GKCellColumn x;
            public GKCellRow y;
            public CellOffsets offsets;
        }

        /// <summary>
        /// Margins, as fractions of the cell, of the part of a cell that the hitbox does not cover.
        /// </summary>
        [Serializable]
        public struct CellOffsets
        {
            public float left;
            public float right;
            public float top;
            public float bottom;

            public Rect Remove(Rect rect)
            {
                return new Rect(rect.x + left, rect.y + top, rect.width - left - right, rect.height - top - bottom);
            }

            /// <summary>
            /// Remove for the mirrored animation, with left and right swapped.
            /// </summary>
            public Rect RemoveMirrored(Rect rect)
            {
                return new Rect(rect.x + right, rect.y + top, rect.width - left - right, rect.height - top - bottom);
            }
        }

        public bool isMain;

        /// <summary>
        /// Frame of the animation, at 60 per second, at which the hitbox reaches its cells.
        /// </summary>
        public int frame;

        public Cell[] cells;
    }
}
