/// <summary>
/// Static helpers for random values and for projecting a point onto a segment.
/// </summary>
internal sealed class MathHelper
{
    /// <summary>
    /// Draws sample uniformly in [0,2] and takes the standard normal density there (about 0.399 at
    /// 0 and 0.054 at 2). It returns 1 minus 2.5 times that density, so results run from about
    /// 0.003 up to about 0.865 and grow with the sample.
    /// </summary>
    public static float RandomGaussianValue()
    {
        float sample = UnityEngine.Random.Range(0f, 2f);
        float density = UnityEngine.Mathf.Exp(-sample * sample * 0.5f) * MathHelper.inverseSqrtTwoPi;
        return 1f - (density * 2.5f);
    }

    public static float RandomAngle()
    {
        return UnityEngine.Random.Range(0f, 360f);
    }

    /// <summary>
    /// Projects in the XY plane only, then interpolates all three axes with the clamped t. Start
    /// (0,0,0), end (4,0,2) and point (1,5,9) give t = 4/16 = 0.25 and the result (1,0,0.5).
    /// Endpoints that share x and y return lineStart, whatever their z.
    /// </summary>
    public static UnityEngine.Vector3 ClosestPointOnSegment(UnityEngine.Vector3 lineStart, UnityEngine.Vector3 lineEnd, UnityEngine.Vector3 point)
    {
        if (lineStart.x == lineEnd.x && lineStart.y == lineEnd.y)
        {
            return lineStart;
        }

        UnityEngine.Vector3 toPoint = point - lineStart;
        UnityEngine.Vector3 segment = lineEnd - lineStart;
        float lengthSquared = (segment.x * segment.x) + (segment.y * segment.y);
        float dot = (toPoint.x * segment.x) + (toPoint.y * segment.y);
        float t = dot / lengthSquared;
        if (t < 0f)
        {
            t = 0f;
        }
        else if (t > 1f)
        {
            t = 1f;
        }

        return lineStart + (segment * t);
    }

    private static readonly float inverseSqrtTwoPi = 1f / UnityEngine.Mathf.Sqrt(6.28318548f);
}
