namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a angle.</summary>
    public abstract class AngleParameterItem : ParameterItem
    {
    }
}
