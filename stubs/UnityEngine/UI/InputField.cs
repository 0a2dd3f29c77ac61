// Stand-in for Unity's UI.InputField (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        string textField = "";
        bool focused;

        public string text
        {
            get { return textField; }
            set { textField = value ?? ""; }
        }

        public bool isFocused
        {
            get { return focused; }
        }

        /// <summary>
        /// Focus is immediate here; Unity's focuses next update.
        /// </summary>
        public override void OnSelect(BaseEventData eventData)
        {
            focused = true;
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            focused = false;
        }
    }
}
