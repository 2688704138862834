/*
 * Two internal wrappers over native drawing data, reached through NativeMethods. LeadShapeClass
 * exposes a leader feature's text, arrow and style settings as read-only properties. Each getter
 * calls EnsureObject, casts the pointer from GetNativeFeature to Lead2dFeature* when needed,
 * converts the native value, then calls GC.KeepAlive before returning. LinetypeItemClass pairs a
 * linetype number with its owning collection and resolves the native document and linetype table
 * on every access. EnsureObject throws ObjectDisposedException once that document is gone, and
 * Index can also change the linetype's position in the table.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Internal;

namespace VallaTra
{
    /// <summary>
    /// Read-only leader shape: it overrides only getters, so no value here can be changed through
    /// this type.
    /// </summary>
    unsafe internal class LeadShapeClass : LeadShapeBase
    {
        public LeadShapeClass() { }

        public override bool TextPositionFree
        {
            get
            {
                // Checked first, so a dead object fails before any native pointer is read.
                EnsureObject();
                // Any non-zero native flag counts as true here, unlike the getters that compare
                // with 1.
                bool result = (NativeMethods.LeadGetTextPositionFree((Lead2dFeature*)GetNativeFeature()) != 0);
                // Keeps this wrapper reachable until the native call has returned, so the garbage
                // collector cannot take it while its pointer is still in use; every getter below
                // repeats this step.
                GC.KeepAlive(this);
                return result;
            }
        }

        public override Point2d TextPoint
        {
            get
            {
                EnsureObject();
                // The returned pointer is read at once, and only the managed Point2d copy of X and
                // Y leaves the getter.
                NativePoint2d* p = NativeMethods.LeadGetTextPoint((Lead2dFeature*)GetNativeFeature());
                Point2d result = new Point2d(NativeMethods.PointGetX(p), NativeMethods.PointGetY(p));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.ColorItem Color
        {
            get
            {
                EnsureObject();
                // Temporary shapes return null before any native read or lookup in the document's
                // color table; the raw value is still available through ColorNumber.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;
                int number = NativeMethods.FeatureGetColorNumber(GetNativeFeature());
                // Turns the stored color number into the document's ColorItem through doc.Colors.
                var result = doc.Colors.GetColorByNumber(number);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                // Same Temporary rule as Color: null instead of a LinetypeItem.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;
                int number = NativeMethods.FeatureGetLinetypeNumber(GetNativeFeature());
                var result = doc.Linetypes.GetLinetypeByNumber(number);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                // Same Temporary rule as Color: null instead of a LinewidthItem.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;
                int number = NativeMethods.FeatureGetLinewidthNumber(GetNativeFeature());
                var result = doc.Linewidths.GetLinewidthByNumber(number);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.ArrowType ArrowType
        {
            get
            {
                EnsureObject();
                ObleTia.WelnoRex.Internal.ArrowType result = NativeMethods.LeadGetArrowType((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                // The cast keeps the numeric value, so the internal and public ArrowType enums
                // must number their members alike.
                return (ObleTia.WelnoRex.ArrowType)result;
            }
        }

        public override double ArrowSize
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetArrowSize((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.PointedArrowSizePosition PointedArrowSizePosition
        {
            get
            {
                EnsureObject();
                PointedArrowSizePositionType result = NativeMethods.LeadGetPointedArrowSizePosition((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                // Mapped by numeric value from PointedArrowSizePositionType, not by member name.
                return (ObleTia.WelnoRex.PointedArrowSizePosition)result;
            }
        }

        public override bool UsePointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                // Only a native value of exactly 1 gives true; 0, 2 or any other value gives
                // false.
                bool result = (NativeMethods.LeadGetUsePointedArrowUserAngle((Lead2dFeature*)GetNativeFeature()) == 1);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double PointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetPointedArrowUserAngle((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ArrowSizeEqualTextHeight
        {
            get
            {
                EnsureObject();
                // Same exact-1 test as UsePointedArrowUserAngle.
                bool result = (NativeMethods.LeadGetArrowSizeEqualTextHeight((Lead2dFeature*)GetNativeFeature()) == 1);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool UseTextColor
        {
            get
            {
                EnsureObject();
                // Same exact-1 test; TextColor is read whether or not this flag is set.
                bool result = (NativeMethods.LeadGetUseTextColor((Lead2dFeature*)GetNativeFeature()) == 1);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.ColorItem TextColor
        {
            get
            {
                EnsureObject();
                // Temporary shapes return null here as well, while TextColorNumber still returns
                // the raw number.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;
                int number = NativeMethods.LeadGetTextColorNumber((Lead2dFeature*)GetNativeFeature());
                var result = doc.Colors.GetColorByNumber(number);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Bold
        {
            get
            {
                EnsureObject();
                // Any non-zero value means bold, as with TextPositionFree.
                bool result = (NativeMethods.LeadGetBold((Lead2dFeature*)GetNativeFeature()) != 0);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double Slant
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetSlant((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double FontHeight
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetFontHeight((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double WidthScale
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetWidthScale((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double Spacing
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetSpacing((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.LeadTextVerticalPosition TextVerticalPosition
        {
            get
            {
                EnsureObject();
                ObleTia.WelnoRex.Internal.LeadTextVerticalOrientType result = NativeMethods.LeadGetTextVerticalPosition((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                // Cast by numeric value from LeadTextVerticalOrientType to the public
                // LeadTextVerticalPosition.
                return (ObleTia.WelnoRex.LeadTextVerticalPosition)result;
            }
        }

        public override double TextVerticalDistance
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetTextVerticalDistance((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double TextLastpointDistance
        {

            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetTextLastpointDistance((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.LeadTextAngleType TextAngleType
        {
            get
            {
                EnsureObject();
                ObleTia.WelnoRex.Internal.LeadTextAngleType result = NativeMethods.LeadGetTextAngleType((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                // Internal and public LeadTextAngleType share a name but are separate enums,
                // joined only by this numeric cast.
                return (ObleTia.WelnoRex.LeadTextAngleType)result;
            }
        }

        public override double TextAngle
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetTextAngle((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool TextUnderline
        {
            get
            {
                EnsureObject();
                bool result = (NativeMethods.LeadGetTextUnderline((Lead2dFeature*)GetNativeFeature()) != 0);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double TextUnderlineExtension
        {
            get
            {
                EnsureObject();
                double result = NativeMethods.LeadGetTextUnderlineExtension((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Raw number with no Temporary check, so it also works where Color returns null.
        /// </summary>
        public override int ColorNumber
        {
            get
            {
                EnsureObject();
                var result = (int)NativeMethods.FeatureGetColorNumber(GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int LinetypeNumber
        {
            get
            {
                EnsureObject();
                var result = (int)NativeMethods.FeatureGetLinetypeNumber(GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int LinewidthNumber
        {
            get
            {
                EnsureObject();
                var result = (int)NativeMethods.FeatureGetLinewidthNumber(GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Raw text color number, read for temporary shapes as well, unlike TextColor.
        /// </summary>
        public override int TextColorNumber
        {
            get
            {
                EnsureObject();
                int result = NativeMethods.LeadGetTextColorNumber((Lead2dFeature*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    unsafe internal partial class LinetypeItemClass : LinetypeItem
    {
        /// <summary>
        /// Owning collection; Document is taken from it.
        /// </summary>
        protected LinetypeItemCollectionClass linetypes;
        /// <summary>
        /// Key of this item: 0 is the layer linetype and 1 to 15 are system linetypes; native calls
        /// receive it cast to short.
        /// </summary>
        protected int linetypeNumber;

        /// <summary>
        /// Stores both values without checks, so an item can be built for a number the table lacks;
        /// errors show up only on native calls.
        /// </summary>
        public LinetypeItemClass(LinetypeItemCollectionClass linetypes, int linetypeNumber)
        {
            this.linetypes = linetypes;
            this.linetypeNumber = linetypeNumber;
        }

        public override int Number
        {
            get
            {
                // Even the stored number is guarded, so a disposed item throws instead of
                // returning it.
                EnsureObject();

                return linetypeNumber;
            }
        }


        public override bool IsSystemLinetype
        {
            get
            {
                EnsureObject();

                // Numbers 1 through 15 are system linetypes; 0, negatives and 16 or more are not.
                // For example, 15 gives true and 16 gives false.
                switch (linetypeNumber)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public override bool IsLayerLinetype
        {
            get
            {
                EnsureObject();

                // Number 0 is the layer linetype; it is not a system linetype, so the Index setter
                // does not reject it for that reason.
                return (linetypeNumber == 0);
            }
        }

        public override int Index
        {
            get
            {
                EnsureObject();

                // Asks the native table where this number currently sits; the index and the number
                // can differ.
                int result = NativeMethods.LinetypeTableGetIndex(GetNativeLinetypeTable(), (short)linetypeNumber);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                EnsureObject();

                // System linetypes keep a fixed position, so setting Index on numbers 1 to 15
                // throws NotSupportedException.
                if (IsSystemLinetype)
                {
                    throw new NotSupportedException();
                }
                else
                {
                    Draw2dDocument* draw_doc = GetNativeDrawDocument();
                    LineTypeFeatureTable* draw_linetypeTable = NativeMethods.DocumentGetLinetypeTable(draw_doc);
                    // Only slots after the first 16 positions can be targets: with 20 entries,
                    // values 16 to 19 pass, while 15 or 20 throw ArgumentOutOfRangeException.
                    if ((value > 15) && (value < NativeMethods.LinetypeTableGetCount(draw_linetypeTable)))
                    {
                        // A zero return from the native move becomes InvalidOperationException
                        // below; any non-zero return means success.
                        bool res = (NativeMethods.DocumentSetLinetypeIndex(draw_doc, (short)linetypeNumber, value) != 0);
                        GC.KeepAlive(this);
                        if (res)
                        {
                            return;
                        }
                        else
                        {
                            throw new InvalidOperationException();
                        }
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();

                // Passed through from the collection, so every item of one collection reports the
                // same Document.
                ObleTia.WelnoRex.Document doc = linetypes.Document;
                GC.KeepAlive(this);
                return doc;
            }
        }

        public override bool IsInUse
        {
            get
            {
                EnsureObject();

                // Asks the native document whether any feature uses this linetype number.
                bool result = (NativeMethods.DocumentIsLinetypeInUse(GetNativeDrawDocument(), (short)(linetypeNumber)) != 0);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Public helper that returns null instead of throwing when no native document is
        /// available, so callers must check the result.
        /// </summary>
        public LineTypeFeatureTable* GetNativeLinetypeTable()
        {
            Draw2dDocument* draw_doc = GetNativeDrawDocument();
            if (draw_doc == null)
            {
                return null;
            }

            LineTypeFeatureTable* draw_linetypeTable = NativeMethods.DocumentGetLinetypeTable(draw_doc);
            GC.KeepAlive(this);
            return draw_linetypeTable;
        }

        /// <summary>
        /// Every member calls this first; it depends only on GetNativeDrawDocument being non-null
        /// and throws ObjectDisposedException with an empty message otherwise.
        /// </summary>
        protected void EnsureObject()
        {
            if (GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
