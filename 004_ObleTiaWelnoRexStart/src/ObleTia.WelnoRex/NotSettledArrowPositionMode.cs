namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: not settled arrow position mode.</summary>
    public enum NotSettledArrowPositionMode
    {
    }
}
