namespace ObleTia.WelnoRex.Command
{
    /// <summary>A command of the program.</summary>
    public abstract class Command
    {
    }
}
