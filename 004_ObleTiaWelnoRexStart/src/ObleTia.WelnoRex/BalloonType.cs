namespace ObleTia.WelnoRex
{
    /// <summary>The outline of a balloon.</summary>
    public enum BalloonType
    {
        Circle,
        Square,
        Hexagon,
        Triangle
    }
}
