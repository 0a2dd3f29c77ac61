// Stand-in for Unity's UI.Slider (engine not available here).
namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        public float value { get; set; }
    }
}
