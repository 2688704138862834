namespace ObleTia.WelnoRex
{
    /// <summary>Which shapes a selection takes.</summary>
    public abstract class SelectionFilter
    {
    }
}
