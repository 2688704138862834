namespace ObleTia.WelnoRex.Command
{
    /// <summary>The parameter items of a command.</summary>
    public abstract class ParameterItemCollection
    {
        public abstract ParameterItem this[int index] { get; }

        public abstract int Count { get; }

        /// <summary>Adds an item to group, or to a new group after the others when group is null.</summary>
        public abstract ParameterItem Add(ParameterItemType itemType, CommandParameterGroup group = null);
    }
}
