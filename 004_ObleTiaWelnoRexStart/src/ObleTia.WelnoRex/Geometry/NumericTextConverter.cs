namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>Converts between numbers and their text.</summary>
    public abstract class NumericTextConverter
    {
    }
}
