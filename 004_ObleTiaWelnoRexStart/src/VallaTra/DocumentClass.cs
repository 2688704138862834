using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // A document of the program, on a document of the CAD core.
    internal partial class DocumentClass : Document
    {
        protected ApplicationClass app;
        protected unsafe Draw2dDocument* document;

        protected ColorItemCollectionClass colors;
        protected LinetypeItemCollectionClass linetypes;
        protected LinewidthItemCollectionClass linewidths;
        protected LayerTableClass layerTable;
        protected DrawingCollectionClass drawings;

        public unsafe DocumentClass(ApplicationClass app, Draw2dDocument* document)
        {
            this.app = app;
            this.document = document;
        }

        public override ColorItemCollection Colors
        {
            get
            {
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

        public override unsafe Layout CurrentLayout
        {
            get
            {
                EnsureObject();
                return GetLayoutByID(NativeMethods.GetLayoutFeatureId(NativeMethods.GetCurrentLayout(document)));
            }
        }

        public Drawing GetDrawingByID(int id)
        {
            return Drawings.GetDrawingByID(id);
        }

        public unsafe Layout GetLayoutByID(int id)
        {
            EnsureObject();
            PartDrawingLayout* layout = NativeMethods.GetPartDrawingLayout(document, id);
            if (layout == null)
            {
                throw new ArgumentException();
            }
            Drawing drawing = GetDrawingByID(NativeMethods.GetLayoutParentDrawingId(layout));
            return ((LayoutCollectionClass)drawing.Layouts).FindLayoutByID(id);
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return document;
        }

        public unsafe void EnsureObject()
        {
            if (document == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
