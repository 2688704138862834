/*
 * Abstract view of one drawing: its owning document, shapes and layouts, identity, state flags,
 * user origin, print range and grid settings.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A drawing of a document: a paper, a part or a master draw component in edit.</summary>
    public abstract class Drawing
    {
        public abstract Document Document { get; }

        public abstract ShapeCollection Shapes { get; }

        public abstract LayoutCollection Layouts { get; }

        /// <summary>
        /// ID is what DrawingCollection.IndexOfID and GetDrawingByID look up, while Name is what
        /// IndexOfName compares.
        /// </summary>
        public abstract int ID { get; }

        public abstract string Name { get; set; }

        public abstract bool IsCurrent { get; }

        public abstract bool Editable { get; }

        public abstract bool Visible { get; }

        public abstract bool Printable { get; }

        public abstract ShapeState State { get; }

        /// <summary>
        /// A struct value, so assign a whole new Point2d to move the origin.
        /// </summary>
        public abstract Point2d UserOrigin { get; set; }

        public abstract Point2d PrintRangeBottomLeft { get; }

        public abstract Point2d PrintRangeTopRight { get; }

        public abstract GridSettings GridSettings { get; }

        public abstract string Description { get; set; }

        public abstract void MoveTo(int index);
    }
}
