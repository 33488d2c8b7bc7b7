// Stand-in for MelonLoader: the mod base class, its log and the attribute that names a mod.
namespace MelonLoader;

public abstract class MelonMod
{
    public virtual void OnInitializeMelon() { }
    public virtual void OnUpdate() { }
}

public static class MelonLogger
{
    public static void Msg(string text) => Console.WriteLine(text);
}

public class MelonInfoAttribute : Attribute
{
    public Type SystemType;

    public MelonInfoAttribute(Type type, string name, string version, string author) => SystemType = type;
}
