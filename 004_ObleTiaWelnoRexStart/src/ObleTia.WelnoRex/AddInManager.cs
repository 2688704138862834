namespace ObleTia.WelnoRex
{
    /// <summary>The program's add-ins.</summary>
    public abstract class AddInManager
    {
    }
}
