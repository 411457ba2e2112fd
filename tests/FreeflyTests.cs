using System;
using System.IO;
using System.Reflection;
using Freefly;
using UnityEngine;
using Xunit;

public class FreeflyTests
{
    const string Cfg = "BepInEx/config/Quillon_Freefly.cfg";

    // The loader creates Main once and the engine starts it once: a second PatchAll would patch twice.
    static FreeflyTests()
    {
        if (Directory.Exists("BepInEx")) Directory.Delete("BepInEx", true);
        new Main().Start();
    }

    public FreeflyTests()
    {
        new Player();
        new GameCamera();
    }

    // Drives one frame as the engine does and returns what the player was told.
    static string Frame(params string[] keys)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Input.KeysDown = keys;
        typeof(Player).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Player.m_localPlayer, null);
        return output.ToString().Trim();
    }

    [Fact]
    public void ToggleKeyTurnsFreeflyOnAndOff()
    {
        Assert.Equal("Freefly: Enabled", Frame("f10"));
        Assert.Equal("Freefly: Disabled", Frame("f10"));
    }

    [Fact]
    public void PageUpAndDownChangeSmoothnessByATenthWhileFlying()
    {
        Frame("f10");
        Assert.Equal("Freefly Smoothness: 0.6", Frame("page up"));
        Assert.Equal("Freefly Smoothness: 0.5", Frame("page down"));
    }

    [Fact]
    public void KeyTypedIntoTheConfigFileToggles()
    {
        File.WriteAllText(Cfg, File.ReadAllText(Cfg).Replace("Freefly = F10", "Freefly = F9"));
        new Main();
        try
        {
            Assert.Equal("", Frame("f10"));
            Assert.Equal("Freefly: Enabled", Frame("f9"));
        }
        finally
        {
            File.Delete(Cfg);
            new Main();
        }
    }

    [Fact]
    public void SmoothnessKeyRules()
    {
        Assert.Equal("", Frame("page up"));
        Assert.Equal("Freefly: Enabled", Frame("f10", "page down"));
        Assert.Equal("Freefly Smoothness: 0.6", Frame("page up", "page down"));
    }

    [Fact]
    public void GamesOwnUpdateStillRuns()
    {
        Frame();
        Assert.Equal(1, Player.m_localPlayer.m_updates);
    }
}
