// The host's part: creates the plug-in as the loader does and starts it as the engine does, then
// runs one frame a line of standard input; the line names the Unity keys that go down, comma-separated.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
    static void Main()
    {
        new Freefly.Main().Start();
        var player = new Player();
        new GameCamera();
        var update = typeof(Player).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Input.KeysDown = line.Split(',').Select(key => key.Trim()).ToArray();
            update.Invoke(player, null);
        }
    }
}
