internal static partial class GameObjectUtility
{
    /// <summary>
    /// Sets the layer on root and on every descendant. The true argument makes
    /// GetComponentsInChildren include inactive objects, and the array also holds root's own
    /// Transform. A null root does nothing.
    /// </summary>
    public static void SetLayerRecursively(UnityEngine.Transform root, int layer)
    {
        if (root == null)
        {
            return;
        }

        UnityEngine.Transform[] componentsInChildren = root.GetComponentsInChildren<UnityEngine.Transform>(true);
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            componentsInChildren[i].gameObject.layer = layer;
        }
    }

    public static UnityEngine.GameObject FindByName(UnityEngine.GameObject parent, string name)
    {
        return GameObjectUtility.FindByName(parent, name, false);
    }

    public static T[] GetAllComponents<T>(UnityEngine.GameObject go) where T : UnityEngine.Component
    {
        System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
        GameObjectUtility.GetAllComponents<T>(go, ref list);
        return list.ToArray();
    }

    /// <summary>
    /// Checks t itself first, then recurses up the parent chain. The null check ends the recursion
    /// above the scene root, giving null when no object in the chain has a T.
    /// </summary>
    public static T GetComponentInParents<T>(UnityEngine.Transform t) where T : UnityEngine.Component
    {
        if (t == null)
        {
            return null;
        }

        T component = t.GetComponent<T>();
        if (component != null)
        {
            return component;
        }

        return GameObjectUtility.GetComponentInParents<T>(t.parent);
    }

    /// <summary>
    /// The page URL is kept only when running as a web player with a non-empty URL that does not
    /// contain the table string tested below. Otherwise a fixed table string replaces it. Either
    /// way the result is trimmed to its directory and logged.
    /// </summary>
    public static string GetBaseUrl()
    {
        string absoluteURL = UnityEngine.Application.absoluteURL;
        Utility.Console.Log(StringTable2.GetString(302658356) + absoluteURL);
        if (absoluteURL.Contains(StringTable2.GetString(302658757)) || absoluteURL == string.Empty || !UnityEngine.Application.isWebPlayer)
        {
            absoluteURL = StringTable2.GetString(302658763);
        }

        string baseUrl = GameObjectUtility.TrimUrlToDirectory(absoluteURL);
        Utility.Console.LogWarning(StringTable2.GetString(302658792) + baseUrl);
        return baseUrl;
    }

    public static string FormatNumberShort(float score)
    {
        // Values below 10000 are formatted as they are. Below 1000000 the value is divided by 1000
        // and floored, so 25500 gives 25. Above that it is divided by 1000000, so 3400000 gives 3.
        // Each band uses its own format string.
        if (score < 10000f)
        {
            return string.Format(StringTable2.GetString(302658812), score);
        }
        else if (score < 1000000f)
        {
            return string.Format(StringTable2.GetString(302658691), UnityEngine.Mathf.Floor(score / 1000f));
        }
        else
        {
            return string.Format(StringTable2.GetString(302658705), UnityEngine.Mathf.Floor(score / 1000000f));
        }
    }

    /// <summary>
    /// Rebuilds the address from scheme, a separator string, authority and path, which drops any
    /// query or fragment. It then keeps everything up to and including the last occurrence of the
    /// second table string. If that string never occurs, LastIndexOf gives -1, the kept length is 0
    /// and the result is empty. The Uri constructor throws on a relative or malformed URL.
    /// </summary>
    public static string TrimUrlToDirectory(string url)
    {
        System.Uri uri = new System.Uri(url);
        string address = uri.Scheme + StringTable2.GetString(302658727) + uri.Authority + uri.AbsolutePath;
        int directoryLength = address.LastIndexOf(StringTable2.GetString(302671717)) + 1;
        address = address.Remove(directoryLength, address.Length - directoryLength);
        return address;
    }

    /// <summary>
    /// Returns the vector from point to the nearest point of the segment. With start (0,0,0), end
    /// (10,0,0) and point (4,3,0), t is 40/100 = 0.4, the nearest point is (4,0,0) and the offset
    /// is (0,-3,0). A t outside 0..1 snaps to an end. A zero-length segment returns lineStart -
    /// point before any division.
    /// </summary>
    public static UnityEngine.Vector3 GetClosestOffsetToSegment(UnityEngine.Vector3 lineStart, UnityEngine.Vector3 lineEnd, UnityEngine.Vector3 point)
    {
        UnityEngine.Vector3 segment = lineEnd - lineStart;
        float lengthSquared = UnityEngine.Vector3.SqrMagnitude(segment);
        if (lengthSquared == 0f)
        {
            return lineStart - point;
        }

        float t = UnityEngine.Vector3.Dot(point - lineStart, segment) / lengthSquared;
        if (t < 0f)
        {
            return lineStart - point;
        }
        else if (t > 1f)
        {
            return lineEnd - point;
        }
        else
        {
            return lineStart + t * segment - point;
        }
    }

    public static UnityEngine.GameObject GetRootGameObject(UnityEngine.Transform t)
    {
        // t must not be null. A Transform with no parent is returned as its own root.
        while (t.parent != null)
        {
            t = t.parent;
        }

        return t.gameObject;
    }

    public static UnityEngine.GameObject GetParentRigidbodyObject(UnityEngine.Transform t)
    {
        // Starts from the parent, so a Rigidbody on t itself is ignored. GetParentRigidbody, by
        // contrast, tests t first.
        t = t.parent;
        while (t != null)
        {
            if (t.GetComponent<UnityEngine.Rigidbody>() != null)
            {
                return t.gameObject;
            }

            t = t.parent;
        }

        return null;
    }

    public static UnityEngine.Rigidbody GetParentRigidbody(UnityEngine.Transform t)
    {
        while (t != null)
        {
            UnityEngine.Rigidbody component = t.GetComponent<UnityEngine.Rigidbody>();
            if (component != null)
            {
                return component;
            }

            t = t.parent;
        }

        return null;
    }

    /// <summary>
    /// Both cube-instance lookups walk from t itself upward and stop at the first CubeInstance.
    /// This one returns that component's transform, and the next returns the component.
    /// </summary>
    public static UnityEngine.Transform GetParentCubeInstanceTransform(UnityEngine.Transform t)
    {
        CubeInstance cubeInstance = null;
        while (t != null)
        {
            cubeInstance = t.GetComponent<CubeInstance>();
            if (cubeInstance != null)
            {
                return cubeInstance.transform;
            }

            t = t.parent;
        }

        return null;
    }

    public static CubeInstance GetParentCubeInstance(UnityEngine.Transform t)
    {
        CubeInstance cubeInstance = null;
        while (t != null)
        {
            cubeInstance = t.GetComponent<CubeInstance>();
            if (cubeInstance != null)
            {
                return cubeInstance;
            }

            t = t.parent;
        }

        return null;
    }

    /// <summary>
    /// Removes in constant time by moving the last element into index, so order is not kept:
    /// removing index 1 from [a,b,c,d] leaves [a,d,c]. index must be valid, and removing the last
    /// index just drops it.
    /// </summary>
    public static void RemoveAtSwapBack<T>(this System.Collections.Generic.List<T> list, int index)
    {
        int lastIndex = list.Count - 1;
        list[index] = list[lastIndex];
        list.RemoveAt(lastIndex);
    }

    public static void Shuffle<T>(this Svelto.DataStructures.FasterList<T> list)
    {
        for (int i = list.Count - 1; i >= 1; i--)
        {
            // The upper bound of Range(int,int) is exclusive, so i + 1 lets an element stay where it
            // is and every order is equally likely.
            int index = UnityEngine.Random.Range(0, i + 1);
            T value = list[index];
            list[index] = list[i];
            list[i] = value;
        }
    }

    public static string ReencodeUtf8(string str)
    {
        // Round-trips the string through UTF-8 bytes. Well-formed text comes back unchanged, while
        // lone surrogates come back as the encoder's replacement character.
        System.Text.Encoding encoding = System.Text.Encoding.UTF8;
        byte[] bytes = encoding.GetBytes(str);
        return encoding.GetString(bytes);
    }

    public static string RoundToString(double score)
    {
        return GameObjectUtility.IntToString(GameObjectUtility.RoundToInt(score));
    }

    public static int RoundToInt(double score)
    {
        // Math.Round rounds halves to even by default, so 2.5 gives 2 and 3.5 gives 4.
        return (int)System.Math.Round(score);
    }

    public static string IntToString(int score)
    {
        return string.Format(StringTable2.GetString(302658745), score);
    }

    public static UnityEngine.Texture2D CreateIconTexture()
    {
        return new UnityEngine.Texture2D(216, 116, UnityEngine.TextureFormat.RGB24, false);
    }

    /// <summary>
    /// Only Player targets are tested; every other target type, or a player with no entry, counts as
    /// having ground below.
    /// </summary>
    public static bool HasClearGroundBelow(UnityEngine.Rigidbody rb, Simulation.Hardware.Weapons.TargetType targetType, float distanceToOrigin, TargetLookup targets, FrameworkEventBus players)
    {
        if (targetType != Simulation.Hardware.Weapons.TargetType.Player)
        {
            return true;
        }

        UnityEngine.Transform transform = rb.transform;
        MachineData player = players.GetPlayer(targets.GetTargetId(targetType, GameObjectUtility.GetRootGameObject(transform)));
        if (player == null)
        {
            return true;
        }

        // The ray reaches distanceToOrigin plus half the machine's bounds height. With 1.5 and a
        // height of 4 it is 1.5 + 2 = 3.5.
        float rayLength = distanceToOrigin + (player.bounds.size.y * 0.5f);
        bool hit = UnityEngine.Physics.Raycast(rb.worldCenterOfMass, UnityEngine.Vector3.down, rayLength, LayerMasks.Ground);
        if (!hit)
        {
            // A second ray, along the rigidbody's own down axis, is cast only when the world-down
            // ray misses, so a tilted machine can still find ground under it. The result is true
            // when either ray hits the Ground mask.
            hit = UnityEngine.Physics.Raycast(rb.worldCenterOfMass, -transform.up, rayLength, LayerMasks.Ground);
        }

        return hit;
    }
}
