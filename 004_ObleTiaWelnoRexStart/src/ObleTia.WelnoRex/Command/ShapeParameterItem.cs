namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a shape.</summary>
    public abstract class ShapeParameterItem : ParameterItem
    {
    }
}
