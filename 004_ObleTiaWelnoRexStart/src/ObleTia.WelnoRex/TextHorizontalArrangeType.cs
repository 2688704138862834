namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: text horizontal arrange type.</summary>
    public enum TextHorizontalArrangeType
    {
    }
}
