namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a point.</summary>
    public abstract class PointParameterItem : ParameterItem
    {
    }
}
