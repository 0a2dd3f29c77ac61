using UnityEngine;

/// <summary>
/// Country ranking panel of the world championship progress page.
/// </summary>
public class WclCountryRankPanel : MonoBehaviour
{
}
