/*
 * Wraps a native Draw2dDocument and hands out its tables, drawings, settings, selection and undo
 * managers as wrapper objects. Each getter first calls EnsureObject, which throws
 * ObjectDisposedException once the native pointer is null. It then creates its wrapper on first
 * use and returns that same instance afterward. Setting styles are cached per FeatureSettingType
 * in the same way. Layouts are resolved by going from the native layout to its parent drawing and
 * asking that drawing's layout collection.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // A document of the program, on a document of the CAD core.
    internal partial class DocumentClass : Document
    {
        protected ApplicationClass app;
        /// <summary>
        /// Set by the constructor; EnsureObject treats a null value as a disposed document.
        /// </summary>
        protected unsafe Draw2dDocument* document;

        /// <summary>
        /// These wrapper caches each stay null until their property is first read.
        /// </summary>
        protected ColorItemCollectionClass colors;
        protected LinetypeItemCollectionClass linetypes;
        protected LinewidthItemCollectionClass linewidths;
        protected LayerTableClass layerTable;
        protected DrawingCollectionClass drawings;
        protected BasicShapeSettingsClass basicShapeSettings;
        protected TextSettingsClass textSettings;
        protected PointMarkerSettingsClass pointMarkerSettings;
        protected LeadSettingsClass leadSettings;
        protected HatchSettingsClass hatchSettings;
        protected DimensionSettingsClass dimensionSettings;
        /// <summary>
        /// Holds one style collection per settings type, filled by GetShapeSettingsStyles.
        /// </summary>
        protected Dictionary<FeatureSettingType, ShapeSettingsStyleCollectionClass> shapeSettingsStyles = new Dictionary<FeatureSettingType, ShapeSettingsStyleCollectionClass>();
        protected SelectionManagerClass selectionManager;
        protected UndoManagerClass undoManager;

        /// <summary>
        /// Only stores the two pointers; no wrapper is made until a property asks for one.
        /// </summary>
        public unsafe DocumentClass(ApplicationClass app, Draw2dDocument* document)
        {
            this.app = app;
            this.document = document;
        }

        public override ColorItemCollection Colors
        {
            get
            {
                // Runs before the cache is touched, so a disposed document does not hand out even
                // an already-cached wrapper.
                EnsureObject();
                if (colors == null)
                {
                    colors = new ColorItemCollectionClass(this);
                }
                return colors;
            }
        }

        public override LinetypeItemCollection Linetypes
        {
            get
            {
                EnsureObject();
                if (linetypes == null)
                {
                    linetypes = new LinetypeItemCollectionClass(this);
                }
                return linetypes;
            }
        }

        public override LinewidthItemCollection Linewidths
        {
            get
            {
                EnsureObject();
                if (linewidths == null)
                {
                    linewidths = new LinewidthItemCollectionClass(this);
                }
                return linewidths;
            }
        }

        public override LayerTable LayerTable
        {
            get
            {
                EnsureObject();
                if (layerTable == null)
                {
                    layerTable = new LayerTableClass(this);
                }
                return layerTable;
            }
        }

        public override DrawingCollection Drawings
        {
            get
            {
                EnsureObject();
                if (drawings == null)
                {
                    drawings = new DrawingCollectionClass(this);
                }
                return drawings;
            }
        }

        /// <summary>
        /// Not cached. Each read asks the native document for its current layout, takes that
        /// layout's feature ID, and resolves it through GetLayoutByID, which throws
        /// ArgumentException when the ID has no layout.
        /// </summary>
        public override unsafe Layout CurrentLayout
        {
            get
            {
                EnsureObject();
                return GetLayoutByID(NativeMethods.GetLayoutFeatureId(NativeMethods.GetCurrentLayout(document)));
            }
        }

        public override BasicShapeSettings BasicShapeSettings
        {
            get
            {
                EnsureObject();
                if (basicShapeSettings == null)
                {
                    basicShapeSettings = new BasicShapeSettingsClass(this);
                }
                return basicShapeSettings;
            }
        }

        public override TextSettings TextSettings
        {
            get
            {
                EnsureObject();
                if (textSettings == null)
                {
                    textSettings = new TextSettingsClass(this);
                }
                return textSettings;
            }
        }

        public override PointMarkerSettings PointMarkerSettings
        {
            get
            {
                EnsureObject();
                if (pointMarkerSettings == null)
                {
                    pointMarkerSettings = new PointMarkerSettingsClass(this);
                }
                return pointMarkerSettings;
            }
        }

        public override LeadSettings LeadSettings
        {
            get
            {
                EnsureObject();
                if (leadSettings == null)
                {
                    leadSettings = new LeadSettingsClass(this);
                }
                return leadSettings;
            }
        }

        public override HatchSettings HatchSettings
        {
            get
            {
                EnsureObject();
                if (hatchSettings == null)
                {
                    hatchSettings = new HatchSettingsClass(this);
                }
                return hatchSettings;
            }
        }

        public override DimensionSettings DimensionSettings
        {
            get
            {
                EnsureObject();
                if (dimensionSettings == null)
                {
                    dimensionSettings = new DimensionSettingsClass(this);
                }
                return dimensionSettings;
            }
        }

        // The setting styles of a type of shape settings.
        public ShapeSettingsStyleCollection GetShapeSettingsStyles(FeatureSettingType type)
        {
            EnsureObject();
            ShapeSettingsStyleCollectionClass styles;
            // The first request for a type creates its collection around a fresh settings object
            // of that type from CreateShapeSettings. Later requests return the cached collection.
            if (!shapeSettingsStyles.TryGetValue(type, out styles))
            {
                styles = new ShapeSettingsStyleCollectionClass(this, ShapeSettingsClass.CreateShapeSettings(type, this, null));
                // Add is used rather than indexer assignment, because TryGetValue just failed and
                // the key is absent.
                shapeSettingsStyles.Add(type, styles);
            }
            return styles;
        }

        public override SelectionManager SelectionManager
        {
            get
            {
                EnsureObject();
                if (selectionManager == null)
                {
                    selectionManager = new SelectionManagerClass(this);
                }
                return selectionManager;
            }
        }

        public override UndoManager UndoManager
        {
            get
            {
                EnsureObject();
                if (undoManager == null)
                {
                    undoManager = new UndoManagerClass(this);
                }
                return undoManager;
            }
        }

        public Drawing GetDrawingByID(int id)
        {
            // Goes through Drawings, so it also throws on a disposed document and creates the
            // drawing collection if needed.
            return Drawings.GetDrawingByID(id);
        }

        /// <summary>
        /// Resolves a layout in three steps: the native layout by ID, then its parent drawing by
        /// ID, then that drawing's layout collection. The cast requires Layouts to be a
        /// LayoutCollectionClass, or it throws.
        /// </summary>
        public unsafe Layout GetLayoutByID(int id)
        {
            EnsureObject();
            PartDrawingLayout* layout = NativeMethods.GetPartDrawingLayout(document, id);
            if (layout == null)
            {
                // An unknown ID fails here, before any drawing is looked up.
                throw new ArgumentException();
            }
            Drawing drawing = GetDrawingByID(NativeMethods.GetLayoutParentDrawingId(layout));
            return ((LayoutCollectionClass)drawing.Layouts).FindLayoutByID(id);
        }

        /// <summary>
        /// Returns the raw pointer without calling EnsureObject, so callers such as
        /// ApplicationClass can get null after disposal.
        /// </summary>
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return document;
        }

        /// <summary>
        /// Every property getter in this class calls this guard first. It checks only the pointer,
        /// not the state of the native object behind it.
        /// </summary>
        public unsafe void EnsureObject()
        {
            if (document == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
