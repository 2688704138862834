// Stand-in for the native CAD core of ObleTia WelnoRex: its native types, opaque as the managed
// code sees them. A pointer to one is the handle of a record of CoreRecords.cs. The instance and
// static methods that the managed files call on them lead to Module1.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal enum RcBool
{
    False = 0,
    True = 1
}

internal enum FeatureType
{
    Region = 9,
    // The dimensions, and the spellings of the shape template's copies under them.
    LinearDimension = 40, ParallelDimension = 41, AngularDimension = 42, ArcDimension = 43, DiameterDimension = 44, RadiusDimension = 45, Tolerance = 46,
    FeatureNULL = LayoutRegion, ePolyLine2dFeature = LayoutRegion, ccEntityFeature_AttributeDefine = LayoutRegion, enRcUnknownFeatureType = LayoutRegion, AttachmentPoint = LayoutRegion, Viewport = LayoutRegion,
    Text = DrawGroup, eCapitalText2dFeature = DrawGroup, ccEntityFeature_DrawGroup = DrawGroup, enRcConstructionLabelFeatureType = DrawGroup, Location = DrawGroup, DrawComponentReference = DrawGroup,
    AttributeDefine = DrawComponent, eText2dFeature = DrawComponent, ccEntityFeature_DrawComponent = DrawComponent, enRcTempPointFeature = DrawComponent, BasePoint = DrawComponent,
    eRegion2dFeature = Hatch, ccEntityFeature_Region = Hatch, enRcPointOfPostBoardFeature = Hatch, DimensionStyle = Hatch,
    // The shapes: one value under each spelling the copies of the shape template use.
    Line = 2, Circle = 3, Ellipse = 4, EllipseArc = 5, Polyline = 6, HalfInfiniteLine = 7, BSplineCurve = 11, PointMarker = 13, Balloon = 21, OleFrame = 22, LayoutShape = 23, Lead = 24,
    DrawGroup = 70, RC_DRAW_GROUP = DrawGroup, FEATURE2D_DRAW_GROUP = DrawGroup, InsertSymbol = DrawGroup, HatchAreaList = DrawGroup, DRAW_COMPONENT1_FEATURE = DrawGroup, Symbol = DrawGroup, FT_TEXT = DrawGroup,
    DrawComponent = 71, RC_DRAW_COMPONENT = DrawComponent, eComponent = DrawComponent, FEATURE2D_DRAW_COMPONENT = DrawComponent, TrueTypeFont = DrawComponent, HatchLineList = DrawComponent, CHILD_DRAW_COMPONENT1_FEATURE = DrawComponent, MasterSymbol = DrawComponent, FT_DIMENSION = DrawComponent,
    Hatch = 90, RC_FILLED_POINT = Hatch, FEATURE2D_MAX = Hatch, OleObject = Hatch, Vie = Hatch, BlHgRsvrEnd = Hatch, PREVIEW_EMPTY_RECORD = Hatch, BlockRef = Hatch, FT_DOCUMENT = Hatch,
    LayoutRegion = 100, RC_COMPOSITE_DIMENSION = LayoutRegion, FEATURE2D_BLOCK_INSERT = LayoutRegion, CommandLine = LayoutRegion, WtvBlock = LayoutRegion, WellDepthMark = LayoutRegion, DRAWING_EMPTY_RECORD = LayoutRegion, Root = LayoutRegion, FT_TOLERENCE = LayoutRegion
}

// One enum under two spellings: DealDrawing/Paper, PartDrawing/Part.
internal enum DrawingType
{
    DealDrawing = 0,
    Paper = DealDrawing,
    PartDrawing = 1,
    Part = PartDrawing,
    MasterPic = 2,
    Planning = 3
}

internal enum DrawingFeatureState
{
    State_None,
    State_AnotherPartShow,
    State_Disable
}

internal enum PaperSizeType
{
    A0,
    A1,
    A2,
    A3,
    A4
}

internal enum PaperOrientType
{
    Landscape = 1
}

namespace ObleTia.WelnoRex.Internal
{
    internal enum ArrowType
    {
    }

    internal enum PointedArrowSizePositionType
    {
    }

    internal enum LeadTextVerticalOrientType
    {
    }

