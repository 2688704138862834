using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Dimensions
{
    // 004 job 9: dimensions drawn through the stand-in's host part in the document's dimension settings and
    // found through the API; each kind's points, arrows, projection lines and text settings.
    public class DimensionShapeTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        private Document Doc => app.ActiveDocument;

        private Drawing Paper => Doc.Drawings[0];

        private static void AssertPoint(double x, double y, Point2d point)
        {
            Assert.Equal(x, point.X, 9);
            Assert.Equal(y, point.Y, 9);
        }

        [Fact]
        public void LinearDimension()
        {
            LinearDimensionShape dimension = (LinearDimensionShape)CoreHost.DrawLinearDimension(Paper, new Point2d(0, 0), new Point2d(30, 10), 5, 0, 90);
            Assert.Same(dimension, ((DocumentClass)Doc).FindShapeByRecordId((long)dimension.RecordID));
            Assert.Equal(new object[] { 5.0, 0.0, 90.0, true, true, (ArrowType)0, 2.5, 2.5, true, 1.0, (LengthUnitFormatType)0, 1 },
                new object[] { dimension.ProjectionLineLength, dimension.DimensionAngle, dimension.ProjectionAngle, dimension.ShowStartDimensionLine, dimension.ShowEndProjectionLine,
                    dimension.StartArrowType, dimension.StartArrowSize, dimension.EndArrowSize, dimension.AutoArrowPosition, dimension.LengthScale, dimension.LengthUnitFormatType,
                    dimension.ProjectionLineColor.Number });
            Assert.Equal(new object[] { true, (DimensionTextVerticalPosition)0, 0.0, 3.5, 1.0, 0, 1 },
                new object[] { dimension.AutoDimensionText, dimension.DimensionTextVerticalPosition, dimension.DimensionTextAngle, dimension.FontHeight, dimension.WidthScale,
                    dimension.Precision, dimension.TextColor.Number });

            dimension.DimensionText = "30";
            dimension.DimensionTextPoint = new Point2d(15, 6);
            dimension.ArrowPosition = (DimensionArrowPosition)1;
            dimension.Move(new Point2d(0, 0), new Point2d(1, 1));
            dimension.Rotate(new Point2d(1, 1), 90);
            AssertPoint(1, 1, dimension.StartPoint);
            AssertPoint(-9, 31, dimension.EndPoint);
            Assert.Equal(new object[] { 90.0, 180.0, "30", 15.0, (DimensionArrowPosition)1 },
                new object[] { dimension.DimensionAngle, dimension.ProjectionAngle, dimension.DimensionText, dimension.DimensionTextPoint.X, dimension.ArrowPosition });
        }

        [Fact]
        public void ParallelDimensionRunsAlongItsPoints()
        {
            ParallelDimensionShape dimension = (ParallelDimensionShape)CoreHost.DrawParallelDimension(Paper, new Point2d(0, 0), new Point2d(10, 10), 3);
            AssertPoint(10, 10, dimension.EndPoint);
            Assert.Equal(new object[] { 45.0, 135.0, 3.0, (ProjectionLineMode)0, 0.0, true },
                new object[] { dimension.DimensionAngle, dimension.ProjectionAngle, dimension.ProjectionLineLength, dimension.ProjectionLineMode, dimension.StartProjectionLineExtension, dimension.ShowEndDimensionLine });
            dimension.Scale(new Point2d(0, 0), 2, 2);
            Assert.Equal(6, dimension.ProjectionLineLength, 9);
        }
    }
}
