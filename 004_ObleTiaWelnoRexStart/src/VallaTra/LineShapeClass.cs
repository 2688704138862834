/*
 * Gives a line shape the curve members built from its two native end points. The parameter runs
 * from 0 at the start point to the line's length at the end point. The curve is not periodic.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    // The line shape class: a chamfer's line; its parameter is the length along it from the start point.
    internal partial class LineShapeClass : LineShape
    {
        public override unsafe Point2d StartPoint => GetPoint(0);

        public override unsafe Point2d EndPoint => GetPoint(1);

        public override double StartParameter => 0;

        public override unsafe double EndParameter
        {
            get
            {
                Point2d start = StartPoint, end = EndPoint;
                // Euclidean distance between the end points. For example, start (1,1) and end
                // (4,5) give sqrt(9+16) = 5.
                return Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Y - start.Y) * (end.Y - start.Y));
            }
        }

        public override bool IsPeriodic => false;

        public override double Period => 0;

        /// <summary>
        /// Index 0 reads the start point and 1 the end point. Each read runs EnsureObject first, so
        /// EndParameter checks liveness twice.
        /// </summary>
        private unsafe Point2d GetPoint(int index)
        {
            EnsureObject();
            NativePoint2d* point = NativeMethods.LineGetPoint((Line2dFeature*)GetNativeFeature(), index);
            return new Point2d(Module1.bxao(point), Module1.bxam(point));
        }
    }
}
