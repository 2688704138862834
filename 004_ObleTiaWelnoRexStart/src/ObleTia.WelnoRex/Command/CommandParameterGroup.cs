namespace ObleTia.WelnoRex.Command
{
    /// <summary>A step of a command: the parameter items entered together.</summary>
    public abstract class CommandParameterGroup
    {
        public abstract Command Command { get; }

        public abstract int Index { get; }
    }
}
