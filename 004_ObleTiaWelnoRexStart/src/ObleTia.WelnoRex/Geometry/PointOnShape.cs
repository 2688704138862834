namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>A point on a shape, at a parameter of the shape.</summary>
    public abstract class PointOnShape
    {
        public abstract Point2d Point { get; }

        public abstract double Parameter { get; }

        public abstract BasicShape Shape { get; }
    }
}
