// Stand-in for the native CAD core of ObleTia WelnoRex: the shape functions the managed code calls as
// Module1.xxxx (obfuscated names; the meaning, read off the callers and the parallel copies of the
// shape template, is in the comment above each). They act on the feature records of CoreShapes.cs.
using System;
using ObleTia.WelnoRex.Start.Active;

internal partial class Module1
{
    private static unsafe CoreFeature FeatureOf(void* feature)
    {
        return CoreRecord.Of<CoreFeature>(feature);
    }

    // GetFeatureType
    internal static unsafe FeatureType bwya(Feature2dBase* feature) => FeatureOf(feature).Type;

    // GetNumber
    internal static unsafe int bxnr(Feature2dBase* feature) => FeatureOf(feature).Number;

    // GetRecordId
    internal static unsafe long bwyb(Feature2dBase* feature) => FeatureOf(feature).RecordId;

    // GetLayerId
    internal static unsafe int bxko(Feature2dBase* feature) => FeatureOf(feature).Layer;

    // GetColorNumber, GetLinetypeNumber, GetLinewidthNumber
    internal static unsafe short bxns(Feature2dBase* feature) => FeatureOf(feature).Color;
    internal static unsafe short bxnt(Feature2dBase* feature) => FeatureOf(feature).Linetype;
    internal static unsafe short bxnu(Feature2dBase* feature) => FeatureOf(feature).Linewidth;

    // GetPointX, GetPointY
    internal static unsafe double bxao(NativePoint2d* point) => CoreRecord.Of<CorePoint>(point).X;
    internal static unsafe double bxam(NativePoint2d* point) => CoreRecord.Of<CorePoint>(point).Y;

    // GetDrawingFeature(doc, recordId): the drawing that holds the shape
    internal static unsafe DrawingFeatureBase* bwyk(Draw2dDocument* doc, long recordId)
    {
        Doc(doc).FindFeature(recordId, out CoreDrawing drawing);
        return drawing == null ? null : drawing.Ptr<DrawingFeatureBase>();
    }

    // GetDrawGroupId: the record id of the draw group that holds the shape, 0 for none
    internal static unsafe int bxnv(Feature2dBase* feature) => (int)FeatureOf(feature).DrawGroupId;

    // FindDrawGroupFeature(doc, id), GetRecordId: the readable names Module1.FindDrawGroupShape calls
    internal static unsafe DrawGroup2dFeature* FindDrawGroupFeature(Draw2dDocument* doc, int id)
    {
        CoreFeature group = Doc(doc).FindFeature(id, out _);
        return group == null ? null : group.Ptr<DrawGroup2dFeature>();
    }

    internal static unsafe long GetRecordId(Feature2dBase* feature) => bwyb(feature);

    // FindDrawGroup(feature, doc)
    internal static unsafe DrawGroup2dFeature* bxpv(Feature2dBase* feature, Draw2dDocument* doc)
    {
        CoreFeature group = Doc(doc).FindFeature(FeatureOf(feature).DrawGroupId, out _);
        return group == null ? null : group.Ptr<DrawGroup2dFeature>();
    }

    // CopyFeature(doc, recordId, drawingId (0: the same), notify): the copy's record id, -1 on failure
    internal static unsafe long bxpg(Draw2dDocument* doc, long recordId, long drawingId, int notify)
    {
        CoreDocument d = Doc(doc);
        CoreFeature feature = d.FindFeature(recordId, out CoreDrawing drawing);
        if (feature == null)
        {
            return -1;
        }
        CoreFeature copy = feature.Copy();
        copy.RecordId = d.NextRecordId++;
        copy.Number = drawing.Features.Count + 1;
        copy.DrawGroupId = 0;
        drawing.Features.Add(copy);
        return copy.RecordId;
    }

    // DeleteFeature(doc, recordId, notify): 0 when no shape has the record id
    internal static unsafe int bxph(Draw2dDocument* doc, long recordId, int notify)
    {
        CoreFeature feature = Doc(doc).FindFeature(recordId, out CoreDrawing drawing);
        if (feature == null)
        {
            return 0;
        }
        drawing.Features.Remove(feature);
        return 1;
    }

    // GetLayerTable, GetLayerFeature(table, id), IsLayerDeleted: those of VallaTra.Module
    internal static unsafe LayerFeatureTable* bxjw(Draw2dDocument* doc) => (LayerFeatureTable*)VallaTra.Module.bxjw((VallaTra.Module.Draw2dDocument*)doc);
    internal static unsafe LayerFeature* bxol(LayerFeatureTable* table, int id) => (LayerFeature*)VallaTra.Module.bxol((VallaTra.Module.LayerFeatureTable*)table, id);
    internal static unsafe int bxok(LayerFeature* layer) => VallaTra.Module.bxok((VallaTra.Module.LayerFeature*)layer);

    // GetRegionShape(region, index): a shape of a region's outline
    internal static unsafe Feature2dBase* bwyg(Region2dFeature* region, int index)
    {
        CoreFeature r = FeatureOf(region);
        return index >= 0 && index < r.Children.Count ? r.Children[index].Ptr<Feature2dBase>() : null;
    }

