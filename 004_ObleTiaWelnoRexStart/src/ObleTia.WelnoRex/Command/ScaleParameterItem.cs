namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a scale.</summary>
    public abstract class ScaleParameterItem : ParameterItem
    {
    }
}
