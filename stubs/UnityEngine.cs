// Stand-in for Unity's UnityEngine: only what the mod calls and the game's part needs.
namespace UnityEngine;

public struct Color
{
    public float r, g, b, a;
    public static Color cyan => new() { g = 1, b = 1, a = 1 };
}

public class Component
{
    public List<Component> children = new();
    public T GetComponentInChildren<T>(bool includeInactive) => children.OfType<T>().FirstOrDefault();
}

public class Camera : Component
{
    public float fieldOfView = 60;
}
