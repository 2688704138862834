namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a integer.</summary>
    public abstract class IntegerParameterItem : ParameterItem
    {
    }
}
