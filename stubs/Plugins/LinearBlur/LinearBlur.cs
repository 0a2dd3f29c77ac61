// Stands in for the public LinearBlur snippet: blurs a texture; textures here hold no pixels, so the blurred copy is a blank texture of the same size.
using UnityEngine;

public class LinearBlur
{
    public Texture2D Blur(Texture2D image, int radius, int iterations)
    {
        return new Texture2D(image.width, image.height, TextureFormat.RGB24, false);
    }
}
