// Stand-in for Unity's UI.ColorBlock (engine not available here).
using System;

namespace UnityEngine.UI
{
    [Serializable]
    public struct ColorBlock
    {
        public Color disabledColor { get; set; }

        internal static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock
                {
                    disabledColor = new Color(0.784f, 0.784f, 0.784f, 0.502f)
                };
            }
        }
    }
}
