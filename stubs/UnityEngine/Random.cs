// Stand-in for Unity's Random, a seedable xorshift128 (engine not available here).
namespace UnityEngine
{
    public static class Random
    {
        static uint x, y, z, w;

        static Random()
        {
            InitState((int)System.DateTime.Now.Ticks);
        }

        public static void InitState(int seed)
        {
            x = (uint)seed;
            y = x * 1812433253u + 1u;
            z = y * 1812433253u + 1u;
            w = z * 1812433253u + 1u;
        }

        static uint Next()
        {
            uint t = x ^ (x << 11);
            x = y;
            y = z;
            z = w;
            w = w ^ (w >> 19) ^ t ^ (t >> 8);
            return w;
        }

        public static float value
        {
            get { return (Next() & 0x7FFFFFu) / (float)0x7FFFFF; }
        }

        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        public static int Range(int min, int max)
        {
            if (min >= max)
                return min;
            return min + (int)(Next() % (uint)(max - min));
        }
    }
}
