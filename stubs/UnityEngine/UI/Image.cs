// Stand-in for Unity's UI.Image (engine not available here).
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        float fillAmountField = 1f;

        public Sprite sprite { get; set; }

        public float fillAmount
        {
            get { return fillAmountField; }
            set { fillAmountField = Mathf.Clamp01(value); }
        }
    }
}
