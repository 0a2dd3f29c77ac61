/// <summary>
/// Swipe lengths that count as a perfect touch.
/// </summary>
[System.Serializable]
public class PerfectTouchLengths {
}
