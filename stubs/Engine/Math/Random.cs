// Stand-in for UnityEngine.Random (Unity engine): Range with Unity's int (max exclusive) and float (both ends inclusive) rules.
namespace UnityEngine
{
    public static class Random
    {
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive < maxExclusive) return System.Random.Shared.Next(minInclusive, maxExclusive);
            if (minInclusive > maxExclusive) return minInclusive - System.Random.Shared.Next(0, minInclusive - maxExclusive);
            return minInclusive;
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            float t = (float)System.Random.Shared.Next() / (int.MaxValue - 1);
            return minInclusive + (maxInclusive - minInclusive) * t;
        }
    }
}
