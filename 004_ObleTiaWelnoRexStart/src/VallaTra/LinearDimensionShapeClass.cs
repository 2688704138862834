/*
 * Exposes the settings of a native linear dimension feature as read-only overrides of the
 * dimension shape API. Nearly every getter follows one sequence. It calls EnsureObject, casts the
 * pointer from GetNativeFeature to LinearDimension2dFeature*, calls one native getter, converts
 * the raw value and calls GC.KeepAlive(this) before returning. Native flags become true only when
 * equal to 1, and enum codes are cast directly. Color, linetype and linewidth numbers are either
 * returned raw or resolved through the bound document's tables. ArrowPosition alone never touches
 * native memory, and LinearDimensionShapeClass is the concrete type with no members of its own.
 */
using System;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// Abstract, so it is only instantiated through a derived type. It declares no fields of its
    /// own apart from the ArrowPosition auto-property, so every other value is fetched from native
    /// memory on each read and nothing is cached between calls.
    /// </summary>
    abstract class LinearDimensionShapeBase : DimensionShapeBase
    {
        /// <summary>
        /// Start point of the measured span, read from the native first point (Pnt1). Native pairs
        /// map to Start/End in order throughout the class: Pnt1/Pnt2 here, and the index 0/1
        /// accessors later, 0 to start and 1 to end.
        /// </summary>
        public override Point2d StartPoint
        {
            get
            {
                // Validation must come before the pointer is fetched and cast; every getter below
                // keeps this order.
                EnsureObject();
                unsafe
                {
                    // The cast assumes the wrapped native feature is a linear dimension feature;
                    // the getter does no type test of its own.
                    NativePoint2d* p = LinearDimension2dFeature_GetPnt1((LinearDimension2dFeature*)GetNativeFeature());
                    // X and Y are copied into a new Point2d, so the returned point holds plain
                    // coordinate values rather than a reference into native memory.
                    Point2d p2d = new Point2d(NativePoint2d_GetX(p), NativePoint2d_GetY(p));
                    // Keeps this wrapper reachable until the native reads above have finished, so
                    // the object cannot be collected while the raw pointer taken from it is still
                    // in use. Every getter repeats this after its last native call.
                    GC.KeepAlive(this);
                    return p2d;
                }
            }
        }

        /// <summary>
        /// Mirror of StartPoint, using the native second point (Pnt2).
        /// </summary>
        public override Point2d EndPoint
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    NativePoint2d* p = LinearDimension2dFeature_GetPnt2((LinearDimension2dFeature*)GetNativeFeature());
                    Point2d p2d = new Point2d(NativePoint2d_GetX(p), NativePoint2d_GetY(p));
                    GC.KeepAlive(this);
                    return p2d;
                }
            }
        }

        /// <summary>
        /// Length of the projection lines, taken from the native Height value and returned
        /// unchanged, with no unit conversion in this layer.
        /// </summary>
        public override double ProjectionLineLength
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetHeight((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        /// <summary>
        /// Angle of the projection lines, from the native HeightAngle; it is returned as stored, so
        /// its unit is whatever the native feature uses.
        /// </summary>
        public override double ProjectionAngle
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetHeightAngle((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        /// <summary>
        /// Angle of the dimension line itself, from the native BaseAngle.
        /// </summary>
        public override double DimensionAngle
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetBaseAngle((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override bool ShowStartDimensionLine
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    // Native flags are compared with 1, so only an exact 1 reads as true. A 0
                    // gives false, and any other value, such as 2 or -1, also gives false; every
                    // bool getter in this class uses the same rule.
                    bool b = LinearDimension2dFeature_GetShow0Base((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }
        public override bool ShowEndDimensionLine
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool b = LinearDimension2dFeature_GetShow1Base((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }

        /// <summary>
        /// StartArrowType reads Arrow0Type; the index 0 accessors feed Start properties and the
        /// index 1 accessors feed End properties.
        /// </summary>
        public override ObleTia.WelnoRex.ArrowType StartArrowType
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    var arrow_type = LinearDimension2dFeature_GetArrow0Type((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    // The native code is cast straight to the managed enum with no range check, so
                    // an unknown native value yields an unnamed enum value rather than an
                    // exception.
                    return (ObleTia.WelnoRex.ArrowType)arrow_type;
                }
            }
        }

        public override ObleTia.WelnoRex.ArrowType EndArrowType
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    var arrow_type = LinearDimension2dFeature_GetArrow1Type((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return (ObleTia.WelnoRex.ArrowType)arrow_type;
                }
            }
        }

        public override double StartArrowSize
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetArrow0Size((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override double EndArrowSize
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetArrow1Size((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        /// <summary>
        /// Position of the size on a pointed arrow, from the native PointedArrowTenseType0 code,
        /// cast directly to PointedArrowSizePosition.
        /// </summary>
        public override PointedArrowSizePosition StartPointedArrowSizePosition
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    var position = LinearDimension2dFeature_GetPointedArrowTenseType0((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return (PointedArrowSizePosition)position;
                }
            }
        }

        public override PointedArrowSizePosition EndPointedArrowSizePosition
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    var position = LinearDimension2dFeature_GetPointedArrowTenseType1((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return (PointedArrowSizePosition)position;
                }
            }
        }

        /// <summary>
        /// The enable flag and the user angle are separate native values.
        /// StartPointedArrowUserAngle can therefore be read, and returns whatever is stored, even
        /// when this flag is false.
        /// </summary>
        public override bool UseStartPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool b = LinearDimension2dFeature_GetPointedArrowUserAngle0Enable((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }

        public override bool UseEndPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool b = LinearDimension2dFeature_GetPointedArrowUserAngle1Enable((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }

        public override double StartPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetPointedArrowUserAngle0((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override double EndPointedArrowUserAngle
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetPointedArrowUserAngle1((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        /// <summary>
        /// True only when the native Arrow0SizeFollow flag is exactly 1; StartArrowSize still
        /// returns the stored native size either way.
        /// </summary>
        public override bool StartArrowSizeEqualTextHeight
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool b = LinearDimension2dFeature_GetArrow0SizeFollow((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }

        public override bool EndArrowSizeEqualTextHeight
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool b = LinearDimension2dFeature_GetArrow1SizeFollow((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }

        /// <summary>
        /// Unlike every other property here, this is an auto-property. It neither reads nor writes
        /// the native feature, skips EnsureObject, keeps its value only in this managed object and
        /// starts at the default value of DimensionArrowPosition.
        /// </summary>
        public override DimensionArrowPosition ArrowPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Outside lengths come from the native Lead0 and Lead1 values.
        /// </summary>
        public override double StartOutsideLength
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetLead0((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override double EndOutsideLength
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetLead1((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        /// <summary>
        /// Mode code from the native ProjLineMode, cast directly to ProjectionLineMode.
        /// </summary>
        public override ProjectionLineMode ProjectionLineMode
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    var mode = LinearDimension2dFeature_GetProjLineMode((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return (ProjectionLineMode)mode;
                }
            }
        }

        /// <summary>
        /// Offsets come from native Extension0/1, while the ProjectionLineExtension properties come
        /// from Line0/1. The managed and native names do not line up one to one.
        /// </summary>
        public override double StartProjectionLineOffset
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetExtension0((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override double EndProjectionLineOffset
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetExtension1((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override double StartProjectionLineExtension
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetLine0((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override double EndProjectionLineExtension
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetLine1((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        /// <summary>
        /// Projection line visibility uses Show0Line and Show1Line, which are distinct from the
        /// Show0Base and Show1Base flags behind the dimension line properties.
        /// </summary>
        public override bool ShowStartProjectionLine
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool b = LinearDimension2dFeature_GetShow0Line((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }

        public override bool ShowEndProjectionLine
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool b = LinearDimension2dFeature_GetShow1Line((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return b;
                }
            }
        }

        /// <summary>
        /// Unit type, scale and rounding are read from the native PointLength* values and returned
        /// separately; nothing here applies the scale or rounding to any length.
        /// </summary>
        public override ObleTia.WelnoRex.LengthUnitFormatType LengthUnitFormatType
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    var type = LinearDimension2dFeature_GetPointLengthUnitType((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return (ObleTia.WelnoRex.LengthUnitFormatType)type;
                }
            }
        }

        public override double LengthScale
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetPointLengthScale((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        public override double LengthRound
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    double d = LinearDimension2dFeature_GetPointLengthRound((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return d;
                }
            }
        }

        /// <summary>
        /// Separate-text setting from the native PointSeparateText code, cast directly to
        /// DimensionSeparateTextType.
        /// </summary>
        public override DimensionSeparateTextType SeparateText
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    var type = LinearDimension2dFeature_GetPointSeparateText((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionSeparateTextType)type;
                }
            }
        }

        /// <summary>
        /// The color, linetype and linewidth properties below all read the native Line0 settings.
        /// The Use* flags and the item lookups are independent, so an item is returned whether or
        /// not its Use* flag is true.
        /// </summary>
        public override bool UseProjectionLineColor
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool bl = LinearDimension2dFeature_GetUseLine0Color((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return bl;
                }
            }
        }

        public override ColorItem ProjectionLineColor
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    // Temporary shapes return null before any native read or document lookup. The
                    // raw number is still available through ProjectionLineColorNumber, which has
                    // no such check.
                    if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                        return null;
                    // The native value is a short widened to int before the lookup, so its sign is
                    // kept: a stored -1 stays -1.
                    int num = (int)LinearDimension2dFeature_GetLine0ColorNum((LinearDimension2dFeature*)GetNativeFeature());
                    // Resolved through the color table of doc, the document this wrapper is bound
                    // to.
                    var colorItem = doc.Colors.GetColorByNumber(num);
                    GC.KeepAlive(this);
                    return colorItem;
                }
            }
        }

        public override bool UseProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool bl = LinearDimension2dFeature_GetUseLine0Type((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return bl;
                }
            }
        }

        /// <summary>
        /// Same pattern as ProjectionLineColor: null for Temporary shapes, otherwise the native
        /// Line0 linetype number resolved through doc.Linetypes.
        /// </summary>
        public override LinetypeItem ProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                        return null;
                    int num = (int)LinearDimension2dFeature_GetLine0TypeNum((LinearDimension2dFeature*)GetNativeFeature());
                    var linetypeItem = doc.Linetypes.GetLinetypeByNumber(num);
                    GC.KeepAlive(this);
                    return linetypeItem;
                }
            }
        }

        public override bool UseProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    bool bl = LinearDimension2dFeature_GetUseLine0Width((LinearDimension2dFeature*)GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return bl;
                }
            }
        }

        /// <summary>
        /// Same pattern again, resolving the native Line0 width number through doc.Linewidths.
        /// </summary>
        public override LinewidthItem ProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                        return null;
                    int num = (int)LinearDimension2dFeature_GetLine0WidthNum((LinearDimension2dFeature*)GetNativeFeature());
                    var linewidthItem = doc.Linewidths.GetLinewidthByNumber(num);
                    GC.KeepAlive(this);
                    return linewidthItem;
                }
            }
        }

        /// <summary>
        /// The *Number properties return the raw native short widened to int, with no Temporary
        /// check and no table lookup, so they also answer for shapes that have no document.
        /// </summary>
        public override int ProjectionLineColorNumber
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    short n = LinearDimension2dFeature_GetLine0ColorNum((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return n;
                }
            }
        }

        public override int ProjectionLineLinetypeNumber
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    short n = LinearDimension2dFeature_GetLine0TypeNum((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return n;
                }
            }
        }

        public override int ProjectionLineLinewidthNumber
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    short n = LinearDimension2dFeature_GetLine0WidthNum((LinearDimension2dFeature*)GetNativeFeature());
                    GC.KeepAlive(this);
                    return n;
                }
            }
        }

        /// <summary>
        /// Sets no state; every getter reads through inherited members, so the object is only
        /// usable once that inherited state refers to a native feature.
        /// </summary>
        public LinearDimensionShapeBase()
        {
        }
    }


    /// <summary>
    /// Concrete type for linear dimension shapes; it adds nothing, and all its members come from
    /// LinearDimensionShapeBase.
    /// </summary>
    class LinearDimensionShapeClass : LinearDimensionShapeBase
    {

    }
}
