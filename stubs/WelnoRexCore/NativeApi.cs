// Stand-in for the native CAD core of ObleTia WelnoRex: the functions the managed code calls as
// NativeApi.ReadableName (VallaTra/PointMarkerShapeClass.cs), the same as Module1's obfuscated ones.
using ObleTia.WelnoRex.Start.Active;

internal static unsafe class NativeApi
{
    internal static FeatureType GetFeatureType(Feature2dBase* feature) => Module1.bwya(feature);
    internal static int GetNumber(Feature2dBase* feature) => Module1.bxnr(feature);
    internal static long GetRecordId(Feature2dBase* feature) => Module1.bwyb(feature);
    internal static int GetLayerId(Feature2dBase* feature) => Module1.bxko(feature);
    internal static int GetColorNumber(Feature2dBase* feature) => Module1.bxns(feature);
    internal static DrawingFeatureBase* GetDrawingFeature(Draw2dDocument* doc, long recordId) => Module1.bwyk(doc, recordId);
    internal static int GetDrawingId(DrawingFeatureBase* drawing) => Module1.bxoi(drawing);
    internal static int GetDrawGroupId(Feature2dBase* feature) => Module1.bxnv(feature);
    internal static DrawGroup2dFeature* FindDrawGroup(Feature2dBase* feature, Draw2dDocument* doc) => Module1.bxpv(feature, doc);
    internal static long CopyFeature(Draw2dDocument* doc, long recordId, long drawingId, int notify) => Module1.bxpg(doc, recordId, drawingId, notify);
    internal static int DeleteFeature(Draw2dDocument* doc, long recordId, int notify) => Module1.bxph(doc, recordId, notify);
    internal static Feature2dBase* GetFeature(Draw2dDocument* doc, long recordId) => Module1.bxal(doc, recordId);
    internal static Feature2dBase* GetRegionChildFeature(Region2dFeature* region, int index) => Module1.bwyg(region, index);
    internal static Feature2dBase* GetComponentChildFeature(DrawingFeatureBase* define, long pos) => Module1.bxoj(define, pos);
    internal static Region2dFeature* GetLayoutRegion(PartDrawingLayout* layout) => Module1.bxoh(layout);
    internal static Region2dFeature* GetHatchOuterRegion(Hatch2dFeature* hatch) => Module1.bwyn(hatch);
    internal static int GetHatchInnerRegionCount(Hatch2dFeature* hatch) => Module1.bwyp(hatch);
    internal static Region2dFeature* GetHatchInnerRegion(Hatch2dFeature* hatch, int index) => Module1.bwyq(hatch, index);
    internal static LayerFeatureTable* GetLayerTable(Draw2dDocument* doc) => Module1.bxjw(doc);
    internal static LayerFeature* GetLayerFeature(LayerFeatureTable* table, int id) => Module1.bxol(table, id);
    internal static int IsLayerDeleted(LayerFeature* layer) => Module1.bxok(layer);
    internal static double GetX(NativePoint2d* point) => Module1.bxao(point);
    internal static double GetY(NativePoint2d* point) => Module1.bxam(point);

    // The point marker's point, angle, size and mark.
    internal static NativePoint2d* GetMarkerPoint(PointMarker2dFeature* marker) => CoreRecord.Of<CoreFeature>(marker).Points[0].Ptr<NativePoint2d>();
    internal static double GetMarkerAngle(PointMarker2dFeature* marker) => CoreRecord.Of<CoreFeature>(marker).Angles[0];
    internal static double GetMarkerSize(PointMarker2dFeature* marker) => CoreRecord.Of<CoreFeature>(marker).Values[0];
    internal static int GetMarkerType(PointMarker2dFeature* marker) => (int)CoreRecord.Of<CoreFeature>(marker).Values[1];
}
