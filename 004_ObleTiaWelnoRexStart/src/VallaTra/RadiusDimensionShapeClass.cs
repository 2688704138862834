/*
 * Adds radius-dimension getters to the shared dimension properties. Each getter casts the feature
 * pointer to RadiusDimension2dFeature* and follows the inherited order: EnsureObject, one cf read,
 * conversion, then GC.KeepAlive. The two point getters build a managed Point2d from two values
 * read through a returned NativePoint2d pointer. The other getters turn integer flags into bools,
 * cast native enums to the public enums, or return doubles unchanged.
 */
using System;

namespace VallaTra
{
    /// <summary>
    /// Not abstract, so instances can be created. Every color, text and tolerance getter comes
    /// unchanged from DimensionShapeBase2.
    /// </summary>
    class RadiusDimensionShapeClass : DimensionShapeBase2
    {
        public RadiusDimensionShapeClass() : base()
        {
        }
        /// <summary>
        /// The two values read through pv1 are passed in order as the Point2d constructor's two
        /// arguments. The managed point is a copy built before KeepAlive, and pv1 is not kept after
        /// this getter returns.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Geometry.Point2d StartPoint
        {
            get
            {
                EnsureObject();

                // The cast to RadiusDimension2dFeature* assumes the native feature is a radius
                // dimension. Every getter in this class makes the same cast.
                NativePoint2d* pv1 = cf.bxub((RadiusDimension2dFeature*)GetNativeFeature());

                ObleTia.WelnoRex.Geometry.Point2d rt = new ObleTia.WelnoRex.Geometry.Point2d(cf.bxao(pv1), cf.bxam(pv1));

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.Geometry.Point2d EndPoint
        {
            get
            {
                EnsureObject();

                // Built the same way as StartPoint, but from the pointer the second cf call
                // returns.
                NativePoint2d* pv2 = cf.bxuc((RadiusDimension2dFeature*)GetNativeFeature());

                ObleTia.WelnoRex.Geometry.Point2d rt = new ObleTia.WelnoRex.Geometry.Point2d(cf.bxao(pv2), cf.bxam(pv2));

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Like the base flags, only a native value of exactly 1 gives true.
        /// </summary>
        public override unsafe bool ShowStartDimensionLine
        {
            get
            {
                EnsureObject();

                bool rt = cf.cctx((RadiusDimension2dFeature*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The native ArrowType is cast by number to the public ArrowType, which has the same name
        /// but a different namespace.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ArrowType StartArrowType
        {
            get
            {
                EnsureObject();

                ArrowType rt = cf.ccty((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.ArrowType)rt;
            }
        }

        public override unsafe double StartArrowSize
        {
            get
            {
                EnsureObject();

                double rt = cf.cctz((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.PointedArrowSizePosition StartPointedArrowSizePosition
        {
            get
            {
                EnsureObject();

                PointedArrowSizePositionType rt = cf.ccua((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.PointedArrowSizePosition)rt;
            }
        }

        /// <summary>
        /// StartPointedArrowUserAngle below is returned even when this flag is false. The two are
        /// not combined here.
        /// </summary>
        public override unsafe bool UseStartPointedArrowUserAngle
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccuc((RadiusDimension2dFeature*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe double StartPointedArrowUserAngle
        {
            get
            {
                EnsureObject();

                double rt = cf.ccud((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool StartArrowSizeEqualTextHeight
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccuf((RadiusDimension2dFeature*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe double StartOutsideLength
        {
            get
            {
                EnsureObject();

                double rt = cf.ccug((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// A numeric enum cast. LengthScale and LengthRound below are raw doubles, and none of the
        /// three is applied to StartPoint or EndPoint here.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LengthUnitFormatType LengthUnitFormatType
        {
            get
            {
                EnsureObject();

                LengthUnitFormatType rt = cf.ccui((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.LengthUnitFormatType)rt;
            }
        }

        public override unsafe double LengthScale
        {
            get
            {
                EnsureObject();

                double rt = cf.ccus((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe double LengthRound
        {
            get
            {
                EnsureObject();

                double rt = cf.ccuj((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionSeparateTextType SeparateText
        {
            get
            {
                EnsureObject();

                DimSeparateTextType rt = cf.ccuk((RadiusDimension2dFeature*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionSeparateTextType)rt;
            }
        }

        /// <summary>
        /// The == 1 test applies here too: a native value of 2 reads as false.
        /// </summary>
        public override unsafe bool AddRPhi
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccul((RadiusDimension2dFeature*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }
    }
}
