/*
 * Each time the component is enabled, it captures the screen into a texture, blurs it with
 * LinearBlur, and shows the result as the attached Image's sprite. The previous snapshot is
 * destroyed when it is replaced or when the component is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class BlurredImage : MonoBehaviour {

	Image myImage;

	public int radius = 50;
	public int iterations = 2;

	Texture2D lastBlurredTex;
	Sprite lastSprite;

	void Awake()
	{
		this.myImage = this.GetComponent<Image>();
	}

    public void OnEnable()
	{
		if (myImage == null)
		{
			return;
		}

        Texture2D image = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        image.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        image.Apply();

        Texture2D blurredTex = new LinearBlur().Blur(image, this.radius, this.iterations);
        // If Blur hands back the capture itself, that texture is kept and becomes the sprite's
        // texture; otherwise the capture is no longer needed.
        if (blurredTex != image)
        {
            Destroy(image);
        }

        Sprite mySprite = Sprite.Create(blurredTex, new Rect(0, 0, blurredTex.width, blurredTex.height), new Vector2(0.5f, 0.5f));
		myImage.sprite = mySprite;
		// This runs after the new sprite is assigned and before the fields are overwritten, so it
		// frees only the previous snapshot.
		ReleaseSnapshot();
		lastSprite = mySprite;
		lastBlurredTex = blurredTex;

		myImage.color = Color.white;
	}

	void OnDestroy()
	{
		ReleaseSnapshot();
	}

	void ReleaseSnapshot()
	{
		if (lastSprite != null)
		{
			Destroy(lastSprite);
		}
		if (lastBlurredTex != null)
		{
			Destroy(lastBlurredTex);
		}
		lastSprite = null;
		lastBlurredTex = null;
	}
}
