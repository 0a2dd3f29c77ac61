// Stand-in for Unity's Rect (engine not available here).
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Rect
    {
        float xField;
        float yField;
        float widthField;
        float heightField;

        public Rect(float x, float y, float width, float height)
        {
            xField = x;
            yField = y;
            widthField = width;
            heightField = height;
        }


        public float x { get { return xField; } set { xField = value; } }
        public float y { get { return yField; } set { yField = value; } }
        public float width { get { return widthField; } set { widthField = value; } }
        public float height { get { return heightField; } set { heightField = value; } }

        public float xMin
        {
            get { return xField; }
            set { float oldMax = xMax; xField = value; widthField = oldMax - xField; }
        }

        public float yMin
        {
            get { return yField; }
            set { float oldMax = yMax; yField = value; heightField = oldMax - yField; }
        }

        public float xMax
        {
            get { return xField + widthField; }
            set { widthField = value - xField; }
        }

        public float yMax
        {
            get { return yField + heightField; }
            set { heightField = value - yField; }
        }


        public Vector2 size
        {
            get { return new Vector2(widthField, heightField); }
            set { widthField = value.x; heightField = value.y; }
        }


        public Vector2 min
        {
            get { return new Vector2(xMin, yMin); }
        }

        public Vector2 center
        {
            get { return new Vector2(xField + widthField / 2f, yField + heightField / 2f); }
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }



        public override string ToString()
        {
            return "(x:" + xField.ToString("F2") + ", y:" + yField.ToString("F2") + ", width:" + widthField.ToString("F2") + ", height:" + heightField.ToString("F2") + ")";
        }
    }
}
