namespace ObleTia.WelnoRex
{
    /// <summary>Where a text sits against its point.</summary>
    public enum Alignment
    {
    }
}
