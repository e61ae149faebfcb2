// Stand-in for Unity's physics: bodies and colliders, and a ray cast against the colliders in
// the scene, each taken as a box of its transform's scale around its position.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        /// <summary>A disabled collider is not collided with.</summary>
        public bool enabled { get; set; } = true;
    }

    public sealed class Rigidbody : Component
    {
        /// <summary>The body's centre of mass is taken at its position.</summary>
        public Vector3 worldCenterOfMass
        {
            get { return transform.position; }
        }

        /// <summary>The body moves its transform.</summary>
        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            foreach (GameObject go in FrameLoop.Objects)
            {
                if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0 && go.GetComponent<Collider>() != null
                    && HitsBox(origin, direction, maxDistance, go.transform.position, go.transform.localScale * 0.5f))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Slab test of the ray against an axis-aligned box.</summary>
        private static bool HitsBox(Vector3 origin, Vector3 direction, float maxDistance, Vector3 centre, Vector3 half)
        {
            float near = 0f;
            float far = maxDistance / direction.magnitude;
            float[] o = { origin.x, origin.y, origin.z };
            float[] d = { direction.x, direction.y, direction.z };
            float[] min = { centre.x - half.x, centre.y - half.y, centre.z - half.z };
            float[] max = { centre.x + half.x, centre.y + half.y, centre.z + half.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i];
                float t2 = (max[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far;
        }
    }
}
