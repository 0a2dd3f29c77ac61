// Stand-in for Unity's RectTransform (engine not available here).
using System;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        internal Vector2 anchoredPositionField;
        internal Vector2 sizeDeltaField = new Vector2(100f, 100f);
        internal Vector2 anchorMinField = new Vector2(0.5f, 0.5f);
        internal Vector2 anchorMaxField = new Vector2(0.5f, 0.5f);
        internal Vector2 pivotField = new Vector2(0.5f, 0.5f);

        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }

        public Vector2 anchoredPosition
        {
            get { return anchoredPositionField; }
            set { anchoredPositionField = value; }
        }

        public Vector2 sizeDelta
        {
            get { return sizeDeltaField; }
            set { sizeDeltaField = value; }
        }

        public Vector2 anchorMin
        {
            get { return anchorMinField; }
            set { anchorMinField = value; }
        }

        public Vector2 anchorMax
        {
            get { return anchorMaxField; }
            set { anchorMaxField = value; }
        }

        public Vector2 pivot
        {
            get { return pivotField; }
            set { pivotField = value; }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPositionField - Vector2.Scale(sizeDeltaField, pivotField); }
            set
            {
                Vector2 offset = value - offsetMin;
                sizeDeltaField -= offset;
                anchoredPositionField += Vector2.Scale(offset, Vector2.one - pivotField);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPositionField + Vector2.Scale(sizeDeltaField, Vector2.one - pivotField); }
            set
            {
                Vector2 offset = value - offsetMax;
                sizeDeltaField += offset;
                anchoredPositionField += Vector2.Scale(offset, pivotField);
            }
        }

        Rect ParentRect
        {
            get
            {
                RectTransform p = parentTransform as RectTransform;
                return p != null ? p.rect : new Rect(0f, 0f, 0f, 0f);
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 parentSize = ParentRect.size;
                Vector2 size = Vector2.Scale(parentSize, anchorMaxField - anchorMinField) + sizeDeltaField;
                return new Rect(-pivotField.x * size.x, -pivotField.y * size.y, size.x, size.y);
            }
        }

        Vector2 AnchorReference
        {
            get
            {
                Rect p = ParentRect;
                Vector2 a = new Vector2(Mathf.LerpUnclamped(anchorMinField.x, anchorMaxField.x, pivotField.x), Mathf.LerpUnclamped(anchorMinField.y, anchorMaxField.y, pivotField.y));
                return p.min + Vector2.Scale(p.size, a);
            }
        }

        public override Vector3 localPosition
        {
            get
            {
                Vector2 p = AnchorReference + anchoredPositionField;
                return new Vector3(p.x, p.y, localPositionField.z);
            }
            set
            {
                anchoredPositionField = new Vector2(value.x, value.y) - AnchorReference;
                localPositionField.z = value.z;
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            Vector2 s = sizeDeltaField;
            s[i] = size - ParentRect.size[i] * (anchorMaxField[i] - anchorMinField[i]);
            sizeDeltaField = s;
        }

        /// <summary>
        /// A null or shorter array throws here; Unity logs an error and leaves the array alone.
        /// </summary>
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0f));
            fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0f));
            fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0f));
            fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0f));
        }
    }
}
