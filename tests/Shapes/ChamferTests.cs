/*
 * Runs ShapeChamfer.Execute on two lines that meet at the origin, with and without trimming, and
 * then its error paths. The pick points choose which side of each shape is kept. With two
 * distances, each distance is measured along one shape from the corner.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Shapes
{
    // A chamfer between two shapes.
    public class ChamferTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void ChamferTwoLinesWithAndWithoutTrimming()
        {
            Drawing paper = app.ActiveDocument.Drawings[0];
            LineShape line1 = (LineShape)CoreHost.DrawLine(paper, new Point2d(0, 0), new Point2d(10, 0));
            LineShape line2 = (LineShape)CoreHost.DrawLine(paper, new Point2d(0, 10), new Point2d(0, 0));
            ShapeChamfer chamfer = app.ShapeChamfer;
            // Line1 runs along the x axis and line2 down the y axis to the origin. Distances 2 and
            // 3 give a chamfer from (2,0) to (0,3), and trimming moves line1's start to (2,0) and
            // line2's end to (0,3).
            ChamferResult result = chamfer.Execute(line1, new Point2d(5, 0), line2, new Point2d(0, 5), 2, 3);
            Assert.True(result.Succeeded);
            Assert.Equal(new object[] { 2.0, 0.0, 0.0, 3.0, ShapeTrimState.Trimmed, 2.0, 3.0 },
                new object[] { result.ChamferShape.StartPoint.X, result.ChamferShape.StartPoint.Y, result.ChamferShape.EndPoint.X, result.ChamferShape.EndPoint.Y,
                    result.ShapeTrimState1, line1.StartPoint.X, line2.EndPoint.Y });
            Assert.Same(line2, result.TrimmedShape2);
            Assert.Same(paper, result.ChamferShape.Drawing);

            chamfer.TrimMode = TrimMode.NoTrim;
            // With one value and no trimming, the chamfer goes from (2,0) to (0,2), whose length
            // is √(4+4) = 2√2. So here the single value is the chamfer's own length, with equal
            // legs of 2.
            result = chamfer.Execute(line1, new Point2d(5, 0), line2, new Point2d(0, 5), 2 * Math.Sqrt(2));
            Assert.Equal(ShapeTrimState.NotTrimmed, result.ShapeTrimState2);
            Assert.Equal(2, result.ChamferShape.StartPoint.X, 9);
            Assert.Equal(2, result.ChamferShape.EndPoint.Y, 9);
            // NoTrim leaves line1 as the first chamfer trimmed it.
            Assert.Equal(2, line1.StartPoint.X);
            // The chamfer's end parameter equals its length, 2√2.
            Assert.Equal(2 * Math.Sqrt(2), result.ChamferShape.EndParameter, 9);
        }

        [Fact]
        public void ChamferErrorPaths()
        {
            Drawing paper = app.ActiveDocument.Drawings[0];
            BasicShape line = (BasicShape)CoreHost.DrawLine(paper, new Point2d(0, 0), new Point2d(10, 0));
            BasicShape parallel = (BasicShape)CoreHost.DrawHalfInfiniteLine(paper, new Point2d(0, 1), 0);
            BasicShape circle = (BasicShape)CoreHost.DrawCircle(paper, new Point2d(0, 0), 1);
            ShapeChamfer chamfer = app.ShapeChamfer;
            // The line on y=0 and the half-infinite line on y=1 at angle 0 are parallel and never
            // meet. The chamfer fails without throwing.
            Assert.False(chamfer.Execute(line, new Point2d(1, 0), parallel, new Point2d(1, 1), 1).Succeeded);
            ChamferResult result = chamfer.Execute(line, new Point2d(1, 0), circle, new Point2d(1, 0), 1);
            Assert.False(result.Succeeded);
            // A failed result leaves the trim states unspecified.
            Assert.Equal(ShapeTrimState.Unspecified, result.ShapeTrimState1);
            Assert.Throws<ArgumentNullException>(() => chamfer.Execute(line, new Point2d(1, 0), null, new Point2d(1, 1), 1));
            // A NaN distance is rejected, just as a null shape is.
            Assert.Throws<ArgumentException>(() => chamfer.Execute(line, new Point2d(1, 0), parallel, new Point2d(1, 1), double.NaN));
            circle.Delete();
            // A deleted shape throws ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => chamfer.Execute(line, new Point2d(1, 0), circle, new Point2d(1, 1), 1));
        }
    }
}
