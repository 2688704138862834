namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: length unit format type.</summary>
    public enum LengthUnitFormatType
    {
    }
}
