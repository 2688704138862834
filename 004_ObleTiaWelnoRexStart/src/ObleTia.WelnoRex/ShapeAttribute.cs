namespace ObleTia.WelnoRex
{
    /// <summary>A named text value kept with a shape or a master draw component.</summary>
    public abstract class ShapeAttribute
    {
        public abstract string Name { get; }

        public abstract string Value { get; }

        public abstract bool IsTemporary { get; }
    }
}
