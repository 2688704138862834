using System;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>Chamfers the corner of two shapes.</summary>
    public abstract class ShapeChamfer : IDisposable
    {
        public abstract TrimMode TrimMode { get; set; }

        /// <summary>Chamfers with a side length on each shape, on the sides of the picked points.</summary>
        public abstract ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double sideLength1, double sideLength2);

        /// <summary>Chamfers with a chamfer line of the face length, equally far along both shapes.</summary>
        public abstract ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double faceLength);

        public abstract void Dispose();
    }
}
