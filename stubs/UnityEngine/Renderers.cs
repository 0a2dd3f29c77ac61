// Stand-in for Unity's renderers, which keep their settings and draw nothing (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] materialsField = new Material[0];

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }

        /// <summary>
        /// A zero-size box at the position, unlike Unity, whose bounds enclose what the renderer
        /// draws.
        /// </summary>
        public Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        /// <summary>
        /// Unity hands back a per-renderer copy of the shared material; here material and
        /// sharedMaterials hold the same object.
        /// </summary>
        public Material material
        {
            get
            {
                if (materialsField.Length == 0)
                    materialsField = new[] { new Material() };
                return materialsField[0];
            }
            set
            {
                if (materialsField.Length == 0)
                    materialsField = new Material[1];
                materialsField[0] = value;
            }
        }

        public Material[] materials
        {
            get { return (Material[])materialsField.Clone(); }
            set { materialsField = value ?? new Material[0]; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])materialsField.Clone(); }
            set { materialsField = value ?? new Material[0]; }
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];

        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;

        public int positionCount
        {
            get { return positions.Length; }
            set { Array.Resize(ref positions, Math.Max(0, value)); }
        }

        // As in Unity, an index past the positions is refused without an exception.
        public void SetPosition(int index, Vector3 position)
        {
            if (index >= 0 && index < positions.Length)
                positions[index] = position;
        }

        public void SetPositions(Vector3[] newPositions)
        {
            Array.Copy(newPositions, positions, Math.Min(newPositions.Length, positions.Length));
        }

        public int GetPositions(Vector3[] result)
        {
            int n = Math.Min(result.Length, positions.Length);
            Array.Copy(positions, result, n);
            return n;
        }

        public void SetColors(Color start, Color end)
        {
            startColor = start;
            endColor = end;
        }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
    }

    public struct Bounds
    {
        Vector3 centerField;
        Vector3 extentsField;

        public Bounds(Vector3 center, Vector3 size)
        {
            centerField = center;
            extentsField = size * 0.5f;
        }


        public Vector3 size
        {
            get { return extentsField * 2f; }
        }

        public Vector3 min
        {
            get { return centerField - extentsField; }
        }

        public Vector3 max
        {
            get { return centerField + extentsField; }
        }
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material()
        {
        }


        public Vector2 mainTextureScale { get; set; } = Vector2.one;

        public void SetColor(string name, Color value)
        {
            properties[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            properties[name] = value;
        }

        public void SetTexture(string name, Texture value)
        {
            properties[name] = value;
        }

        public Color GetColor(string name)
        {
            object value;
            return properties.TryGetValue(name, out value) && value is Color ? (Color)value : Color.white;
        }

        public Texture GetTexture(string name)
        {
            object value;
            return properties.TryGetValue(name, out value) ? value as Texture : null;
        }
    }

    public sealed class MaterialPropertyBlock
    {
        public void SetColor(string name, Color value)
        {
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect };
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }

        public float scaleFactor { get; set; } = 1f;
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Font : Object
    {
        /// <summary>
        /// Every character succeeds with half the size as width; Unity reads the font texture and
        /// returns false for a missing glyph.
        /// </summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            info = new CharacterInfo { width = size * 0.5f };
            return true;
        }
    }

    public struct CharacterInfo
    {
        public float width;
    }
}