    internal enum LeadTextAngleType
    {
    }
}

[NativeCppClass]
internal partial struct NativePoint2d
{
}

[NativeCppClass]
internal partial struct Feature2dBase
{
}

[NativeCppClass]
internal partial struct Region2dFeature
{
}

[NativeCppClass]
internal struct ColorFeature
{
}

[NativeCppClass]
internal unsafe struct ColorFeatureTable
{
    public int GetCount()
    {
        fixed (ColorFeatureTable* p = &this)
        {
            return CoreRecord.Of<CoreTable>(p).Doc.Colors.Length;
        }
    }
}

[NativeCppClass]
internal struct LineWidthFeatureTable
{
}

[NativeCppClass]
internal partial struct PartDrawingLayout
{
}

[NativeCppClass]
internal unsafe partial struct DrawingFeatureBase
{
    private CoreDrawing Record
    {
        get
        {
            fixed (DrawingFeatureBase* p = &this)
            {
                return CoreRecord.Of<CoreDrawing>(p);
            }
        }
    }

    public int GetDrawingID()
    {
        return Record.Id;
    }

    public DrawingType GetDrawingType()
    {
        return (DrawingType)Record.Type;
    }

    public int GetEditable()
    {
        return Record.Editable ? 1 : 0;
    }

    public int GetVisible()
    {
        return Record.Visible ? 1 : 0;
    }

    public int GetPrintable()
    {
        return Record.Printable ? 1 : 0;
    }

    public DrawingFeatureState GetState()
    {
        return (DrawingFeatureState)Record.State;
    }
}

[NativeCppClass]
internal unsafe struct Paper2dFeature
{
    private CoreDrawing Record
    {
        get
        {
            fixed (Paper2dFeature* p = &this)
            {
                return CoreRecord.Of<CoreDrawing>(p);
            }
        }
    }

    public PaperSizeType GetPaperSizeType()
    {
        return (PaperSizeType)Record.PaperSize;
    }

    public PaperOrientType GetPaperOrientType()
    {
        return (PaperOrientType)Record.PaperOrient;
    }

    public double GetPrintScale()
    {
        return Record.PrintScale;
    }
}

[NativeCppClass]
internal unsafe partial struct Draw2dDocument
{
    private CoreDocument Record
    {
        get
        {
            fixed (Draw2dDocument* p = &this)
            {
                return CoreRecord.Of<CoreDocument>(p);
            }
        }
    }

    public ColorFeatureTable* GetColorTable()
    {
        return Record.ColorTable.Ptr<ColorFeatureTable>();
    }

    public ObleTia.WelnoRex.Start.Active.LineTypeFeatureTable* GetLineTypeTable()
    {
        return Record.LinetypeTable.Ptr<ObleTia.WelnoRex.Start.Active.LineTypeFeatureTable>();
    }

    public int RemoveLineType(int id, bool notify)
    {
        fixed (Draw2dDocument* p = &this)
        {
            return Module1.RemoveLinetype(p, (short)id, notify ? 1 : 0);
        }
    }

    public int GetCurrentDrawingID()
    {
        return Record.CurrentDrawingId;
    }

    public int GetDrawingCount()
    {
        return Record.Drawings.Count;
    }

    public DrawingFeatureBase* GetDrawingFeature(int id)
    {
        fixed (Draw2dDocument* p = &this)
        {
            return Module1.bxry(p, id);
        }
    }

    public void MoveDrawing(int id, int index)
    {
        CoreDocument doc = Record;
        CoreDrawing drawing = doc.FindDrawing(id);
        doc.Drawings.Remove(drawing);
        doc.Drawings.Insert(index, drawing);
        doc.Report(CoreChange.DrawingOrder, id, 1);
    }

    public static LineWidthFeatureTable* bycj(Draw2dDocument* doc)
    {
        return Module1.bycj(doc);
    }

    public static double cbaj(LineWidthFeatureTable* table, short number)
    {
        return Module1.cbaj(table, number);
    }

    public static int cdlq(Draw2dDocument* doc, short number, double width, int notify)
    {
        return Module1.cdlq(doc, number, width, notify);
    }

    public static int cbqb(Draw2dDocument* doc, short number)
    {
        return Module1.cbqb(doc, number);
    }
}
