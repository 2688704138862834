using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    // The part of the chamfer class that the decompiled file lacks: the chamfer itself (type 1: two side
    // lengths, 0: a face length), done by the core on the shapes' features, and the native release.
    partial class ShapeChamferClass
    {
        private void cgci()
        {
        }

        /// <summary>
        /// Shared by both public overloads. The document is taken from shape1 alone, and both
        /// shapes must pass EnsureObject before the core is called.
        /// </summary>
        protected unsafe ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, int type, double length1, double length2)
        {
            if (shape1 == null || shape2 == null)
            {
                throw new ArgumentNullException();
            }
            // Checked before the native call, so NaN or infinite points and lengths never reach
            // the core.
            ApiUtility.EnsureFiniteValue(new[] { pickPoint1, pickPoint2 });
            ApiUtility.EnsureFiniteValue(new[] { length1, length2 });
            ((IShapeClassAdaptor)shape1).EnsureObject();
            ((IShapeClassAdaptor)shape2).EnsureObject();
            DocumentClass doc = (DocumentClass)shape1.Document;
            bool trim = trimMode == TrimMode.Trim;
            long recordId = NativeMethods.ChamferFeatures(doc.GetNativeDrawDocument(), ((IShapeClassAdaptor)shape1).GetNativeFeature(), pickPoint1.X, pickPoint1.Y,
                ((IShapeClassAdaptor)shape2).GetNativeFeature(), pickPoint2.X, pickPoint2.Y, type, length1, length2, trim ? 1 : 0);
            // -1 means the core made no chamfer. The result is then built with no arguments.
            if (recordId == -1)
            {
                return new ChamferResultClass();
            }
            // Both shapes get the one state that follows from the trim mode.
            ShapeTrimState state = trim ? ShapeTrimState.Trimmed : ShapeTrimState.NotTrimmed;
            // The new chamfer is found by its record id and cast to LineShape.
            return new ChamferResultClass(true, (LineShape)doc.FindShapeByRecordId(recordId), state, shape1, state, shape2);
        }
    }
}
