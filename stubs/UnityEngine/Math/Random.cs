// Stand-in for Unity's Random: a seeded System.Random behind Unity's static API.
namespace UnityEngine
{
    public static class Random
    {
        static int s = System.Environment.TickCount;
        static System.Random rng = new System.Random(s);
        /// <summary>
        /// Never returns 1 here, so Range(float) never returns max; Unity's value and float Range
        /// include both ends.
        /// </summary>
        public static float value => (float)rng.NextDouble();
        public static float Range(float min, float max) => min + (max - min) * value;
        public static int Range(int min, int max) => max > min ? rng.Next(min, max) : min;
        public static Vector3 onUnitSphere { get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f || v.sqrMagnitude < 1E-6f); return v.normalized; } }
    }
}
