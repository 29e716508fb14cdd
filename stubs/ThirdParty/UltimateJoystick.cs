// Stand-in for the Ultimate Joystick asset (global class UltimateJoystick): each named joystick's
// position, distance and held state, moved and released by the host.
using System.Collections.Generic;
using UnityEngine;

public static class UltimateJoystick
{
    class Stick { public Vector2 position; public bool held; }
    static readonly Dictionary<string, Stick> sticks = new Dictionary<string, Stick>();
    static Stick Get(string name) { if (!sticks.TryGetValue(name, out Stick s)) sticks[name] = s = new Stick(); return s; }

    /// <summary>The player holds the joystick at (x, y), each from -1 to 1.</summary>
    public static void Move(string name, float x, float y)
    {
        Vector2 p = new Vector2(x, y);
        Get(name).position = p.magnitude > 1 ? p.normalized : p;
        Get(name).held = true;
    }
    public static void Release(string name) { ResetJoystick(name); }

    public static Vector2 GetPosition(string name) { return Get(name).position; }
    public static float GetDistance(string name) { return Get(name).position.magnitude; }
    public static bool GetJoystickState(string name) { return Get(name).held; }
    public static void UpdatePositioning(string name) { Get(name); }
    public static void ResetJoystick(string name) { Get(name).position = Vector2.zero; Get(name).held = false; }
}
