/*
 * Reads an OLE object shape's position, size and background settings from the native feature that
 * the base adapter locates. Each getter first runs EnsureObject, which throws if the native
 * feature is gone or no longer maps to this class. The getter then casts the result of
 * GetNativeFeature to the OLE feature type and reads one value through a native accessor. The
 * GC.KeepAlive call after each read keeps the wrapper reachable until the native call has
 * returned.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    using ShapeClassType = IShapeClassAdaptor.ShapeClassType;

    /// <summary>
    /// Container handling, EnsureObject and GetNativeFeature all come from ShapeAdapterBase2; only
    /// the OLE-specific reads are defined here.
    /// </summary>
    class OleObjectShapeClass : ShapeAdapterBase2
    {
        public OleObjectShapeClass() { }

        public override ObleTia.WelnoRex.Geometry.Point2d Point
        {
            get
            {
                EnsureObject();

                Point2d rval;
                unsafe
                {
                    // A new managed Point2d is built from the two coordinate accessors of the
                    // returned native point.
                    NativePoint2d* pTmp =OleObject2dFeature.bxur((OleObject2dFeature*)GetNativeFeature());
                    rval = new Point2d(NativePoint2d.bxao(pTmp), NativePoint2d.bxam(pTmp));
                }
                GC.KeepAlive(this);
                return rval;
            }
        }

        public override double Width
        {
            get 
            {
                EnsureObject();

                double rval;

                unsafe
                {
                    rval = OleObject2dFeature.bxus((OleObject2dFeature*)GetNativeFeature());
                }
                GC.KeepAlive(this);
                return rval;
            }
        }

        public override double Height
        {
            get 
            {
                EnsureObject();

                double rval;

                unsafe
                {
                    rval = OleObject2dFeature.bxut((OleObject2dFeature*)GetNativeFeature());
                }
                GC.KeepAlive(this);
                return rval;
            }

        }

        public override bool FillBackground
        {
            get 
            {
                EnsureObject();

                bool rval;

                unsafe
                {
                    // Any nonzero native value means the background is filled.
                    rval =(OleObject2dFeature.cdlx((OleObject2dFeature*)GetNativeFeature())!=0);
                }
                GC.KeepAlive(this);
                return rval;
            }
        }

        public override ObleTia.WelnoRex.ColorItem BackgroundColor
        {
            get
            {
                EnsureObject();

                // A temporary shape is not tied to a document, so no ColorItem is looked up and
                // null is returned; BackgroundColorNumber still returns the raw number for such
                // shapes.
                if (shapeClassType == ShapeClassType.Temporary)
                    return null;

                ColorItem rval;

                unsafe
                {
                    int col = OleObject2dFeature.cdly((OleObject2dFeature*)GetNativeFeature());
                    // The raw colour number is resolved through the owning document's colour
                    // collection.
                    rval = doc.Colors.GetColorByNumber(col);
                }
                GC.KeepAlive(this);
                return rval;
            }
        }

        public override int BackgroundColorNumber
        {
            get
            {
                EnsureObject();

                int rval;
                unsafe
                {
                    rval = (int)OleObject2dFeature.cdly((OleObject2dFeature*)GetNativeFeature());
                }
                GC.KeepAlive(this);
                return rval;
            }
        }
    }
}
