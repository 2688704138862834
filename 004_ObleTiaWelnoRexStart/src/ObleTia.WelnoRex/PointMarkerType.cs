namespace ObleTia.WelnoRex
{
    /// <summary>The mark a point marker draws.</summary>
    public enum PointMarkerType
    {
        Dot,
        Circle,
        Cross,
        X,
        Triangle,
        Square
    }
}
