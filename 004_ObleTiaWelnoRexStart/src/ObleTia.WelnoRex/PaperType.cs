namespace ObleTia.WelnoRex
{
    /// <summary>The size of a paper.</summary>
    public enum PaperType
    {
        A0,
        A1,
        A2,
        A3,
        A4,
        other
    }
}
