namespace ObleTia.WelnoRex.Command
{
    /// <summary>The parameter groups of a command, in order.</summary>
    public abstract class CommandParameterGroupCollection
    {
        public abstract CommandParameterGroup this[int index] { get; }

        public abstract int Count { get; }
    }
}
