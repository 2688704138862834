// Stand-in for the native CAD core of ObleTia WelnoRex: the spelling Type_Method, called unqualified
// (VallaTra/NativeShapeBase4.cs, VallaTra/LinearDimensionShapeClass.cs). Each names a function of
// Module1 and calls it.
global using static NativeFunctions;
using ObleTia.WelnoRex.Start.Active;

internal static unsafe class NativeFunctions
{
    // The shape template (NativeShapeBase4).
    internal static FeatureType Feature2dBase_GetFeatureType(Feature2dBase* f) => Module1.bwya(f);
    internal static int Feature2dBase_GetID(Feature2dBase* f) => Module1.bxnr(f);
    internal static long Feature2dBase_GetRecordID(Feature2dBase* f) => Module1.bwyb(f);
    internal static int Feature2dBase_GetLayer(Feature2dBase* f) => Module1.bxko(f);
    internal static int Feature2dBase_GetDrawGroup(Feature2dBase* f) => Module1.bxnv(f);
    internal static DrawGroup2dFeature* Feature2dBase_GetDrawGroupFeature(Feature2dBase* f, Draw2dDocument* doc) => Module1.bxpv(f, doc);
    internal static Feature2dBase* Feature2dBase_GetRegionFeature(Region2dFeature* region, int index) => Module1.bwyg(region, index);
    internal static Region2dFeature* Feature2dBase_GetOuterBoundaryFeature(Hatch2dFeature* hatch) => Module1.bwyn(hatch);
    internal static int Feature2dBase_GetInnerBoundaryCount(Hatch2dFeature* hatch) => Module1.bwyp(hatch);
    internal static Region2dFeature* Feature2dBase_GetInnerBoundaryFeature(Hatch2dFeature* hatch, int index) => Module1.bwyq(hatch, index);
    internal static DrawingFeatureBase* Draw2dDocument_GetDrawing(Draw2dDocument* doc, long recordId) => Module1.bwyk(doc, recordId);
    internal static Feature2dBase* Draw2dDocument_GetFeature(Draw2dDocument* doc, long recordId) => Module1.bxal(doc, recordId);
    internal static long Draw2dDocument_Clone(Draw2dDocument* doc, long recordId, long drawingId, int notify) => Module1.bxpg(doc, recordId, drawingId, notify);
    internal static int Draw2dDocument_Erase(Draw2dDocument* doc, long recordId, int notify) => Module1.bxph(doc, recordId, notify);
    internal static LayerFeatureTable* Draw2dDocument_GetDataBase(Draw2dDocument* doc) => Module1.bxjw(doc);
    internal static LayerFeature* DrawDatabase_FindLayerByID(LayerFeatureTable* table, int id) => Module1.bxol(table, id);
    internal static int LayerFeature_GetLocked(LayerFeature* layer) => Module1.bxok(layer);
    internal static int DrawingFeatureBase_GetID(DrawingFeatureBase* drawing) => Module1.bxoi(drawing);
    internal static Feature2dBase* DrawingFeatureBase_GetFeature(DrawingFeatureBase* define, long pos) => Module1.bxoj(define, pos);
    internal static Region2dFeature* PartDrawingLayout_GetRegionFeature(PartDrawingLayout* layout) => Module1.bxoh(layout);
    internal static double NativePoint2d_GetX(NativePoint2d* p) => Module1.bxao(p);
    internal static double NativePoint2d_GetY(NativePoint2d* p) => Module1.bxam(p);

