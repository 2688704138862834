/*
 * Draws each kind of shape on the first drawing of the active document and checks its properties
 * after move, rotate and scale. The first test covers what shapes share: lookup by record id,
 * drawing and document links, and how Copy, Clone and Delete differ. Copy adds a new document
 * shape, Clone makes a detached temporary one, and Delete disposes the shape and removes it from
 * lookup. The second test checks each kind's own geometry after transforms. The third checks
 * hatches, whose regions hold shapes that are not document shapes.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Shapes
{
    // Shapes drawn through the stand-in's host part, found by record id; the common
    // properties and operations, and each kind's geometry.
    public class ShapeTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        /// <summary>
        /// xUnit builds a new test class, and so a new application, for each test, so counts here
        /// start from a fresh drawing.
        /// </summary>
        private Drawing Paper => app.ActiveDocument.Drawings[0];

        [Fact]
        public void CommonPropertiesAndOperations()
        {
            CircleShape circle = (CircleShape)CoreHost.DrawCircle(Paper, new Point2d(10, 20), 5);
            DocumentClass doc = (DocumentClass)app.ActiveDocument;
            Assert.Same(circle, doc.FindShapeByRecordId((long)circle.RecordID));
            Assert.Equal(1, circle.Number);
            Assert.Same(Paper, circle.Drawing);
            Assert.Same(doc, circle.Document);
            Assert.Same(app.ActiveDocument.LayerTable.CurrentLayer, circle.Layer);
            Assert.Equal(0, circle.ColorNumber);
            Assert.Null(circle.DrawGroup);
            Assert.False(circle.IsTemporary);

            // The move by (-10, -20) puts the center at (0, 0). Rotating 90 degrees about (10, 0)
            // takes it to (10, -10). Scaling by 2 about (10, 0) doubles the offset (0, -10) to (0,
            // -20), giving (10, -20).
            circle.Move(new Point2d(10, 20), new Point2d(0, 0));
            circle.Rotate(new Point2d(10, 0), 90);
            circle.Scale(new Point2d(10, 0), 2, 2);
            Assert.Equal(10, circle.Center.X, 9);
            Assert.Equal(-20, circle.Center.Y, 9);
            // A diameter of 30 gives radius 15 and area pi * 15^2 = 225 pi.
            circle.Diameter = 30;
            Assert.Equal(15, circle.Radius, 9);
            Assert.Equal(Math.PI * 225, circle.Area, 9);

            // Copy adds a second document shape with its own record id. Clone adds nothing to the
            // drawing, has no document or color, and moves without touching the original.
            CircleShape copy = (CircleShape)circle.Copy();
            Assert.NotEqual(circle.RecordID, copy.RecordID);
            Assert.Equal(2, Paper.Shapes.Count);
            CircleShape clone = (CircleShape)circle.Clone();
            Assert.True(clone.IsTemporary);
            Assert.Null(clone.Document);
            Assert.Null(clone.Color);
            clone.Move(new Point2d(0, 0), new Point2d(1, 1));
            Assert.Equal(10, circle.Center.X, 9);
            Assert.Equal(11, clone.Center.X, 9);

            // The id is read before Delete, since the deleted shape throws ObjectDisposedException
            // on access afterwards.
            long copyId = (long)copy.RecordID;
            copy.Delete();
            Assert.Equal(1, Paper.Shapes.Count);
            Assert.Throws<ObjectDisposedException>(() => copy.Radius);
            Assert.Null(doc.FindShapeByRecordId(copyId));
        }

        [Fact]
        public void GeometryOfEachKind()
        {
            BSplineCurveShape curve = (BSplineCurveShape)CoreHost.DrawBSplineCurve(Paper, new Point2d(0, 0), new Point2d(1, 2), new Point2d(3, 0));
            Assert.Equal(3, curve.ControlPointCount);
            EllipseArcShape arc = (EllipseArcShape)CoreHost.DrawEllipseArc(Paper, new Point2d(1, 1), 4, 2, 30, 0, 90, true);
            // Rotation 30 + 15 gives 45; start and end angles 0 and 90 stay relative to the axes,
            // and the ratio is 2 / 4 = 0.5.
            arc.Rotate(new Point2d(1, 1), 15);
            Assert.Equal(new object[] { 1.0, 1.0, 4.0, 2.0, 45.0, 0.0, 90.0, true, 0.5 },
                new object[] { arc.Center.X, arc.Center.Y, arc.MajorRadius, arc.MinorRadius, arc.RotationAngle, arc.StartAngle, arc.EndAngle, arc.CounterClockwise, arc.RadiusRatio });
            Assert.Equal(new object[] { 0.0, Math.PI / 2, false, 0.0 }, new object[] { arc.StartParameter, arc.EndParameter, arc.IsPeriodic, arc.Period });
            // End parameter pi/2 is the minor-axis end: 2 units from (1, 1) along 45 + 90 = 135
            // degrees, which adds (-sqrt 2, sqrt 2) to the center.
            Assert.Equal(1 - Math.Sqrt(2), arc.GetPointAtParameter(arc.EndParameter).X, 9);
            Assert.Equal(1 + Math.Sqrt(2), arc.GetPointAtParameter(arc.EndParameter).Y, 9);
            EllipseShape ellipse = (EllipseShape)CoreHost.DrawEllipse(Paper, new Point2d(0, 0), 4, 1, 0);
            // Scaling by 0.5 gives radii 2 and 0.5, ratio 0.25 and area pi * 2 * 0.5 = pi.
            ellipse.Scale(new Point2d(0, 0), 0.5, 0.5);
            Assert.Equal(new object[] { 2.0, 0.5, 0.0, 0.25, Math.PI },
                new object[] { ellipse.MajorRadius, ellipse.MinorRadius, ellipse.RotationAngle, ellipse.RadiusRatio, ellipse.Area });
            Assert.Equal(new object[] { 0.0, 2 * Math.PI, true, 2 * Math.PI }, new object[] { ellipse.StartParameter, ellipse.EndParameter, ellipse.IsPeriodic, ellipse.Period });
            HalfInfiniteLineShape line = (HalfInfiniteLineShape)CoreHost.DrawHalfInfiniteLine(Paper, new Point2d(1, 2), 300);
            // Rotating 90 degrees about the origin takes (1, 2) to (-2, 1) and the angle 300 to
            // 390, which is expected reduced to 30.
            line.Rotate(new Point2d(0, 0), 90);
            Assert.Equal(-2, line.Point.X, 9);
            Assert.Equal(30, line.Angle, 9);
            PointMarkerShape marker = (PointMarkerShape)CoreHost.DrawPointMarker(Paper, new Point2d(3, 4), 10, 2, PointMarkerType.Cross);
            // Scaling about the origin doubles the point to (6, 8) but leaves angle and size
            // unchanged.
            marker.Scale(new Point2d(0, 0), 2, 2);
            Assert.Equal(new object[] { 6.0, 8.0, 10.0, 2.0, PointMarkerType.Cross, null },
                new object[] { marker.Point.X, marker.Point.Y, marker.Angle, marker.Size, marker.MarkerType, marker.Linetype });
            BalloonShape balloon = (BalloonShape)CoreHost.DrawBalloon(Paper, new Point2d(5, 5), new Point2d(0, 0), BalloonType.Hexagon, 8, BalloonTextAngleType.Free, 10,
                (double)ArrowType.ARROW_OPEN, 2.5, 0, 1, 30, 0, 1, 5, 1, 15, 1, 6, 1, 2, 1, 3);
            // The text angle, given as 10, is expected at 30 after this 20-degree rotation.
            balloon.Rotate(new Point2d(0, 0), 20);
            Assert.Equal(new object[] { BalloonType.Hexagon, 8.0, BalloonTextAngleType.Free, 30.0, ArrowType.ARROW_OPEN, 2.5, true, 30.0, false, true, 5, true, 15.0, true, 6, true, 2, true, 3 },
                new object[] { balloon.BalloonType, balloon.Size, balloon.TextAngleType, balloon.TextAngle, balloon.ArrowType, balloon.ArrowSize, balloon.UsePointedArrowUserAngle,
                    balloon.PointedArrowUserAngle, balloon.ArrowSizeEqualBalloonSize, balloon.UseTextColor, balloon.TextColorNumber, balloon.Bold, balloon.Slant,
                    balloon.UseLeadColor, balloon.LeadColorNumber, balloon.UseLeadLinetype, balloon.LeadLinetypeNumber, balloon.UseLeadLinewidth, balloon.LeadLinewidthNumber });
            Assert.Same(app.ActiveDocument.Colors.GetColorByNumber(5), balloon.TextColor);
            PolylineShape polyline = (PolylineShape)CoreHost.DrawPolyline(Paper, new Point2d(0, 0), new Point2d(1, 0), new Point2d(1, 1));
            // Three points make two segments, so the parameter runs from 0 to 2 on an open path.
            Assert.Equal(new object[] { 0.0, 2.0, false, 0.0 }, new object[] { polyline.StartParameter, polyline.EndParameter, polyline.IsPeriodic, polyline.Period });
            Layout layout = Paper.Layouts[0];
            LayoutShape layoutShape = (LayoutShape)CoreHost.DrawLayoutShape(Paper, layout, new Point2d(0, 0));
            Assert.Same(layout, layoutShape.Layout);
            // Setting the shape's region color writes through to its layout, so both report color
            // 3.
            layoutShape.RegionColor = app.ActiveDocument.Colors.GetColorByNumber(3);
            Assert.Same(layout.RegionColor, layoutShape.RegionColor);
            Assert.Equal(3, layout.RegionColor.Number);
            OleObjectShape ole = (OleObjectShape)CoreHost.DrawOleObject(Paper, new Point2d(1, 1), 40, 30, true, 8);
            // Scaling 0.5 in x and 2 in y about its own point (1, 1) leaves the point fixed and
            // turns 40 x 30 into 20 x 60.
            ole.Scale(new Point2d(1, 1), 0.5, 2);
            Assert.Equal(new object[] { 1.0, 20.0, 60.0, true, 8 }, new object[] { ole.Point.X, ole.Width, ole.Height, ole.FillBackground, ole.BackgroundColorNumber });
            LeadShape lead = (LeadShape)CoreHost.DrawLead(Paper, new[] { new Point2d(0, 0), new Point2d(5, 5) }, new Point2d(6, 5), 3.5, 15, 0.5);
            // The copy moves by 10 in x while the original's text point stays at 6.
            LeadShape leadCopy = (LeadShape)lead.Copy();
            leadCopy.Move(new Point2d(0, 0), new Point2d(10, 0));
            Assert.Equal(new object[] { 6.0, 16.0, 3.5, 15.0, 0.5, true }, new object[] { lead.TextPoint.X, leadCopy.TextPoint.X, lead.FontHeight, lead.Slant, lead.Spacing, lead.TextPositionFree });
        }

        [Fact]
        public void HatchRegionsAndTheirShapes()
        {
            Shape outer = CoreHost.DrawCircle(Paper, new Point2d(0, 0), 10), hole = CoreHost.DrawCircle(Paper, new Point2d(3, 0), 2);
            HatchShape hatch = (HatchShape)CoreHost.DrawHatch(Paper, new[] { outer }, new[] { hole });
            // The hatch is the third shape on the drawing, after the two circles it was built
            // from.
            Assert.Same(hatch, Paper.Shapes[2]);
            RegionShape inner = hatch.InnerRegions[0];
            CircleShape innerCircle = (CircleShape)inner.Shapes[0];
            Assert.Equal(new object[] { 1, 10.0, 1, 2.0 }, new object[] { hatch.OuterRegion.Shapes.Count, ((CircleShape)hatch.OuterRegion.Shapes[0]).Radius, hatch.InnerRegions.Count, innerCircle.Radius });
            // Moving the hatch by (0, 5) moves the region's own circle to y = 5.
            hatch.Move(new Point2d(0, 0), new Point2d(0, 5));
            Assert.Equal(5, innerCircle.Center.Y);
            // Hatches and regions are composite; a circle inside a region is not.
            Assert.Equal(new[] { true, true, false }, new[] { hatch.IsComposite, inner.IsComposite, innerCircle.IsComposite });
            Assert.Equal(3, ((CircleShape)hole).Center.X);

            // A region's shapes have no layer and belong to the hatch's drawing; they are not shapes of the document.
            Assert.Null(innerCircle.Layer);
            Assert.Equal(-1, innerCircle.LayerID);
            Assert.Same(Paper, innerCircle.Drawing);
            // Neither a region's shape nor a hatch can be copied or cloned.
            Assert.Throws<NotSupportedException>(() => innerCircle.Copy());
            Assert.Throws<NotSupportedException>(() => hatch.Clone());
            // There is one inner region and three drawing shapes, so index 1 and index 3 are out
            // of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => hatch.InnerRegions[1]);
            Assert.Throws<ArgumentOutOfRangeException>(() => Paper.Shapes[3]);
        }
    }
}
