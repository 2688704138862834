/*
 * Declares the attribute list of a shape or master draw component. It has indexed reads, adding by
 * name and value or from an existing attribute, removing by object, position or name, and locating
 * by object or name.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The attributes of a shape or a master draw component.</summary>
    public abstract class ShapeAttributeCollection
    {
        public abstract ShapeAttribute this[int index] { get; }

        public abstract int Count { get; }

        public abstract Document Document { get; }

        public abstract ShapeAttribute Add(string name, string value);

        public abstract ShapeAttribute Add(ShapeAttribute attribute);

        public abstract void Remove(ShapeAttribute attribute);

        public abstract void RemoveAt(int index);

        public abstract void RemoveByName(string name);

        public abstract int IndexOf(ShapeAttribute attribute);

        public abstract int IndexOfName(string name);

        public abstract bool Contains(string name);
    }
}
