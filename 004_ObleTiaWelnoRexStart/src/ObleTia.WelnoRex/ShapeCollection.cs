namespace ObleTia.WelnoRex
{
    /// <summary>The shapes of a drawing.</summary>
    public abstract class ShapeCollection
    {
        public abstract int Count { get; }
    }
}
