// Stand-in for MelonLoader: the mod base class and its log.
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
