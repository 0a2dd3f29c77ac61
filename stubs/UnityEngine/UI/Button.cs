// Stand-in for Unity's UI.Button (engine not available here).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// Nothing here invokes onClick, unlike Unity, where a click does.
    /// </summary>
    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        ButtonClickedEvent onClickField = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return onClickField; }
            set { onClickField = value; }
        }
    }
}
