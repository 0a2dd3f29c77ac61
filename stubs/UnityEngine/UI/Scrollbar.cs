// Stand-in for Unity's UI.Scrollbar (engine not available here).
namespace UnityEngine.UI
{
    public class Scrollbar : Selectable
    {
        float valueField;

        public float value
        {
            get { return valueField; }
            set { valueField = Mathf.Clamp01(value); }
        }
    }
}
