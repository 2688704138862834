// Stand-in for the part of ObleTia WelnoRex that the absent UI played: drawing a feature of a kind
// with its geometry on a drawing, on the current layer in the layer's style (ByLayer: 0). It gives
// back the shape, as the API finds it by its record id. It also redraws a command's view. For tests, the example and typed scripts.
using System.Collections.Generic;
using System.Linq;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;

public static class CoreHost
{
    public static Shape DrawLine(Drawing drawing, Point2d startPoint, Point2d endPoint)
    {
        return Draw(drawing, FeatureType.Line, new[] { startPoint, endPoint }, new double[0]);
    }

    public static Shape DrawCircle(Drawing drawing, Point2d center, double radius)
    {
        return Draw(drawing, FeatureType.Circle, new[] { center }, new[] { radius });
    }

    public static Shape DrawBSplineCurve(Drawing drawing, params Point2d[] controlPoints)
    {
        return Draw(drawing, FeatureType.BSplineCurve, controlPoints, new double[0]);
    }

    public static Shape DrawEllipseArc(Drawing drawing, Point2d center, double majorRadius, double minorRadius, double rotationAngle, double startAngle, double endAngle, bool counterClockwise)
    {
        return Draw(drawing, FeatureType.EllipseArc, new[] { center }, new[] { majorRadius, minorRadius }, new[] { rotationAngle }, new[] { startAngle, endAngle, counterClockwise ? 1 : 0 });
    }

    public static Shape DrawEllipse(Drawing drawing, Point2d center, double majorRadius, double minorRadius, double rotationAngle)
    {
        return Draw(drawing, FeatureType.Ellipse, new[] { center }, new[] { majorRadius, minorRadius }, new[] { rotationAngle });
    }

    public static Shape DrawHalfInfiniteLine(Drawing drawing, Point2d point, double angle)
    {
        return Draw(drawing, FeatureType.HalfInfiniteLine, new[] { point }, new double[0], new[] { angle });
    }

    public static Shape DrawPointMarker(Drawing drawing, Point2d point, double angle, double size, PointMarkerType type)
    {
        return Draw(drawing, FeatureType.PointMarker, new[] { point }, new double[0], new[] { angle }, new[] { size, (double)type });
    }

    // style: arrow type, arrow size, pointed arrow size position, use pointed arrow user angle, its angle, arrow size equal
    // balloon size, use text colour, text colour, bold, slant, use lead colour, lead colour, use lead linetype, lead linetype,
    // use lead linewidth, lead linewidth (flags 0 or 1).
    public static Shape DrawBalloon(Drawing drawing, Point2d point, Point2d leadPoint, BalloonType type, double size, BalloonTextAngleType textAngleType, double textAngle, params double[] style)
    {
        return Draw(drawing, FeatureType.Balloon, new[] { point, leadPoint }, new double[0], new[] { textAngle }, new List<double> { (double)type, size, (double)textAngleType }.Concat(style).ToArray());
    }

    public static Shape DrawPolyline(Drawing drawing, params Point2d[] points)
    {
        return Draw(drawing, FeatureType.Polyline, points, new double[0]);
    }

    // The region of a layout, placed at a point of the drawing.
    public static Shape DrawLayoutShape(Drawing drawing, Layout layout, Point2d point)
    {
        return Draw(drawing, FeatureType.LayoutShape, new[] { point }, new double[0], null, new double[] { layout.ID });
    }

    public static Shape DrawOleObject(Drawing drawing, Point2d point, double width, double height, bool fillBackground, int backgroundColorNumber)
    {
        return Draw(drawing, FeatureType.OleFrame, new[] { point }, new[] { width, height }, null, new double[] { fillBackground ? 1 : 0, backgroundColorNumber });
    }

    // A lead through its points, with its text at textPoint.
    public static Shape DrawLead(Drawing drawing, Point2d[] points, Point2d textPoint, double fontHeight, double slant, double spacing)
    {
        CoreLead lead = new CoreLead { FontHeight = fontHeight, Slant = slant, Spacing = spacing, TextPositionFree = true };
        Shape shape = Draw(drawing, FeatureType.Lead, points.Concat(new[] { textPoint }).ToArray(), new double[0], null, null, lead);
        lead.TextPoint = lead.Points[points.Length];
        return shape;
    }

