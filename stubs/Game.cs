// Stand-in for the game that the plug-in patches: the local player and the game camera.
using System;

public class Player
{
    public static Player m_localPlayer;
    public int m_updates;

    public Player() { m_localPlayer = this; }

    // The player's own per-frame work; the engine calls it by name.
    private void Update() { m_updates++; }

    public void Message(MessageHud.MessageType type, string msg, int amount, object icon) { Console.WriteLine(msg); }
}

public class MessageHud
{
    public enum MessageType { TopLeft }
}

public class GameCamera
{
    public static GameCamera instance;
    bool m_freeFly;
    float m_freeFlySmoothness = 0.5f;

    public GameCamera() { instance = this; }

    public static bool InFreeFly() => instance.m_freeFly;

    public void ToggleFreeFly() { m_freeFly = !m_freeFly; }

    public float GetFreeFlySmoothness() => m_freeFlySmoothness;

    public void SetFreeFlySmoothness(float smoothness) { m_freeFlySmoothness = smoothness; }
}
