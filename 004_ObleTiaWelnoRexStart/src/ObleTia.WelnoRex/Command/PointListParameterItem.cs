namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a point list.</summary>
    public abstract class PointListParameterItem : ParameterItem
    {
    }
}
