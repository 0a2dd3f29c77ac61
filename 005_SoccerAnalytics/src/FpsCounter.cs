/*
 * Counts frames over windows just over half a second and shows the rounded average rate in a UI
 * Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class FpsCounter : MonoBehaviour 
{
    public Text FPSText;

    [HideInInspector]
    public int fps; 

    int frameCount = 0;
    float totalTime = 0f;

    void Update()
    {
        frameCount++;
        totalTime += Time.deltaTime;

        if (totalTime > 0.5f)
        {
            // For example, 31 frames in 0.52 seconds gives 59.6, shown as 60.
            fps = (int)Mathf.Round((float)frameCount / totalTime);
            frameCount = 0;
            totalTime = 0f;

            FPSText.text = "FPS " + fps;
        }
    }
}
