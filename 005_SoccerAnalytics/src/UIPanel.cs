using UnityEngine;

/// <summary>
/// Marks a panel shown by UIRoot, so the front one can be found.
/// </summary>
public class UIPanel : MonoBehaviour
{
}
