/*
 * Abstract root of one open CAD document that gives add-in code its colour, linetype and linewidth
 * tables, layer tree, drawings, current layout, settings per kind of shape, selection and undo
 * managers, and master draw components. Every property is read-only.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A CAD document: its tables, layers and drawings.</summary>
    public abstract class Document
    {
        public abstract ColorItemCollection Colors { get; }

        public abstract LinetypeItemCollection Linetypes { get; }

        public abstract LinewidthItemCollection Linewidths { get; }

        public abstract LayerTable LayerTable { get; }

        public abstract DrawingCollection Drawings { get; }

        public abstract Layout CurrentLayout { get; }

        public abstract BasicShapeSettings BasicShapeSettings { get; }

        public abstract TextSettings TextSettings { get; }

        public abstract PointMarkerSettings PointMarkerSettings { get; }

        public abstract LeadSettings LeadSettings { get; }

        public abstract HatchSettings HatchSettings { get; }

        public abstract DimensionSettings DimensionSettings { get; }

        public abstract SelectionManager SelectionManager { get; }

        public abstract UndoManager UndoManager { get; }

        public abstract MasterDrawComponentCollection MasterDrawComponents { get; }

        /// <summary>
        /// The returned searcher implements IDisposable, so create it in a using block so that
        /// Dispose runs after Search.
        /// </summary>
        public abstract Geometry.RegionSearcher CreateRegionSearcher();
    }
}
