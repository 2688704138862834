/*
 * Wraps one native part drawing, identified by drawingId, as a Part object. Every native-backed
 * member calls EnsureObject first and then reads the feature that GetNativeDrawingFeature looks up
 * by drawingId in the native document, so the values track native state. EnsureObject throws
 * ObjectDisposedException for a null document, a missing feature, or a native drawing type that
 * does not match drawingClassType, which derived constructors set. Child collections are created
 * lazily and cached, and ClearObject detaches the wrapper from its document.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract partial class PartDrawingBase : Part, IDrawingClassAdaptor
    {
        protected DocumentClass doc;
        protected int drawingId;
        /// <summary>
        /// Filled in by the derived constructor; EnsureObject requires it to match the native
        /// drawing type.
        /// </summary>
        protected IDrawingClassAdaptor.DrawingClassType drawingClassType;

        /// <summary>
        /// Child wrappers created on demand and kept for later calls.
        /// </summary>
        protected LayoutCollectionClass layouts;
        protected ShapeCollectionClass shapes;
        protected GridSettingsClass gridSetting;

        public PartDrawingBase(DocumentClass doc, Int32 drawingId)
        {
            this.doc = doc;
            this.drawingId = drawingId;
        }

        public override Document Document
        {
            get
            {
                EnsureObject();
                return doc;
            }
        }

        public override ShapeCollection Shapes
        {
            get
            {
                EnsureObject();    
                if (shapes == null)
                {
                    // Constructed the first time Shapes is read; afterwards the same instance is
                    // returned.
                    shapes = new ShapeCollectionClass(this);
                }
                return shapes;
            }
        }

        public override LayoutCollection Layouts
        {
            get
            {
                EnsureObject();    
                if (layouts == null)
                {
                    layouts = new LayoutCollectionClass(this);
                }
                return layouts;
            }
        }

        public override Int32 ID
        {
            get
            {
                EnsureObject();
                return drawingId;
            }
        }

        /// <summary>
        /// Name and Description are managed-only auto-properties, never passed to the native
        /// drawing.
        /// </summary>
        public override String Name { get; set; }

        public override Boolean IsCurrent
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    // True only when this drawing's ID is the native document's current drawing
                    // ID.
                    return GetNativeDrawDocument()->GetCurrentDrawingID() == this.drawingId;
                }
            }
        }

        public override Boolean Editable
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    // Converts the native integer flag to Boolean, treating any nonzero value as
                    // true.
                    Boolean flag =  0 != GetNativeDrawingFeature()->GetEditable();
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override Boolean Visible
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    Boolean flag =  0 != GetNativeDrawingFeature()->GetVisible();
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override Boolean Printable
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    Boolean flag =  0 != GetNativeDrawingFeature()->GetPrintable();
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override ShapeState State
        {
            get
            {
                unsafe
                {
                    EnsureObject();
                    // Defaults to disabled, which also covers any native state not matched below.
                    ShapeState state = ShapeState.disabled;
                    DrawingFeatureState featureState = GetNativeDrawingFeature()->GetState();
                    switch(featureState)
                    {
                        case DrawingFeatureState.State_None:
                        {
                            state = ShapeState.selectable;
                        }
                        break;
                        case DrawingFeatureState.State_AnotherPartShow:
                        {
                            state = ShapeState.partShown;
                        }
                        break;
                        case DrawingFeatureState.State_Disable:
                        {
                            state = ShapeState.disabled;
                        }
                        break;
                    }
                    GC.KeepAlive(this);
                    return state;
                }
            }
        }

        /// <summary>
        /// UserOrigin and both print-range corners are held only in this object; the corners lack a
        /// setter and remain the default Point2d unless a constructor assigns them.
        /// </summary>
        public override Point2d UserOrigin { get; set; }

        public override Point2d PrintRangeBottomLeft { get; }

        public override Point2d PrintRangeTopRight { get; }

        public override GridSettings GridSettings
        {
            get
            {
                EnsureObject();    
                if (gridSetting == null)
                {
                    gridSetting = new GridSettingsClass(this);
                }
                return gridSetting;
            }
        }

        public override String Description { get; set; }

        public override void MoveTo(Int32 index)
        {
            unsafe
            {
                EnsureObject();
                Draw2dDocument* document = GetNativeDrawDocument();
                DrawingFeatureBase* drawingBase = GetNativeDrawingFeature();
                // Accepts 0 up to but excluding GetDrawingCount(); with two drawings only 0 and 1
                // are valid.
                if(0 <= index && index < document->GetDrawingCount())
                {
                    // The drawing is moved by the ID read from its native feature.
                    document->MoveDrawing(drawingBase->GetDrawingID(), index);
                    GC.KeepAlive(this);
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public virtual unsafe DrawingFeatureBase* GetNativeDrawingFeature()
        {
            DrawingFeatureBase* t= null;
            // Resolved by ID on every call rather than cached, so EnsureObject sees a null result
            // once the drawing is gone.
            t=GetNativeDrawDocument()->GetDrawingFeature(drawingId);
            GC.KeepAlive(this);
            return t;
        }

        public virtual unsafe void EnsureObject()
        {
            DocumentClass doc = this.doc;
            if(doc != null)
            {
                // The document is validated before the drawing is looked up.
                doc.EnsureObject();
                DrawingFeatureBase* dfeature = GetNativeDrawingFeature();
                if(null == dfeature)
                {
                    throw new ObjectDisposedException("");
                }
                DrawingType type = dfeature->GetDrawingType();
                // A native type is accepted only alongside its paired class type
                // (DealDrawing–Paper, PartDrawing–Part, MasterPic–MasterDrawComponent). For
                // example, a PartClass whose ID names a MasterPic drawing throws, as does any
                // unlisted type.
                switch(type)
                {
                    case DrawingType.DealDrawing:
                    {
                        if(IDrawingClassAdaptor.DrawingClassType.Paper != drawingClassType)
                        { throw new ObjectDisposedException(""); }
                    }break;
                    case DrawingType.PartDrawing:
                    {
                        if(IDrawingClassAdaptor.DrawingClassType.Part != drawingClassType)
                        { throw new ObjectDisposedException(""); }
                    }break;
                    case DrawingType.MasterPic:
                    {
                        if(IDrawingClassAdaptor.DrawingClassType.MasterDrawComponent != drawingClassType)
                        { throw new ObjectDisposedException(""); }
                    }break;
                    default:{ throw new ObjectDisposedException(""); }
                }
            }
            else
            {
                throw new ObjectDisposedException("");
            }
        }

        public virtual void ClearObject()
        {
            // With doc null, EnsureObject and everything guarded by it throw
            // ObjectDisposedException.
            doc = null;
        }
    }
}