    // GetComponentShape(define, pos): a shape of a master draw component at a position
    internal static unsafe Feature2dBase* bxoj(DrawingFeatureBase* define, long pos)
    {
        CoreDrawing m = CoreRecord.Of<CoreDrawing>(define);
        return pos >= 0 && pos < m.Features.Count ? m.Features[(int)pos].Ptr<Feature2dBase>() : null;
    }

    // GetLayoutRegion(layout): null while the layout has no region
    internal static unsafe Region2dFeature* bxoh(PartDrawingLayout* layout)
    {
        CoreRecord region = CoreRecord.Of<CoreLayout>(layout).Region;
        return region == null ? null : region.Ptr<Region2dFeature>();
    }

    // GetHatchOuterRegion, GetHatchInnerRegionCount, GetHatchInnerRegion(hatch, index): the first child is the outer one
    internal static unsafe Region2dFeature* bwyn(Hatch2dFeature* hatch) => FeatureOf(hatch).Children[0].Ptr<Region2dFeature>();
    internal static unsafe int bwyp(Hatch2dFeature* hatch) => FeatureOf(hatch).Children.Count - 1;
    internal static unsafe Region2dFeature* bwyq(Hatch2dFeature* hatch, int index) => FeatureOf(hatch).Children[index + 1].Ptr<Region2dFeature>();

    // CircleGetCenter, CircleGetRadius
    internal static unsafe NativePoint2d* bxtb(Circle2dFeature* circle) => FeatureOf(circle).Points[0].Ptr<NativePoint2d>();
    internal static unsafe double bxtc(Circle2dFeature* circle) => FeatureOf(circle).Lengths[0];

    // BSplineGetControlPointCount
    internal static unsafe int bwyr(BSplineCurve2dFeature* curve) => FeatureOf(curve).Points.Count;

    // EllipseArcGetCenter, -MajorRadius, -MinorRadius, -RotationAngle, -StartAngle, -EndAngle, -Direction
    internal static unsafe NativePoint2d* bxth(EllipseArc2dFeature* arc) => FeatureOf(arc).Points[0].Ptr<NativePoint2d>();
    internal static unsafe double bxti(EllipseArc2dFeature* arc) => FeatureOf(arc).Lengths[0];
    internal static unsafe double bxtj(EllipseArc2dFeature* arc) => FeatureOf(arc).Lengths[1];
    internal static unsafe double bxtk(EllipseArc2dFeature* arc) => FeatureOf(arc).Angles[0];
    internal static unsafe double bxtm(EllipseArc2dFeature* arc) => FeatureOf(arc).Values[0];
    internal static unsafe double bxtn(EllipseArc2dFeature* arc) => FeatureOf(arc).Values[1];
    internal static unsafe ArcDirection bxtl(EllipseArc2dFeature* arc) => (ArcDirection)FeatureOf(arc).Values[2];

    // EllipseGetCenter, -MajorRadius, -MinorRadius, -RotationAngle
    internal static unsafe NativePoint2d* bxtd(Ellipse2dFeature* ellipse) => FeatureOf(ellipse).Points[0].Ptr<NativePoint2d>();
    internal static unsafe double bxte(Ellipse2dFeature* ellipse) => FeatureOf(ellipse).Lengths[0];
    internal static unsafe double bxtf(Ellipse2dFeature* ellipse) => FeatureOf(ellipse).Lengths[1];
    internal static unsafe double bxtg(Ellipse2dFeature* ellipse) => FeatureOf(ellipse).Angles[0];

    // HalfInfiniteLineGetPoint, -Direction (a unit vector)
    internal static unsafe NativePoint2d* bxtq(SemiInfiniteLine2dFeature* line) => FeatureOf(line).Points[0].Ptr<NativePoint2d>();
    internal static unsafe NativeVector2d* bxtr(SemiInfiniteLine2dFeature* line) => Vector(FeatureOf(line).Angles[0] * Math.PI / 180);

    // XAxis, AngleBetween(v1, v2) (radians, counter-clockwise), NormalizeAngle (into 0..2pi), RadiansToDegrees
    internal static unsafe NativeVector2d* bxvt() => Vector(0);
    internal static unsafe double bxvu(NativeVector2d* v1, NativeVector2d* v2) => Math.Atan2(VectorOf(v2).Y, VectorOf(v2).X) - Math.Atan2(VectorOf(v1).Y, VectorOf(v1).X);
    internal static double bxvv(double angle) => angle - 2 * Math.PI * Math.Floor(angle / (2 * Math.PI));
    internal static double bxxs(double radians) => radians * 180 / Math.PI;

    private static unsafe NativeVector2d* Vector(double radians) => new CorePoint { X = Math.Cos(radians), Y = Math.Sin(radians) }.Ptr<NativeVector2d>();

    private static unsafe CorePoint VectorOf(NativeVector2d* v) => CoreRecord.Of<CorePoint>(v);