    // Linear dimensions (LinearDimensionShapeBase).
    internal static NativePoint2d* LinearDimension2dFeature_GetPnt1(LinearDimension2dFeature* f) => Module1.bxtz(f);
    internal static NativePoint2d* LinearDimension2dFeature_GetPnt2(LinearDimension2dFeature* f) => Module1.bxua(f);
    internal static double LinearDimension2dFeature_GetHeight(LinearDimension2dFeature* f) => Module1.bxvp(f);
    internal static double LinearDimension2dFeature_GetHeightAngle(LinearDimension2dFeature* f) => Module1.bxvo(f);
    internal static double LinearDimension2dFeature_GetBaseAngle(LinearDimension2dFeature* f) => Module1.bxvn(f);
    internal static int LinearDimension2dFeature_GetShow0Base(LinearDimension2dFeature* f) => Module1.cctf(f);
    internal static int LinearDimension2dFeature_GetShow1Base(LinearDimension2dFeature* f) => Module1.ccth(f);
    internal static ArrowType LinearDimension2dFeature_GetArrow0Type(LinearDimension2dFeature* f) => Module1.cczu(f);
    internal static ArrowType LinearDimension2dFeature_GetArrow1Type(LinearDimension2dFeature* f) => Module1.cczs(f);
    internal static double LinearDimension2dFeature_GetArrow0Size(LinearDimension2dFeature* f) => Module1.cczq(f);
    internal static double LinearDimension2dFeature_GetArrow1Size(LinearDimension2dFeature* f) => Module1.cczo(f);
    internal static PointedArrowSizePositionType LinearDimension2dFeature_GetPointedArrowTenseType0(LinearDimension2dFeature* f) => Module1.ccti(f);
    internal static PointedArrowSizePositionType LinearDimension2dFeature_GetPointedArrowTenseType1(LinearDimension2dFeature* f) => Module1.cctj(f);
    internal static int LinearDimension2dFeature_GetPointedArrowUserAngle0Enable(LinearDimension2dFeature* f) => Module1.cctm(f);
    internal static int LinearDimension2dFeature_GetPointedArrowUserAngle1Enable(LinearDimension2dFeature* f) => Module1.cctn(f);
    internal static double LinearDimension2dFeature_GetPointedArrowUserAngle0(LinearDimension2dFeature* f) => Module1.ccto(f);
    internal static double LinearDimension2dFeature_GetPointedArrowUserAngle1(LinearDimension2dFeature* f) => Module1.cctp(f);
    internal static int LinearDimension2dFeature_GetArrow0SizeFollow(LinearDimension2dFeature* f) => Module1.ccts(f);
    internal static int LinearDimension2dFeature_GetArrow1SizeFollow(LinearDimension2dFeature* f) => Module1.cctt(f);
    internal static double LinearDimension2dFeature_GetLead0(LinearDimension2dFeature* f) => Module1.cczi(f);
    internal static double LinearDimension2dFeature_GetLead1(LinearDimension2dFeature* f) => Module1.cczg(f);
    internal static DimProjectionLineMode LinearDimension2dFeature_GetProjLineMode(LinearDimension2dFeature* f) => Module1.ccze(f);
    internal static double LinearDimension2dFeature_GetExtension0(LinearDimension2dFeature* f) => Module1.cczc(f);
    internal static double LinearDimension2dFeature_GetExtension1(LinearDimension2dFeature* f) => Module1.ccza(f);
    internal static double LinearDimension2dFeature_GetLine0(LinearDimension2dFeature* f) => Module1.ccyy(f);
    internal static double LinearDimension2dFeature_GetLine1(LinearDimension2dFeature* f) => Module1.ccyw(f);
    internal static int LinearDimension2dFeature_GetShow0Line(LinearDimension2dFeature* f) => Module1.ccyu(f);
    internal static int LinearDimension2dFeature_GetShow1Line(LinearDimension2dFeature* f) => Module1.ccys(f);
    internal static LengthUnitFormatType LinearDimension2dFeature_GetPointLengthUnitType(LinearDimension2dFeature* f) => Module1.cctv(f);
    internal static double LinearDimension2dFeature_GetPointLengthScale(LinearDimension2dFeature* f) => Module1.ccyq(f);
    internal static double LinearDimension2dFeature_GetPointLengthRound(LinearDimension2dFeature* f) => Module1.ccyo(f);
    internal static DimSeparateTextType LinearDimension2dFeature_GetPointSeparateText(LinearDimension2dFeature* f) => Module1.ccym(f);
    internal static int LinearDimension2dFeature_GetUseLine0Color(LinearDimension2dFeature* f) => Module1.ccyk(f);
    internal static short LinearDimension2dFeature_GetLine0ColorNum(LinearDimension2dFeature* f) => Module1.ccyi(f);
    internal static int LinearDimension2dFeature_GetUseLine0Type(LinearDimension2dFeature* f) => Module1.ccyg(f);
    internal static short LinearDimension2dFeature_GetLine0TypeNum(LinearDimension2dFeature* f) => Module1.ccye(f);
    internal static int LinearDimension2dFeature_GetUseLine0Width(LinearDimension2dFeature* f) => Module1.ccyc(f);
    internal static short LinearDimension2dFeature_GetLine0WidthNum(LinearDimension2dFeature* f) => Module1.ccya(f);
}