    // Groups shapes of a drawing into a new draw group; each reports that it was grouped.
    public static unsafe Shape Group(Drawing drawing, params Shape[] shapes)
    {
        CoreFeature group = new CoreFeature();
        group.Children = new List<Shape>(shapes).ConvertAll(s => CoreRecord.Of<CoreFeature>(((IShapeClassAdaptor)s).GetNativeFeature()));
        Shape shape = Draw(drawing, FeatureType.DrawGroup, new Point2d[0], new double[0], null, null, group);
        CoreDocument d = CoreRecord.Of<CoreDocument>(((DocumentClass)drawing.Document).GetNativeDrawDocument());
        d.ChangedGroupId = group.RecordId;
        foreach (CoreFeature member in group.Children)
        {
            member.DrawGroupId = group.RecordId;
            d.Report(CoreChange.ShapeGrouped, (int)member.RecordId, 1);
        }
        return shape;
    }

    // Ungroups a draw group: each shape reports that it was ungrouped, then the group goes.
    public static unsafe void Ungroup(Shape drawGroup)
    {
        CoreFeature group = CoreRecord.Of<CoreFeature>(((IShapeClassAdaptor)drawGroup).GetNativeFeature());
        Draw2dDocument* doc = ((DocumentClass)drawGroup.Document).GetNativeDrawDocument();
        CoreRecord.Of<CoreDocument>(doc).ChangedGroupId = group.RecordId;
        foreach (CoreFeature member in group.Children)
        {
            CoreRecord.Of<CoreDocument>(doc).Report(CoreChange.ShapeUngrouped, (int)member.RecordId, 1);
            member.DrawGroupId = 0;
        }
        Module1.bxph(doc, group.RecordId, 1);
    }

    // A new master draw component, empty: its shapes are drawn on its drawing in edit.
    public static unsafe MasterDrawComponent DrawMasterDrawComponent(Document document, string name)
    {
        CoreDocument d = CoreRecord.Of<CoreDocument>(((DocumentClass)document).GetNativeDrawDocument());
        CoreMaster master = new CoreMaster { Id = d.NextId++, MasterId = d.NextId++, Type = (int)DrawingType.MasterPic, Name = name };
        d.Masters.Add(master);
        return ((MasterDrawComponentCollectionClass)document.MasterDrawComponents).GetMasterDrawComponentByID(master.MasterId);
    }

    // A hatch whose outer region and inner regions are outlined by copies of the shapes given.
    public static Shape DrawHatch(Drawing drawing, Shape[] outerRegion, params Shape[][] innerRegions)
    {
        CoreFeature hatch = new CoreFeature { Children = new[] { outerRegion }.Concat(innerRegions).Select(Region).ToList() };
        return Draw(drawing, FeatureType.Hatch, new Point2d[0], new double[0], null, null, hatch);
    }

    private static unsafe CoreFeature Region(Shape[] shapes)
    {
        return new CoreFeature { Type = FeatureType.Region, Children = shapes.Select(s => CoreRecord.Of<CoreFeature>(((IShapeClassAdaptor)s).GetNativeFeature()).Copy()).ToList() };
    }

    // A placement of a master draw component at a point.
    public static Shape DrawComponent(Drawing drawing, MasterDrawComponent master, Point2d point)
    {
        return Draw(drawing, FeatureType.DrawComponent, new[] { point }, new double[0], null, new double[] { master.ID });
    }

    // A linear dimension of two points: its dimension line at projectionLineLength from them, at dimensionAngle;
    // the projection lines at projectionAngle (degrees).
    public static Shape DrawLinearDimension(Drawing drawing, Point2d startPoint, Point2d endPoint, double projectionLineLength, double dimensionAngle, double projectionAngle)
    {
        return Draw(drawing, FeatureType.LinearDimension, new[] { startPoint, endPoint }, new[] { projectionLineLength }, new[] { dimensionAngle, projectionAngle }, null, Dimension(drawing));
    }

