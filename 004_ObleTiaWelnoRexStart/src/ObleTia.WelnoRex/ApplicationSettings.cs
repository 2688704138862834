namespace ObleTia.WelnoRex
{
    /// <summary>The program's settings.</summary>
    public abstract class ApplicationSettings
    {
    }
}
