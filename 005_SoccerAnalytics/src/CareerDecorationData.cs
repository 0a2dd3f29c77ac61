/*
 * Describes one decoration, either an image or a text label, with its transform, size and look,
 * and works out the vertical extent of its rotated rectangle. The bounds are computed lazily:
 * either getter calls ComputeBounds when it sees a zero bound and then returns the cached field.
 */
using UnityEngine;

public class CareerDecorationData
{
    public enum DecorationType
    {
        image,
        text
    };

    public int ID;

    public string imageId;
    public float alpha = 1.0f;

    public string path = string.Empty;
    public Vector2 size = new Vector2 (100, 100);

    public Vector3 scale = new Vector3 (1, 1, 1);
    public Vector3 rotation;
    public Vector3 position;

    public int zOrder;

    public string labelId;

    public DecorationType type;
    public Color32 color;
    public int materialId;

    /// <summary>
    /// Zero stands for not yet computed. So a bound that is really zero is recomputed on every
    /// call. Changing position, size or rotation after the first call does not refresh a nonzero
    /// cached bound.
    /// </summary>
    private float lowerBound, upperBound;

    public CareerDecorationData()
    {
        lowerBound = upperBound = 0;
    }

    public float GetLowerBound()
    {
        if (lowerBound == 0)
        {
            ComputeBounds();
        }
        return lowerBound;
    }

    public float GetUpperBound()
    {
        if (upperBound == 0)
        {
            ComputeBounds();
        }
        return upperBound;
    }

    /// <summary>
    /// Rotates the corners of a size.x by size.y rectangle centred on position by rotation.z
    /// degrees and keeps the least and greatest y. The x values are not used. Example: size
    /// 100x100, rotation 0, position.y 0 gives corner heights 50, 50, -50 and -50, so the bounds
    /// are -50 and 50.
    /// </summary>
    private void ComputeBounds ()
    {
        Vector2 upperLeft = new Vector2(position.x - size.x / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad) + size.y / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad),
            position.y + size.x / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad) + size.y / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad));

        Vector2 lowerRight = new Vector2(position.x + size.x / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad) + size.y / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad),
            position.y - size.x / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad) + size.y / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad));

        Vector2 lowerLeft = new Vector2( position.x + size.x / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad) - size.y / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad),
            position.y - size.x / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad) - size.y / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad));

        Vector2 upperRight = new Vector2(position.x - size.x / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad) - size.y / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad),
           position.y + size.x / 2.0f * Mathf.Sin(rotation.z * Mathf.Deg2Rad) - size.y / 2.0f * Mathf.Cos(rotation.z * Mathf.Deg2Rad));

        lowerBound = Mathf.Min(new float[] { upperLeft.y, lowerRight.y, lowerLeft.y, upperRight.y });
        upperBound = Mathf.Max(new float[] { upperLeft.y, lowerRight.y, lowerLeft.y, upperRight.y });

    }
}
