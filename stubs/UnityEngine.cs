// Stand-in for the Unity engine: only what the plug-in calls. Whoever drives the frames sets
// Input.KeysDown, the Unity key names that went down this frame.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public static class Input
    {
        public static string[] KeysDown = new string[0];

        public static bool GetKeyDown(string name) => Array.IndexOf(KeysDown, name) >= 0;
    }
}
