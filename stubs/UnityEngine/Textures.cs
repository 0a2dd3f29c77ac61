// Stand-in for Unity's textures, which keep their settings and hold no pixels (engine not available here).
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D()
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
        }

        // Keeps the size a PNG's header gives; no pixels are decoded.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length == 0)
                return false;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            // Any non-empty data counts as loaded; Unity returns false for data it cannot decode.
            return true;
        }

        public void Apply()
        {
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture()
        {
        }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth)
        {
        }

        public bool useMipMap { get; set; }

        public void GenerateMips()
        {
        }

        public bool autoGenerateMips { get; set; } = true;

        public void Release()
        {
        }
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0
    }

    public static class Graphics
    {
        // Textures hold no pixels, so copying one onto another draws nothing.
        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
        }
    }
}
