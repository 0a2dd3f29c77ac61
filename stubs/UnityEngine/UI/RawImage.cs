// Stand-in for Unity's UI.RawImage (engine not available here).
namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }
}
