namespace ObleTia.WelnoRex.Command
{
    /// <summary>The commands added by add-ins and scripts.</summary>
    public abstract class CommandCollection
    {
        public abstract Command Add(string uniqueName, string name);
    }
}