    // The balloon's style, kept in its values in the order of CoreHost.DrawBalloon; its text angle turns with it.
    private static unsafe double BalloonValue(Balloon2dFeature* balloon, int i) => i < FeatureOf(balloon).Values.Count ? FeatureOf(balloon).Values[i] : 0;
    internal static unsafe int ccqr(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 0);
    internal static unsafe double ccqs(Balloon2dFeature* balloon) => BalloonValue(balloon, 1);
    internal static unsafe int ccqu(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 2);
    internal static unsafe double ccqv(Balloon2dFeature* balloon) => FeatureOf(balloon).Angles[0];
    internal static unsafe int ccqw(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 3);
    internal static unsafe double ccqx(Balloon2dFeature* balloon) => BalloonValue(balloon, 4);
    internal static unsafe int ccqy(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 5);
    internal static unsafe int ccra(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 6);
    internal static unsafe double ccrb(Balloon2dFeature* balloon) => BalloonValue(balloon, 7);
    internal static unsafe int ccrd(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 8);
    internal static unsafe int ccqt(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 9);
    internal static unsafe int ccrw(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 10);
    internal static unsafe int ccrt(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 11);
    internal static unsafe double ccrp(Balloon2dFeature* balloon) => BalloonValue(balloon, 12);
    internal static unsafe int ccre(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 13);
    internal static unsafe int ccrf(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 14);
    internal static unsafe int ccrg(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 15);
    internal static unsafe int ccrh(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 16);
    internal static unsafe int ccri(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 17);
    internal static unsafe int ccrj(Balloon2dFeature* balloon) => (int)BalloonValue(balloon, 18);

    // LayoutShapeGetLayoutId (kept in its values); LayoutGetRegionColor, -Linetype, -Linewidth
    internal static unsafe int bxoo(LayoutRegion2dFeature* shape) => (int)FeatureOf(shape).Values[0];
    internal static unsafe int bxoe(PartDrawingLayout* layout) => NativeMethods.GetLayoutRegionColor(layout);
    internal static unsafe int bxof(PartDrawingLayout* layout) => NativeMethods.GetLayoutRegionLinetype(layout);
    internal static unsafe int bxog(PartDrawingLayout* layout) => NativeMethods.GetLayoutRegionLinewidth(layout);

    // GetArea: of a circle or an ellipse from its radii
    internal static unsafe double byws(Feature2dBase* feature)
    {
        CoreFeature f = FeatureOf(feature);
        return f.Type == FeatureType.Circle || f.Type == FeatureType.Ellipse ? Math.PI * f.Lengths[0] * f.Lengths[f.Lengths.Count - 1] : 0;
    }
}

internal static partial class NativeMethods
{
    // Transforms a feature of a document, or a temporary one (doc null).
    internal static unsafe void TransformFeature(Draw2dDocument* doc, Feature2dBase* feature, double px, double py, double scaleX, double scaleY, double angle, double bx, double by)
    {
        CoreFeature f = CoreRecord.Of<CoreFeature>(feature);
        CoreFeature old = f.Copy();
        f.Transform(px, py, scaleX, scaleY, angle, bx, by);
        if (doc != null)
        {
            Doc(doc).OldFeature = old;
            Doc(doc).Report(CoreChange.Shape, (int)f.RecordId, 1);
        }
    }

    internal static unsafe Feature2dBase* GetChangedShapeOldFeature(Draw2dDocument* doc) => Doc(doc).OldFeature.Ptr<Feature2dBase>();

    internal static unsafe int GetChangedShapeGroupId(Draw2dDocument* doc) => (int)Doc(doc).ChangedGroupId;

    // A copy of a feature that belongs to no document.
    internal static unsafe Feature2dBase* CopyFeature(Feature2dBase* feature) => CoreRecord.Of<CoreFeature>(feature).Copy().Ptr<Feature2dBase>();

    // Gives a feature of a document the geometry and style of another.
    internal static unsafe void UpdateFeature(Draw2dDocument* doc, Feature2dBase* feature, Feature2dBase* from)
    {
        CoreFeature f = CoreRecord.Of<CoreFeature>(feature), g = CoreRecord.Of<CoreFeature>(from).Copy();
        f.Points = g.Points;
        f.Lengths = g.Lengths;
        f.Angles = g.Angles;
        f.Children = g.Children;
        f.Color = g.Color;
        f.Linetype = g.Linetype;
        f.Linewidth = g.Linewidth;
    }
}

internal static partial class NativeMethods
{
    internal static unsafe long GetFeatureRecordId(DrawingFeatureBase* drawing, int index) => CoreRecord.Of<CoreDrawing>(drawing).Features[index].RecordId;

    internal static unsafe int RegionGetShapeCount(Region2dFeature* region) => CoreRecord.Of<CoreFeature>(region).Children.Count;

    // A draw group, a draw component, a region and a hatch are made of other shapes.
    internal static unsafe bool FeatureIsComposite(Feature2dBase* feature)
    {
        FeatureType type = CoreRecord.Of<CoreFeature>(feature).Type;
        return type == FeatureType.DrawGroup || type == FeatureType.DrawComponent || type == FeatureType.Region || type == FeatureType.Hatch;
    }

    internal static unsafe double LeadGetSpacing(Lead2dFeature* lead) => CoreRecord.Of<CoreLead>(lead).Spacing;
}
