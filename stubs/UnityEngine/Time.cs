// Stand-in for UnityEngine.Time: the clock that FrameLoop advances each frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Same as time here; Unity's restarts each scene load.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }

        internal static void Advance(float delta)
        {
            deltaTime = delta;
            time += delta;
        }

        internal static void Reset()
        {
            time = 0f;
            deltaTime = 0f;
        }
    }
}
