namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: text vertical arrange type.</summary>
    public enum TextVerticalArrangeType
    {
    }
}
