// Stand-in for Unity's UI.ScrollRect (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public bool vertical { get; set; } = true;
        public Scrollbar verticalScrollbar { get; set; }

        /// <summary>
        /// Drags move nothing here, unlike Unity.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData)
        {
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }
    }
}
