namespace ObleTia.WelnoRex
{
    /// <summary>The program's scripts.</summary>
    public abstract class ScriptManager
    {
    }
}
