// Stand-in for the native CAD core of ObleTia WelnoRex: the functions the managed code calls as
// Module1.xxxx (obfuscated names; the meaning, read off the callers, is in the comment above each).
// They act on the records of CoreRecords.cs; a change with notify set is reported to the listener.
using System;
using System.Linq;
using ObleTia.WelnoRex.Start.Active;

internal partial class Module1
{
    // A new document, as the program opens at start; changes go to handler.
    internal static unsafe Draw2dDocument* CreateDocument(CoreChangeHandler handler)
    {
        return new CoreDocument { Changed = handler }.Ptr<Draw2dDocument>();
    }

    private static unsafe CoreDocument Doc(Draw2dDocument* doc)
    {
        return CoreRecord.Of<CoreDocument>(doc);
    }

    private static unsafe CoreDocument DocOf(void* table)
    {
        return CoreRecord.Of<CoreTable>(table).Doc;
    }

    // GetFeature(doc, recordId): null when no shape has the record id
    internal static unsafe Feature2dBase* bxal(Draw2dDocument* doc, long recordId)
    {
        foreach (CoreDrawing drawing in Doc(doc).Drawings.Concat(Doc(doc).Masters))
        {
            CoreFeature feature = drawing.Features.Find(f => f.RecordId == recordId);
            if (feature != null)
            {
                return feature.Ptr<Feature2dBase>();
            }
        }
        return null;
    }

    // GetColorTable
    internal static unsafe ColorFeatureTable* bxjx(Draw2dDocument* doc)
    {
        return doc->GetColorTable();
    }

    // GetColor(table, number)
    internal static unsafe ColorFeature* bxyj(ColorFeatureTable* table, short number)
    {
        return DocOf(table).Colors[number].Ptr<ColorFeature>();
    }

    // GetRGB(color)
    internal static unsafe uint bzbp(ColorFeature* color)
    {
        return CoreRecord.Of<CoreColor>(color).Rgb;
    }

    // SetColorRGB(doc, number, rgb, notify): 0 when the number names no colour
    internal static unsafe int ccsl(Draw2dDocument* doc, short number, uint rgb, int notify)
    {
        CoreDocument d = Doc(doc);
        if (number < 1 || number >= d.Colors.Length)
        {
            return 0;
        }
        d.Colors[number].Rgb = rgb & 0xFFFFFF;
        d.Report(CoreChange.Colors, number, notify);
        return 1;
    }

    // RemoveLinetype(doc, id, notify): system linetypes and linetypes in use stay
    internal static unsafe int RemoveLinetype(Draw2dDocument* doc, short id, int notify)
    {
        CoreDocument d = Doc(doc);
        CoreLinetype linetype = d.Linetypes.Find(l => l.Id == id);
        if (linetype == null || id <= 15 || NativeMethods.DocumentIsLinetypeInUse(doc, id) != 0)
        {
            return 0;
        }
        d.Linetypes.Remove(linetype);
        d.Report(CoreChange.Linetypes, id, notify);
        return 1;
    }

    // GetLinewidthTable
    internal static unsafe LineWidthFeatureTable* bycj(Draw2dDocument* doc)
    {
        return Doc(doc).LinewidthTable.Ptr<LineWidthFeatureTable>();
    }

    // GetLinewidthCount
    internal static unsafe int bycp(LineWidthFeatureTable* table)
    {
        return DocOf(table).Linewidths.Length;
    }

    // GetLinewidth(table, number)
    internal static unsafe double cbaj(LineWidthFeatureTable* table, short number)
    {
        return DocOf(table).Linewidths[number];
    }

    // SetLinewidth(doc, number, width, notify): 0 for a number out of the table or a width not above 0
    internal static unsafe int cdlq(Draw2dDocument* doc, short number, double width, int notify)
    {
        CoreDocument d = Doc(doc);
        if (number < 1 || number >= d.Linewidths.Length || width <= 0)
        {
            return 0;
        }
        d.Linewidths[number] = width;
        d.Report(CoreChange.Linewidths, number, notify);
        return 1;
    }

    // IsLinewidthInUse(doc, number): a layer, a layout region or a shape uses it
    internal static unsafe int cbqb(Draw2dDocument* doc, short number)
    {
        return Doc(doc).Uses(layer => layer.Linewidth, layout => layout.RegionLinewidth, feature => feature.Linewidth, number);
    }

    // GetDrawingByIndex(doc, index)
    internal static unsafe DrawingFeatureBase* byck(Draw2dDocument* doc, int index)
    {
        return Doc(doc).Drawings[index].Ptr<DrawingFeatureBase>();
    }

