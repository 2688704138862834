/*
 * Declares a master draw component's shapes as indexed access plus a next-shape step, which can
 * take a ShapeTypeFilters value or be called without one.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The shapes of a master draw component.</summary>
    public abstract class MasterDrawComponentShapeItemCollection
    {
        public abstract Shape this[int index] { get; }

        public abstract int Count { get; }

        public abstract Shape GetNextShape(Shape shape, ShapeTypeFilters filters);

        public abstract Shape GetNextShape(Shape shape);
    }
}
