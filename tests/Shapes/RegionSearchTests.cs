/*
 * Draws a radius-10 circle at the origin, a closed square path inside it and a horizontal line at
 * y = 2 crossing both, then searches around several points. Found regions are temporary shapes,
 * and a point that nothing encloses gives failure rather than an exception.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Shapes
{
    // A region search around a point.
    public class RegionSearchTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void FindsTheSmallestClosedRegionAroundAPoint()
        {
            Drawing paper = app.ActiveDocument.Drawings[0];
            CoreHost.DrawCircle(paper, new Point2d(0, 0), 10);
            CoreHost.DrawPolyline(paper, new Point2d(1, 1), new Point2d(4, 1), new Point2d(4, 4), new Point2d(1, 4), new Point2d(1, 1));
            CoreHost.DrawLine(paper, new Point2d(-20, 2), new Point2d(20, 2));
            var searcher = app.ActiveDocument.CreateRegionSearcher();
            Assert.Same(app.ActiveDocument, searcher.Document);

            // (2, 2) lies inside the square, which lies inside the circle, and the region is
            // expected to hold one shape.
            RegionSearchResult square = searcher.Search(paper, new Point2d(2, 2));
            Assert.True(square.Succeeded);
            Assert.True(square.RegionShape.IsTemporary);
            Assert.Equal(1, square.RegionShape.Shapes.Count);
            RegionSearchResult circle = searcher.Search(paper, new Point2d(-5, 0));
            Assert.True(circle.Succeeded);
            Assert.Equal(10, ((CircleShape)circle.RegionShape.Shapes[0]).Radius);
            // (30, 0) is beyond the circle's radius, so no region exists; a NaN coordinate below
            // throws instead.
            RegionSearchResult outside = searcher.Search(paper, new Point2d(30, 0));
            Assert.False(outside.Succeeded);
            Assert.Null(outside.RegionShape);
            Assert.Throws<ArgumentException>(() => searcher.Search(paper, new Point2d(double.NaN, 0)));
        }
    }
}