    // GetDrawingId(drawing)
    internal static unsafe int bxoi(DrawingFeatureBase* drawing)
    {
        return drawing->GetDrawingID();
    }

    // GetDrawingCount
    internal static unsafe int byee(Draw2dDocument* doc)
    {
        return doc->GetDrawingCount();
    }

    // GetPaperCount
    internal static unsafe int byzj(Draw2dDocument* doc)
    {
        return Doc(doc).Drawings.FindAll(d => d.Type == (int)DrawingType.Paper).Count;
    }

    // GetPartCount
    internal static unsafe int cauu(Draw2dDocument* doc)
    {
        return Doc(doc).Drawings.FindAll(d => d.Type == (int)DrawingType.Part).Count;
    }

    // GetDrawingIndex(doc, id): -1 when no drawing has the id
    internal static unsafe int caux(Draw2dDocument* doc, int id)
    {
        return Doc(doc).Drawings.FindIndex(d => d.Id == id);
    }

    // GetDrawingFeature(doc, id): null when no drawing has the id
    internal static unsafe DrawingFeatureBase* bxry(Draw2dDocument* doc, int id)
    {
        CoreDrawing drawing = Doc(doc).FindDrawing(id) ?? Doc(doc).Masters.Find(m => m.Id == id);
        return drawing == null ? null : drawing.Ptr<DrawingFeatureBase>();
    }

    // GetDrawingType(drawing)
    internal static unsafe DrawingType cani(DrawingFeatureBase* drawing)
    {
        return drawing->GetDrawingType();
    }

    // RemoveDrawing(doc, id, notify): the last paper stays
    internal static unsafe int RemoveDrawing(Draw2dDocument* doc, int id, int notify)
    {
        CoreDocument d = Doc(doc);
        CoreDrawing drawing = d.FindDrawing(id);
        if (drawing == null || (drawing.Type == (int)DrawingType.Paper && byzj(doc) == 1))
        {
            return 0;
        }
        d.Report(CoreChange.DrawingDeleting, id, notify);
        d.Drawings.Remove(drawing);
        if (d.CurrentDrawingId == id)
        {
            d.CurrentDrawingId = d.Drawings.Find(x => x.Type == (int)DrawingType.Paper).Id;
        }
        return 1;
    }

    // GetShapeCount(drawing)
    internal static unsafe int GetFeatureCount(DrawingFeatureBase* drawing)
    {
        return CoreRecord.Of<CoreDrawing>(drawing).Features.Count;
    }

    // GetLayoutCount(drawing)
    internal static unsafe int bxqt(DrawingFeatureBase* drawing)
    {
        return CoreRecord.Of<CoreDrawing>(drawing).Layouts.Count;
    }

    // GetLayoutByIndex(drawing, index)
    internal static unsafe PartDrawingLayout* bxqv(DrawingFeatureBase* drawing, int index)
    {
        return CoreRecord.Of<CoreDrawing>(drawing).Layouts[index].Ptr<PartDrawingLayout>();
    }

    // GetLayoutId(layout)
    internal static unsafe int bxod(PartDrawingLayout* layout)
    {
        return CoreRecord.Of<CoreLayout>(layout).Id;
    }

    // GetLayoutIndex(drawing, id): -1 when the drawing has no layout of the id
    internal static unsafe int cdjq(DrawingFeatureBase* drawing, int id)
    {
        return CoreRecord.Of<CoreDrawing>(drawing).Layouts.FindIndex(l => l.Id == id);
    }

    // FindLayout(drawing, id): null when the drawing has no layout of the id
    internal static unsafe PartDrawingLayout* bxgf(DrawingFeatureBase* drawing, int id)
    {
        CoreLayout layout = CoreRecord.Of<CoreDrawing>(drawing).Layouts.Find(l => l.Id == id);
        return layout == null ? null : layout.Ptr<PartDrawingLayout>();
    }

    // RemoveLayout(doc, id, notify): a drawing keeps its last layout
    internal static unsafe int cauy(Draw2dDocument* doc, int id, int notify)
    {
        CoreDocument d = Doc(doc);
        CoreLayout layout = d.FindLayout(id);
        if (layout == null)
        {
            return 0;
        }
        CoreDrawing drawing = d.FindDrawing(layout.ParentDrawingId);
        if (drawing.Layouts.Count == 1)
        {
            return 0;
        }
        d.Report(CoreChange.LayoutDeleting, id, notify);
        drawing.Layouts.Remove(layout);
        if (d.CurrentLayoutId == id)
        {
            d.CurrentLayoutId = drawing.Layouts[0].Id;
        }
        return 1;
    }
}
