namespace ObleTia.WelnoRex
{
    /// <summary>A region: a closed outline made of shapes.</summary>
    public abstract class RegionShape : Shape
    {
        public abstract ShapeCollection Shapes { get; }
    }
}
