/*
 * Groups seven float settings and a Vector3 displacement for a goalkeeper camera into a single
 * value type.
 */
namespace Soccer.Cameras
{
    using UnityEngine;

    public struct GoalkeeperCamConfig
    {
        public float camPosDir;
        public float camPosUp;
        public float camLookDir;
        public float camFovValue;
        public float sidePosDisplace;
        public float centerPosDisplace;
        public float netAlpha;
        public Vector3 displace;
        public GoalkeeperCamConfig(float camPosDir, float camPosUp, float camLookDir, float camFovValue, float sidePosDisplace, float centerPosDisplace, float netAlpha)
        {
            this.camPosDir = camPosDir;
            this.camPosUp = camPosUp;
            this.camLookDir = camLookDir;
            this.camFovValue = camFovValue;
            this.sidePosDisplace = sidePosDisplace;
            this.centerPosDisplace = centerPosDisplace;
            this.netAlpha = netAlpha;
            // The constructor has no displace parameter and sets it to Vector3.zero; because this
            // is a struct, copies are independent, so changing displace on a copy leaves the
            // original unchanged.
            this.displace = Vector3.zero;
        }
    }
};
