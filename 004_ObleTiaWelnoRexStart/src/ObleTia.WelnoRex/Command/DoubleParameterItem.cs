namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a double.</summary>
    public abstract class DoubleParameterItem : ParameterItem
    {
    }
}