    // A parallel dimension: its dimension line along the two points, at projectionLineLength to their left.
    public static Shape DrawParallelDimension(Drawing drawing, Point2d startPoint, Point2d endPoint, double projectionLineLength)
    {
        double angle = System.Math.Atan2(endPoint.Y - startPoint.Y, endPoint.X - startPoint.X) * 180 / System.Math.PI;
        return Draw(drawing, FeatureType.ParallelDimension, new[] { startPoint, endPoint }, new[] { projectionLineLength }, new[] { angle, angle + 90 }, null, Dimension(drawing));
    }

    // An angular dimension at a center between the sides through two points; its arc of the radius given.
    public static Shape DrawAngularDimension(Drawing drawing, Point2d center, Point2d startPoint, Point2d endPoint, double radius)
    {
        return Draw(drawing, FeatureType.AngularDimension, new[] { center, startPoint, endPoint }, new[] { radius }, null, null, Dimension(drawing));
    }

    // An arc dimension of the arc from startAngle to endAngle (degrees), with projection lines of the length given.
    public static Shape DrawArcDimension(Drawing drawing, Point2d center, double radius, double startAngle, double endAngle, double projectionLineLength)
    {
        return Draw(drawing, FeatureType.ArcDimension, new[] { center }, new[] { radius, projectionLineLength }, new[] { startAngle, endAngle }, null, Dimension(drawing));
    }

    // A diameter dimension between the two ends of a diameter.
    public static Shape DrawDiameterDimension(Drawing drawing, Point2d startPoint, Point2d endPoint)
    {
        return Draw(drawing, FeatureType.DiameterDimension, new[] { startPoint, endPoint }, new double[0], null, null, Dimension(drawing));
    }

    // A radius dimension from a circle's center to a point on it.
    public static Shape DrawRadiusDimension(Drawing drawing, Point2d center, Point2d point)
    {
        return Draw(drawing, FeatureType.RadiusDimension, new[] { center, point }, new double[0], null, null, Dimension(drawing));
    }

    // A tolerance frame with its text at a point.
    public static Shape DrawTolerance(Drawing drawing, Point2d point, string text)
    {
        CoreDimension tolerance = Dimension(drawing);
        tolerance.Text = text;
        return Draw(drawing, FeatureType.Tolerance, new[] { point }, new double[0], null, null, tolerance);
    }

    // The view redraws a command: the command's Draw event draws on it.
    public static unsafe void RedrawCommand(ObleTia.WelnoRex.Command.Command command)
    {
        NativeMethods.RedrawCommand(((CommandClass)command).GetNativeCommand());
    }

    // A dimension drawn in the document's dimension settings.
    private static unsafe CoreDimension Dimension(Drawing drawing)
    {
        FeatureSettingBase* setting = Module1.bxhq(((DocumentClass)drawing.Document).GetNativeDrawDocument(), FeatureSettingType.Dimension);
        return new CoreDimension { Setting = (CoreDimensionSetting)CoreRecord.Of<CoreSetting>(setting).Clone() };
    }

    internal static unsafe Shape Draw(Drawing drawing, FeatureType type, Point2d[] points, double[] lengths, double[] angles = null, double[] values = null, CoreFeature feature = null)
    {
        DocumentClass doc = (DocumentClass)drawing.Document;
        CoreDocument d = CoreRecord.Of<CoreDocument>(doc.GetNativeDrawDocument());
        CoreDrawing target = CoreRecord.Of<CoreDrawing>(((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature());
        feature = feature ?? new CoreFeature();
        feature.Type = type;
        feature.RecordId = d.NextRecordId++;
        feature.Number = target.Features.Count + 1;
        feature.DrawingId = target.Id;
        feature.Layer = d.CurrentLayerId;
        feature.Points = new List<Point2d>(points).ConvertAll(p => new CorePoint { X = p.X, Y = p.Y });
        feature.Lengths = new List<double>(lengths);
        feature.Angles = new List<double>(angles ?? new double[0]);
        feature.Values = new List<double>(values ?? new double[0]);
        target.Features.Add(feature);
        return doc.FindShapeByRecordId(feature.RecordId);
    }
}
