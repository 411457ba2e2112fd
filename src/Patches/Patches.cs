/*
 * A Harmony prefix on Player.Update that, every frame, checks the configured keys. It toggles the
 * game's free-fly camera, and while free-fly is on it raises or lowers the camera smoothness in
 * 0.1 steps. Each change shows a short top-left message.
 */
using System;
using HarmonyLib;
using Freefly;
using UnityEngine;

namespace Freefly.Patches
{
    [HarmonyPatch(typeof(Player), "Update")]

    public static class Patches
    {
        public static bool Prefix()
        {
            var player = Player.m_localPlayer;
            // This is captured before toggling, so a press while free-fly is off prints "Enabled".
            // The smoothness keys in that same frame still see the old state.
            var isFreeFly = GameCamera.InFreeFly();
            // Lowercasing turns defaults like "PAGE UP" into the lowercase names Unity's Input
            // expects, such as "page up".
            if (Input.GetKeyDown(Main.configFreeflyToggle.Value.ToLower()))
            {
                GameCamera.instance.ToggleFreeFly();
                if (!isFreeFly) { 
                    player.Message(MessageHud.MessageType.TopLeft, "Freefly: Enabled", 1, null);
                }
                else
                {
                    player.Message(MessageHud.MessageType.TopLeft, "Freefly: Disabled", 1, null);
                }
            } 
            if (isFreeFly)
            {
                if (Input.GetKeyDown(Main.configSmoothnessIncreaseToggle.Value.ToLower()))
                {
                    // Rounding to one decimal stops float drift from building up; for example, 0.5
                    // + 0.1 gives about 0.6000000x, which is stored as 0.6.
                    GameCamera.instance.SetFreeFlySmoothness((float)Math.Round(GameCamera.instance.GetFreeFlySmoothness() + 0.1f, 1));
                    player.Message(MessageHud.MessageType.TopLeft, String.Format("Freefly Smoothness: {0}", Math.Round(GameCamera.instance.GetFreeFlySmoothness(),1)), 1, null);
                }
                else if (Input.GetKeyDown(Main.configSmoothnessDecreaseToggle.Value.ToLower()))
                {
                    // The else-if means only the increase applies if both keys go down in the same
                    // frame.
                    GameCamera.instance.SetFreeFlySmoothness((float)Math.Round(GameCamera.instance.GetFreeFlySmoothness() - 0.1f, 1));
                    player.Message(MessageHud.MessageType.TopLeft, String.Format("Freefly Smoothness: {0}", Math.Round(GameCamera.instance.GetFreeFlySmoothness(),1)), 1, null);
                }
            }
            // Returning true lets the original Player.Update run.
            return true;
        }
    }
}
