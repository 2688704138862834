/*
 * Declares the abstract base of every drawing shape. It covers the shape's identity (record ID and
 * number) and where it sits: document, drawing, layer and draw group. It also covers the geometric
 * edits Move, Rotate, Scale and Transform, along with copying, deleting and disposal. Finally, it
 * gives the colour, linetype and linewidth both as table items and as numbers.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A shape of a drawing.</summary>
    public abstract class Shape : System.IDisposable
    {
        public abstract System.IntPtr RecordID { get; }

        public abstract int Number { get; }

        public abstract ShapeAttributeCollection Attributes { get; }

        public abstract Document Document { get; }

        public abstract Drawing Drawing { get; }

        public abstract Layer Layer { get; }

        public abstract int LayerID { get; }

        public abstract bool IsTemporary { get; }

        public abstract DrawGroupShape DrawGroup { get; }

        public abstract bool IsComposite { get; }

        public abstract void Move(Point2d point1, Point2d point2);

        public abstract void Rotate(Point2d point, double angle);

        public abstract void Scale(Point2d point, double scaleX, double scaleY);

        /// <summary>Scales by scaleX and scaleY and rotates by angle about point, then moves point to basePoint.</summary>
        public abstract void Transform(Point2d point, double scaleX, double scaleY, double angle, Point2d basePoint);

        public abstract Shape Copy();

        public abstract void Delete();

        public abstract Shape Clone();

        public abstract void Dispose();

        /// <summary>
        /// Subclasses without a given style, such as OleObjectShape and PointMarkerShape, override
        /// these members to return null, and the matching numbers to return 0.
        /// </summary>
        public abstract ColorItem Color { get; }

        public abstract LinetypeItem Linetype { get; }

        public abstract LinewidthItem Linewidth { get; }

        public abstract int ColorNumber { get; }

        public abstract int LinetypeNumber { get; }

        public abstract int LinewidthNumber { get; }
    }
}
