using UnityEngine;

/// <summary>
/// The career page, over the career 3D scene.
/// </summary>
public class UICareer3DPage : MonoBehaviour
{
    /// <summary>
    /// Taps on the career stages are ignored while a stage panel is open.
    /// </summary>
    public static bool canTap = true;

    /// <summary>
    /// Time until which the career crowd sound plays after entering the career.
    /// </summary>
    [System.NonSerialized]
    public float enteringCareerSoundTimer;
}
