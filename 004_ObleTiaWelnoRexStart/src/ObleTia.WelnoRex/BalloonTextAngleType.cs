namespace ObleTia.WelnoRex
{
    /// <summary>How the text of a balloon is turned.</summary>
    public enum BalloonTextAngleType
    {
        Horizontal,
        Free
    }
}
