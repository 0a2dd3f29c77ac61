// Stand-in for Unity's Camera: a perspective projection over the Screen size that renders nothing (engine not available here).
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public RenderTexture targetTexture { get; set; }

        float PixelWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        float PixelHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        float HalfHeightAtUnitDistance
        {
            get { return (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }
        }

        Vector3 ToViewport(Vector3 world)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            float halfHeight = HalfHeightAtUnitDistance * local.z;
            float halfWidth = halfHeight * PixelWidth / PixelHeight;
            if (local.z == 0f)
                return new Vector3(0.5f, 0.5f, 0f);
            return new Vector3(0.5f + local.x / halfWidth * 0.5f, 0.5f + local.y / halfHeight * 0.5f, local.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            return ToViewport(position);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = ToViewport(position);
            return new Vector3(v.x * PixelWidth, v.y * PixelHeight, v.z);
        }

        Vector3 ViewDirection(Vector3 screen)
        {
            float halfHeight = HalfHeightAtUnitDistance;
            float halfWidth = halfHeight * PixelWidth / PixelHeight;
            float x = (screen.x / PixelWidth * 2f - 1f) * halfWidth;
            float y = (screen.y / PixelHeight * 2f - 1f) * halfHeight;
            return new Vector3(x, y, 1f);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + transform.rotation * (ViewDirection(position) * position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, transform.rotation * ViewDirection(position));
        }

        /// <summary>
        /// Draws nothing here; Unity's Render draws the camera's view into its target.
        /// </summary>
        public void Render()
        {
        }
    }
}
