namespace ObleTia.WelnoRex
{
    /// <summary>A master draw component: shapes defined once and placed many times.</summary>
    public abstract class MasterDrawComponent
    {
    }
}
