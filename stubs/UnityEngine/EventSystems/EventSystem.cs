// Stand-in for Unity's EventSystem; RaycastAll hits the raycast-target graphics under the point, front first (engine not available here).
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        void OnEnable()
        {
            current = this;
        }

        void OnDisable()
        {
            if (current == this)
                current = null;
        }

        /// <summary>
        /// Unlike Unity, no raycaster component is needed, and hits are ordered by hierarchy alone,
        /// not by canvas sorting order or depth.
        /// </summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            Vector3[] corners = new Vector3[4];
            foreach (Transform root in Engine.roots.ToArray())
                Collect(root, eventData.position, corners, raycastResults);
            raycastResults.Reverse();
        }

        static void Collect(Transform t, Vector2 point, Vector3[] corners, List<RaycastResult> results)
        {
            GameObject go = t.gameObject;
            if (!go.activeInHierarchy)
                return;
            CanvasGroup group = go.GetComponent<CanvasGroup>();
            if (group != null && !group.blocksRaycasts)
                return;
            Graphic graphic = go.GetComponent<Graphic>();
            RectTransform rt = t as RectTransform;
            if (graphic != null && graphic.enabled && graphic.raycastTarget && rt != null)
            {
                rt.GetWorldCorners(corners);
                if (point.x >= corners[0].x && point.x <= corners[2].x && point.y >= corners[0].y && point.y <= corners[2].y)
                    results.Add(new RaycastResult { gameObject = go });
            }
            foreach (Transform child in t.children.ToArray())
                Collect(child, point, corners, results);
        }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class EventTrigger : MonoBehaviour
    {
    }
}
