/*
 * Abstract node of a document's layer tree, either a layer or a group with ChildLayers. It exposes
 * identity, style items, visibility and print settings, plus methods that move the node within the
 * tree.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layer or a layer group of the layer tree.</summary>
    public abstract class Layer
    {
        public abstract int ID { get; }

        public abstract string Name { get; set; }

        public abstract bool IsEmpty { get; }

        public abstract bool IsGroup { get; }

        public abstract bool IsCurrent { get; }

        /// <summary>
        /// These take items of the kinds held in Document.Colors, Document.Linetypes and
        /// Document.Linewidths.
        /// </summary>
        public abstract ColorItem Color { get; set; }

        public abstract LinetypeItem Linetype { get; set; }

        public abstract LinewidthItem Linewidth { get; set; }

        public abstract int DisplayOrder { get; }

        public abstract bool Editable { get; }

        /// <summary>
        /// Visible and Editable are read-only, while Hide, Printable and State can be assigned.
        /// </summary>
        public abstract bool Visible { get; }

        public abstract bool Printable { get; set; }

        public abstract bool Hide { get; set; }

        public abstract ShapeState State { get; set; }

        public abstract LayerCollection ChildLayers { get; }

        public abstract Layer ParetLayer { get; }

        public abstract Layer ParentLayer { get; }

        public abstract LayerPrintColorMode PrintColorMode { get; set; }

        public abstract ColorItem PrintColor { get; set; }

        public abstract Document Document { get; }

        public abstract bool IsInUse { get; }

        /// <summary>
        /// MoveLayer takes a parent and an index, while the other three move methods take one
        /// reference layer.
        /// </summary>
        public abstract void MoveLayer(Layer parent, int index);

        public abstract void MoveAfter(Layer layer);

        public abstract void MoveBefore(Layer layer);

        public abstract void MoveInto(Layer layer);
    }
}
