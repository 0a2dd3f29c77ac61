// Stand-in for Unity's UI.Graphic and UI.MaskableGraphic (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// No mesh is built or drawn here, unlike Unity's Graphic.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        static Material defaultMaterial;
        Material materialField;

        public Color color { get; set; } = Color.white;
        internal bool raycastTarget { get; set; } = true;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public virtual Material material
        {
            get
            {
                if (materialField != null)
                    return materialField;
                if (defaultMaterial == null)
                    defaultMaterial = new Material { name = "Default UI Material" };
                return defaultMaterial;
            }
            set { materialField = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
