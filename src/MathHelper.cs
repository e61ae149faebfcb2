internal sealed class MathHelper
{
    public static float RandomGaussianValue()
    {
        // Uses one uniform sample from 0 to 2. At 0 the result is 1 - 2.5*0.3989 ≈ 0.003, and at 2
        // it is about 0.865, so values stay in that range.
        float num = UnityEngine.Random.Range(0f, 2f);
        float num2 = UnityEngine.Mathf.Exp(-num * num * 0.5f) * MathHelper.inverseSqrtTwoPi;
        float result = 1f - (num2 * 2.5f);
        return result;
    }

    public static float RandomAngle()
    {
        return UnityEngine.Random.Range(0f, 360f);
    }

    /// <summary>
    /// Only x and y are used for the projection; z is ignored when choosing the clamp parameter,
    /// though the result is interpolated in 3D.
    /// </summary>
    public static UnityEngine.Vector3 ClosestPointOnSegment(UnityEngine.Vector3 lineStart, UnityEngine.Vector3 lineEnd, UnityEngine.Vector3 point)
    {
        if (lineStart.x == lineEnd.x && lineStart.y == lineEnd.y)
        {
            return lineStart;
        }

        UnityEngine.Vector3 a = point - lineStart;
        UnityEngine.Vector3 b = lineEnd - lineStart;
        float num = (b.x * b.x) + (b.y * b.y);
        float num2 = (a.x * b.x) + (a.y * b.y);
        float num3 = num2 / num;
        if (num3 < 0f)
        {
            num3 = 0f;
        }
        else if (num3 > 1f)
        {
            num3 = 1f;
        }

        UnityEngine.Vector3 vector = lineStart + (b * num3);
        return vector;
    }

    private static readonly float inverseSqrtTwoPi = 1f / UnityEngine.Mathf.Sqrt(6.28318548f);
}
