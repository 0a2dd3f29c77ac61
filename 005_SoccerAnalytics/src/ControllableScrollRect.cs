/*
 * Extends Unity's ScrollRect so other code can block dragging: canStartDrag gates drag starts, and
 * canContinueDrag gates both drag moves and drag ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ControllableScrollRect : ScrollRect {

    public bool canStartDrag = true;
    public bool canContinueDrag = true;
    
    public event System.EventHandler OnUserDrag;

    public override void OnBeginDrag(PointerEventData eventData) {
        if (canStartDrag) {
            // Listeners are told before the base class starts the drag, and the event args are
            // null.
            if (this.OnUserDrag != null) {
                this.OnUserDrag(this, null);
            }
            base.OnBeginDrag(eventData);
        }
    }

    public override void OnDrag(PointerEventData eventData) {
        if (canContinueDrag) {
            base.OnDrag(eventData);
        }
    }

    public override void OnEndDrag(PointerEventData eventData) {
        if (canContinueDrag) {
            base.OnEndDrag(eventData);
        }
    }

}
