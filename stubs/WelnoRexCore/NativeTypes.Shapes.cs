// Stand-in for the native CAD core of ObleTia WelnoRex: the static methods that ShapeAdapterBase2.cs and
// OleObjectShapeClass.cs call on the native types (the same functions as Module1's).
using ObleTia.WelnoRex.Start.Active;

partial struct Feature2dBase
{
    public static unsafe int bxnr(Feature2dBase* feature) => Module1.bxnr(feature);
    public static unsafe long bwyb(Feature2dBase* feature) => Module1.bwyb(feature);
    public static unsafe int bxko(Feature2dBase* feature) => Module1.bxko(feature);
    public static unsafe int bxnv(Feature2dBase* feature) => Module1.bxnv(feature);
    public static unsafe DrawGroup2dFeature* bxpv(Feature2dBase* feature, Draw2dDocument* doc) => Module1.bxpv(feature, doc);
}

unsafe partial struct Draw2dDocument
{
    public static DrawingFeatureBase* bwyk(Draw2dDocument* doc, long recordId) => Module1.bwyk(doc, recordId);
    public static Feature2dBase* bxal(Draw2dDocument* doc, long recordId) => Module1.bxal(doc, recordId);
    public static LayerFeatureTable* bxjw(Draw2dDocument* doc) => Module1.bxjw(doc);
    public static long bxpg(Draw2dDocument* doc, long recordId, long drawingId, int notify) => Module1.bxpg(doc, recordId, drawingId, notify);
    public static int bxph(Draw2dDocument* doc, long recordId, int notify) => Module1.bxph(doc, recordId, notify);
}

unsafe partial struct DrawingFeatureBase
{
    public static int bxoi(DrawingFeatureBase* drawing) => Module1.bxoi(drawing);
}

partial struct NativePoint2d
{
    public static unsafe double bxao(NativePoint2d* point) => Module1.bxao(point);
    public static unsafe double bxam(NativePoint2d* point) => Module1.bxam(point);
}

partial struct Region2dFeature
{
    public static unsafe Feature2dBase* bwyg(Region2dFeature* region, int index) => Module1.bwyg(region, index);
}

partial struct PartDrawingLayout
{
    public static unsafe Region2dFeature* bxoh(PartDrawingLayout* layout) => Module1.bxoh(layout);
}

namespace ObleTia.WelnoRex.Start.Active
{
    partial struct LayerFeatureTable
    {
        public static unsafe LayerFeature* bxol(LayerFeatureTable* table, int id) => Module1.bxol(table, id);
    }

    partial struct LayerFeature
    {
        public static unsafe int bxok(LayerFeature* layer) => Module1.bxok(layer);
    }

    partial struct Hatch2dFeature
    {
        public static unsafe Region2dFeature* bwyn(Hatch2dFeature* hatch) => Module1.bwyn(hatch);
        public static unsafe int bwyp(Hatch2dFeature* hatch) => Module1.bwyp(hatch);
        public static unsafe Region2dFeature* bwyq(Hatch2dFeature* hatch, int index) => Module1.bwyq(hatch, index);
    }
}

// The OLE object's frame: its corner point, width and height, background fill and colour.
[System.Runtime.CompilerServices.NativeCppClass]
internal unsafe struct OleObject2dFeature
{
    public static NativePoint2d* bxur(OleObject2dFeature* ole) => CoreRecord.Of<CoreFeature>(ole).Points[0].Ptr<NativePoint2d>();
    public static double bxus(OleObject2dFeature* ole) => CoreRecord.Of<CoreFeature>(ole).Lengths[0];
    public static double bxut(OleObject2dFeature* ole) => CoreRecord.Of<CoreFeature>(ole).Lengths[1];
    public static int cdlx(OleObject2dFeature* ole) => (int)CoreRecord.Of<CoreFeature>(ole).Values[0];
    public static short cdly(OleObject2dFeature* ole) => (short)CoreRecord.Of<CoreFeature>(ole).Values[1];
}
