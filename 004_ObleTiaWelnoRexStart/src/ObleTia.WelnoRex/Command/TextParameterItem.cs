namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a text.</summary>
    public abstract class TextParameterItem : ParameterItem
    {
    }
}
