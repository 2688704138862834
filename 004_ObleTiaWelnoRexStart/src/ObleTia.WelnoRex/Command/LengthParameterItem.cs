namespace ObleTia.WelnoRex.Command
{
    /// <summary>A parameter item that asks for a length.</summary>
    public abstract class LengthParameterItem : ParameterItem
    {
    }
}
