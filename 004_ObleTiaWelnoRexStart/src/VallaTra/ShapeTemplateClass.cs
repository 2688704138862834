/*
 * Supplies the shared members of a shape whose class has none of its own, reading from that
 * shape's native feature. EnsureObject guards every property. It fails when a non-temporary shape
 * has lost its document, when there is no feature, or when the feature's type now maps to a class
 * other than the wrapped shape's. The item properties resolve numbers through the document's
 * tables, while the number properties return raw values for temporary shapes too.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The shape template's copy over Shape (ShapeBase7) for the shape classes that have no copy of their
    // own (LeadShapeBase, DrawGroupShapeClass, RegionShapeClass, HatchShapeClass, DrawComponentShapeClass):
    // they keep one and hand it the common members. Its checks are those of the shape that keeps it.
    internal class ShapeTemplateClass : ShapeBase7
    {
        protected Shape shape;

        public ShapeTemplateClass(Shape shape)
        {
            this.shape = shape;
        }

        public DocumentClass Doc => doc;

        public override unsafe void EnsureObject()
        {
            // Because && binds tighter than ||, the document check applies only to non-temporary
            // shapes, while the feature and type checks apply to all. For example, a temporary
            // shape without a document passes, but a wrapped RegionShapeClass whose feature now
            // maps to LineShapeClass throws.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null || GetNativeFeature() == null
                || ShapeClass.GetShapeClassType(Module1.bwya(GetNativeFeature())) != shape.GetType())
            {
                throw new ObjectDisposedException("");
            }
        }

        public override unsafe ColorItem Color
        {
            get
            {
                EnsureObject();
                // EnsureObject lets a temporary shape through without a document, so no table
                // lookup is tried and null is returned instead.
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary ? null : doc.Colors.GetColorByNumber(Module1.bxns(GetNativeFeature()));
            }
        }

        public override unsafe LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary ? null : doc.Linetypes.GetLinetypeByNumber(Module1.bxnt(GetNativeFeature()));
            }
        }

        public override unsafe LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary ? null : doc.Linewidths.GetLinewidthByNumber(Module1.bxnu(GetNativeFeature()));
            }
        }

        public override unsafe int ColorNumber
        {
            get
            {
                EnsureObject();
                // Unlike Color, this returns the raw number even for a temporary shape.
                return Module1.bxns(GetNativeFeature());
            }
        }

        public override unsafe int LinetypeNumber
        {
            get
            {
                EnsureObject();
                return Module1.bxnt(GetNativeFeature());
            }
        }

        public override unsafe int LinewidthNumber
        {
            get
            {
                EnsureObject();
                return Module1.bxnu(GetNativeFeature());
            }
        }
    }
}
