// Stand-in for Unity's UI.Text; sizes come from a fixed advance of half the font size a character (engine not available here).
using System;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        static Font builtinFont;
        string textField = "";
        Font fontField;

        public string text
        {
            get { return textField; }
            set { textField = value ?? ""; }
        }

        public Font font
        {
            get
            {
                if (fontField == null)
                {
                    if (builtinFont == null)
                        builtinFont = new Font { name = "Arial" };
                    fontField = builtinFont;
                }
                return fontField;
            }
            set { fontField = value; }
        }

        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;

        public float preferredWidth
        {
            get
            {
                float widest = 0f;
                // For "abcd\nxy" at size 14 the widest line gives 4 × 7 = 28.
                foreach (string line in textField.Split('\n'))
                    widest = Math.Max(widest, line.Length * fontSize * 0.5f);
                return widest;
            }
        }

        public float preferredHeight
        {
            // For "ab\ncd" at size 14 this gives two lines, 28 high.
            get { return textField.Split('\n').Length * fontSize; }
        }
    }
}
