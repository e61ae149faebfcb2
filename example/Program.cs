// The host's part, played as Unity would play it: the scene's context object gets the game's
// context component, the player loop runs frames, and quitting destroys every object. What the
// game logs is printed to the console.
using UnityEngine;

internal static class Program
{
    private static void Main()
    {
        GameObject contextHolder = new GameObject("MainContext");
        contextHolder.AddComponent(System.Type.GetType("MainContext, Game", true));
        FrameLoop.RunFrames(60, 1f / 60f);
        FrameLoop.Quit();
    }
}
