/*
 * Draws each dimension kind and a tolerance through CoreHost on the first drawing of a new
 * application's active document, then reads them back through the shape API. Some tests write
 * straight into the CoreDimension record behind a shape, reached through GetNativeFeature and
 * CoreRecord.Of, to check which record field each getter reads. Defaults come from the document's
 * dimension settings, so the expected values below are those settings.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Dimensions
{
    // Dimensions drawn through the stand-in's host part in the document's dimension settings and
    // found through the API; each kind's points, arrows, projection lines and text settings.
    public class DimensionShapeTests
    {
        /// <summary>
        /// xUnit builds one instance of the class for each fact, so each test gets its own
        /// application and document.
        /// </summary>
        private readonly ApplicationClass app = new ApplicationClass();

        /// <summary>
        /// Doc and Paper are looked up again on every access, with Paper being the first drawing.
        /// </summary>
        private Document Doc => app.ActiveDocument;

        private Drawing Paper => Doc.Drawings[0];

        /// <summary>
        /// Compares each coordinate to 9 decimal places, so tiny floating-point leftovers from
        /// moves, rotations and scaling still pass.
        /// </summary>
        private static void AssertPoint(double x, double y, Point2d point)
        {
            Assert.Equal(x, point.X, 9);
            Assert.Equal(y, point.Y, 9);
        }

        [Fact]
        public void LinearDimension()
        {
            // The argument order is shown by the first assert: projection line length 5, dimension
            // angle 0, projection angle 90.
            LinearDimensionShape dimension = (LinearDimensionShape)CoreHost.DrawLinearDimension(Paper, new Point2d(0, 0), new Point2d(30, 10), 5, 0, 90);
            // The lookup by record id must return the same wrapper object, not a new wrapper of
            // the same record.
            Assert.Same(dimension, ((DocumentClass)Doc).FindShapeByRecordId((long)dimension.RecordID));
            Assert.Equal(new object[] { 5.0, 0.0, 90.0, true, true, ArrowType.ARROW_NONE, 2.5, 2.5, true, 1.0, (LengthUnitFormatType)0, 1 },
                new object[] { dimension.ProjectionLineLength, dimension.DimensionAngle, dimension.ProjectionAngle, dimension.ShowStartDimensionLine, dimension.ShowEndProjectionLine,
                    dimension.StartArrowType, dimension.StartArrowSize, dimension.EndArrowSize, dimension.AutoArrowPosition, dimension.LengthScale, dimension.LengthUnitFormatType,
                    dimension.ProjectionLineColor.Number });
            // Font height 3.5, width scale 1 and text colour 1 are the CoreDimension field
            // initialisers.
            Assert.Equal(new object[] { true, (DimensionTextVerticalPosition)0, 0.0, 3.5, 1.0, 0, 1 },
                new object[] { dimension.AutoDimensionText, dimension.DimensionTextVerticalPosition, dimension.DimensionTextAngle, dimension.FontHeight, dimension.WidthScale,
                    dimension.Precision, dimension.TextColor.Number });

            dimension.DimensionText = "30";
            dimension.DimensionTextPoint = new Point2d(15, 6);
            dimension.ArrowPosition = (DimensionArrowPosition)1;
            // Move shifts by (1,1), so the start goes to (1,1) and the end to (31,11).
            dimension.Move(new Point2d(0, 0), new Point2d(1, 1));
            // Rotating 90° about (1,1) turns the end's offset (30,10) into (-10,30), giving
            // (-9,31), and adds 90 to both angles (0 to 90, 90 to 180).
            dimension.Rotate(new Point2d(1, 1), 90);
            AssertPoint(1, 1, dimension.StartPoint);
            AssertPoint(-9, 31, dimension.EndPoint);
            // The text point X stays 15, so Move and Rotate leave the text point as it was set.
            Assert.Equal(new object[] { 90.0, 180.0, "30", 15.0, (DimensionArrowPosition)1 },
                new object[] { dimension.DimensionAngle, dimension.ProjectionAngle, dimension.DimensionText, dimension.DimensionTextPoint.X, dimension.ArrowPosition });
        }

        [Fact]
        public void ParallelDimensionRunsAlongItsPoints()
        {
            // The angle comes from the points: (10,10) gives 45°, and the projection angle is 90°
            // on from it, 135°.
            ParallelDimensionShape dimension = (ParallelDimensionShape)CoreHost.DrawParallelDimension(Paper, new Point2d(0, 0), new Point2d(10, 10), 3);
            AssertPoint(10, 10, dimension.EndPoint);
            Assert.Equal(new object[] { 45.0, 135.0, 3.0, (ProjectionLineMode)0, 0.0, true },
                new object[] { dimension.DimensionAngle, dimension.ProjectionAngle, dimension.ProjectionLineLength, dimension.ProjectionLineMode, dimension.StartProjectionLineExtension, dimension.ShowEndDimensionLine });
            // Scaling by 2 about the origin doubles the projection line length from 3 to 6.
            dimension.Scale(new Point2d(0, 0), 2, 2);
            Assert.Equal(6, dimension.ProjectionLineLength, 9);
        }

        [Fact]
        public void AngularDimension()
        {
            // Centre (1,1), start (5,1), end (1,5): the start and end lie 4 from the centre, while
            // 3 is the dimension's radius.
            AngularDimensionShape dimension = (AngularDimensionShape)CoreHost.DrawAngularDimension(Paper, new Point2d(1, 1), new Point2d(5, 1), new Point2d(1, 5), 3);
            AssertPoint(1, 1, dimension.CenterPoint);
            AssertPoint(5, 1, dimension.StartPoint);
            AssertPoint(1, 5, dimension.EndPoint);
            Assert.Equal(new object[] { 3.0, AngleUnitFormatType.Degree, 2.5, false, true, 1 },
                new object[] { dimension.Radius, dimension.AngleUnitFormatType, dimension.EndArrowSize, dimension.UseProjectionLineLinetype, dimension.ShowStartProjectionLine, dimension.ProjectionLineLinewidth.Number });
        }

        [Fact]
        public void ArcDimension()
        {
            // Rotating by 30 adds 30 to both angles, giving 30 and 120, and leaves the radius and
            // projection line length as they were.
            ArcDimensionShape dimension = (ArcDimensionShape)CoreHost.DrawArcDimension(Paper, new Point2d(0, 0), 10, 0, 90, 4);
            dimension.Rotate(new Point2d(0, 0), 30);
            Assert.Equal(new object[] { 10.0, 30.0, 120.0, 4.0, (ArcSymbolPositionType)0, (ArcDimensionProjectionLineRadialMode)0, (DimensionSeparateTextType)0 },
                new object[] { dimension.Radius, dimension.StartAngle, dimension.EndAngle, dimension.ProjectionLineLength, dimension.ArcSymbolPositionType,
                    dimension.ArcDimensionProjectionLineRadialMode, dimension.SeparateText });
            // The same colour is read here as a plain number.
            Assert.Equal(1, dimension.ProjectionLineColorNumber);
        }

        [Fact]
        public void DiameterDimension()
        {
            DiameterDimensionShape dimension = (DiameterDimensionShape)CoreHost.DrawDiameterDimension(Paper, new Point2d(-5, 0), new Point2d(5, 0));
            AssertPoint(-5, 0, dimension.StartPoint);
            AssertPoint(5, 0, dimension.EndPoint);
            Assert.Equal(new object[] { false, ArrowType.ARROW_NONE, 2.5, false, 0.0 },
                new object[] { dimension.AddRPhi, dimension.EndArrowType, dimension.StartArrowSize, dimension.UseEndPointedArrowUserAngle, dimension.LengthRound });
        }

        [Fact]
        public void RadiusDimension()
        {
            RadiusDimensionShape dimension = (RadiusDimensionShape)CoreHost.DrawRadiusDimension(Paper, new Point2d(2, 2), new Point2d(2, 7));
            AssertPoint(2, 2, dimension.StartPoint);
            AssertPoint(2, 7, dimension.EndPoint);
            Assert.Equal(new object[] { true, ArrowType.ARROW_NONE, 2.5, (PointedArrowSizePosition)0, false, 1.0 },
                new object[] { dimension.ShowStartDimensionLine, dimension.StartArrowType, dimension.StartArrowSize, dimension.StartPointedArrowSizePosition, dimension.AddRPhi, dimension.LengthScale });
        }

        [Fact]
        public unsafe void ToleranceTakesATextAndRefusesNone()
        {
            ToleranceShape tolerance = (ToleranceShape)CoreHost.DrawTolerance(Paper, new Point2d(3, 4), "0.1 A");
            AssertPoint(3, 4, tolerance.Point);
            // ToleranceSetText stores non-empty text and returns 1.
            tolerance.Text = "0.2 B";
            // ToleranceSetText returns 0 for an empty string without touching the record, and the
            // setter must throw for that.
            Assert.Throws<InvalidOperationException>(() => tolerance.Text = "");
            // The refused text leaves the record holding the last accepted text.
            Assert.Equal("0.2 B", CoreRecord.Of<CoreDimension>(((IShapeClassAdaptor)tolerance).GetNativeFeature()).Text);
        }

        [Fact]
        public unsafe void EachKindReadsItsTextSpacingApartFromItsSlant()
        {
            // One shape of each kind, the tolerance included; the foreach casts each one to
            // DimensionShape, so every kind must be one.
            Shape[] shapes =
            {
                CoreHost.DrawLinearDimension(Paper, new Point2d(0, 0), new Point2d(30, 10), 5, 0, 90),
                CoreHost.DrawParallelDimension(Paper, new Point2d(0, 0), new Point2d(10, 10), 3),
                CoreHost.DrawAngularDimension(Paper, new Point2d(1, 1), new Point2d(5, 1), new Point2d(1, 5), 3),
                CoreHost.DrawArcDimension(Paper, new Point2d(0, 0), 10, 0, 90, 4),
                CoreHost.DrawDiameterDimension(Paper, new Point2d(-5, 0), new Point2d(5, 0)),
                CoreHost.DrawRadiusDimension(Paper, new Point2d(2, 2), new Point2d(2, 7)),
                CoreHost.DrawTolerance(Paper, new Point2d(3, 4), "0.1 A"),
            };
            foreach (DimensionShape dimension in shapes)
            {
                CoreDimension record = CoreRecord.Of<CoreDimension>(((IShapeClassAdaptor)dimension).GetNativeFeature());
                // Slant and Spacing get different values, so a getter reading the wrong field
                // shows up.
                record.Slant = 15;
                record.Spacing = 0.5;
                // Spacing reaches the API through DimensionGetSpacing.
                Assert.Equal(new object[] { 15.0, 0.5 }, new object[] { dimension.Slant, dimension.Spacing });
            }
        }

        [Fact]
        public void DimensionsTakeTheToleranceOfASettingStyle()
        {
            DimensionSettings settings = Doc.DimensionSettings;
            DimensionShape dimension = (DimensionShape)CoreHost.DrawDiameterDimension(Paper, new Point2d(0, 0), new Point2d(4, 0));
            // Copies the first style's settings onto the shape: tolerance type 1, +0.1/-0.2 and
            // precision 2. The document's own ToleranceType stays 0, so the values come from the
            // style and not from the document.
            settings.Styles[0].Settings.CopyToShape(dimension);
            Assert.Equal(new object[] { (DimensionToleranceType)1, 0.1, -0.2, 2, (DimensionToleranceType)0 },
                new object[] { dimension.ToleranceType, dimension.Tolerance1, dimension.Tolerance2, dimension.Precision, settings.ToleranceType });
        }

        [Fact]
        public void ClonesAreTemporaryAndDeletedDimensionsGone()
        {
            LinearDimensionShape dimension = (LinearDimensionShape)CoreHost.DrawLinearDimension(Paper, new Point2d(0, 0), new Point2d(8, 0), 2, 0, 90);
            // A clone is temporary and carries no colours of its own.
            LinearDimensionShape clone = (LinearDimensionShape)dimension.Clone();
            Assert.True(clone.IsTemporary);
            Assert.Null(clone.TextColor);
            Assert.Null(clone.Color);
            // Moving the clone by (0,5) takes its end from (8,0) to (8,5), while the original
            // keeps (8,0).
            clone.Move(new Point2d(0, 0), new Point2d(0, 5));
            AssertPoint(8, 5, clone.EndPoint);
            AssertPoint(8, 0, dimension.EndPoint);

            AngularDimensionShape copy = (AngularDimensionShape)CoreHost.DrawAngularDimension(Paper, new Point2d(0, 0), new Point2d(1, 0), new Point2d(0, 1), 1).Copy();
            Assert.Equal(1, copy.Radius);
            // After Delete the shape's properties throw ObjectDisposedException.
            copy.Delete();
            Assert.Throws<ObjectDisposedException>(() => copy.Radius);
        }
    }
}
