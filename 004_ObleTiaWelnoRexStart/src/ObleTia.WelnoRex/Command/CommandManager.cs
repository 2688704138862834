namespace ObleTia.WelnoRex.Command
{
    /// <summary>The program's commands.</summary>
    public abstract class CommandManager
    {
    }
}
