// Stand-in for Unity's UI layout groups, which keep their settings and arrange nothing (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GridLayoutGroup : UIBehaviour
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public int constraintCount { get; set; } = 2;
    }

    public class VerticalLayoutGroup : UIBehaviour
    {
    }
}
