namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>A point where two shapes cross, as a point on each.</summary>
    public abstract class IntersectionPoint
    {
        public abstract PointOnShape PointOnShape1 { get; }

        public abstract PointOnShape PointOnShape2 { get; }
    }
}
