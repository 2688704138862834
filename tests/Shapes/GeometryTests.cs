/*
 * Checks the angle helpers and comparisons of the application's Geometry. It also checks
 * intersections and parameters on a circle, a half-infinite line and a B-spline. Parameters on the
 * line are distances from its start point, and the circle's are angles from 0 to 2π. Invalid
 * numbers such as NaN or infinity throw ArgumentException.
 */
using System;
using System.Linq;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Shapes
{
    // The geometry helpers, intersection points and points on shapes.
    public class GeometryTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void AngleConversionsAndComparisons()
        {
            Geometry geometry = app.Geometry;
            Assert.Equal(Math.PI, geometry.DegreeToRadian(180), 12);
            Assert.Equal(90, geometry.RadianToDegree(Math.PI / 2), 12);
            // -90 + 360 = 270, and 3π − 2π = π.
            Assert.Equal(270, geometry.WrapAngleTo360(-90), 12);
            Assert.Equal(Math.PI, geometry.WrapAngleTo2PI(3 * Math.PI), 12);
            // A difference of 1e-10 counts as equal for parameters, while a scale difference of
            // 0.001 does not.
            Assert.True(geometry.IsParameterEquals(1, 1 + 1e-10));
            Assert.False(geometry.IsScaleEquals(1, 1.001));
            Assert.Equal(3, geometry.CreatePoint(3, 4).X);
            Assert.Throws<ArgumentException>(() => geometry.CreatePoint(double.NaN, 0));
            Assert.Throws<ArgumentException>(() => geometry.IsRadianEquals(double.PositiveInfinity, 0));
        }

        [Fact]
        public void IntersectionsAndPointsOnShapes()
        {
            Drawing paper = app.ActiveDocument.Drawings[0];
            CurveShape circle = (CurveShape)CoreHost.DrawCircle(paper, new Point2d(0, 0), 5);
            // The line starts at (-10,3) and runs along y=3 towards +x. It meets the circle where
            // x² + 9 = 25, at x = ±4, which is 6 and 14 along the line; sorting by that parameter
            // puts (4,3) second.
            CurveShape line = (CurveShape)CoreHost.DrawHalfInfiniteLine(paper, new Point2d(-10, 3), 0);
            IntersectionPoint[] points = line.GetIntersectionPoints(circle).OrderBy(p => p.PointOnShape1.Parameter).ToArray();
            Assert.Equal(2, points.Length);
            // The circle is periodic with period 2π; the line is not, and its period is 0.
            Assert.Equal(new object[] { 0.0, 2 * Math.PI, true, 2 * Math.PI }, new object[] { circle.StartParameter, circle.EndParameter, circle.IsPeriodic, circle.Period });
            Assert.Equal(new object[] { 0.0, false, 0.0 }, new object[] { line.StartParameter, line.IsPeriodic, line.Period });
            Assert.Equal(new[] { 6.0, 14.0 }, points.Select(p => Math.Round(p.PointOnShape1.Parameter, 6)));
            Assert.Same(circle, points[1].PointOnShape2.Shape);
            Assert.Equal(4, points[1].PointOnShape2.Point.X, 6);
            Assert.Equal(3, points[1].PointOnShape2.Point.Y, 6);

            // The curve runs from parameter 0 to 1 and ends at its first and last points. At 0.5
            // it gives y = 3·0.25·0.5·2 + 3·0.5·0.25·2 = 1.5, the same value a cubic Bézier on
            // these four points gives.
            CurveShape curve = (CurveShape)CoreHost.DrawBSplineCurve(paper, new Point2d(0, 0), new Point2d(1, 2), new Point2d(2, 2), new Point2d(3, 0));
            Assert.Equal(0, curve.GetPointAtParameter(0).X, 9);
            Assert.Equal(3, curve.GetPointAtParameter(1).X, 9);
            Assert.Equal(new object[] { 0.0, 1.0, false, 0.0 }, new object[] { curve.StartParameter, curve.EndParameter, curve.IsPeriodic, curve.Period });
            Assert.Equal(1.5, curve.GetPointAtParameter(0.5).Y, 9);
            Assert.Throws<ArgumentException>(() => curve.GetPointAtParameter(double.NaN));
        }
    }
}
