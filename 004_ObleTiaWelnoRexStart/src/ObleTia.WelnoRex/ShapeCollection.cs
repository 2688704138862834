namespace ObleTia.WelnoRex
{
    /// <summary>The shapes of a drawing or of a region.</summary>
    public abstract class ShapeCollection
    {
        public abstract int Count { get; }

        public abstract Shape this[int index] { get; }
    }
}
