namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a list.</summary>
    public abstract class ListParameterItem : ParameterItem
    {
    }
}
