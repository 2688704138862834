// Stand-in for the native CAD core of ObleTia WelnoRex: the functions the managed code calls as
// NativeMethods.ReadableName (linetypes, layouts, the C runtime's _finite), and the methods it calls
// on the native linetype table. They act on the records of CoreRecords.cs.
using System;
using ObleTia.WelnoRex.Start.Active;

internal static partial class NativeMethods
{
    private static unsafe CoreDocument Doc(Draw2dDocument* doc)
    {
        return CoreRecord.Of<CoreDocument>(doc);
    }

    private static unsafe CoreLayout Layout(PartDrawingLayout* layout)
    {
        return CoreRecord.Of<CoreLayout>(layout);
    }

    internal static int _finite(double value)
    {
        return double.IsNaN(value) || double.IsInfinity(value) ? 0 : 1;
    }

    internal static unsafe LineTypeFeatureTable* DocumentGetLinetypeTable(Draw2dDocument* doc)
    {
        return doc->GetLineTypeTable();
    }

    internal static unsafe int LinetypeTableGetCount(LineTypeFeatureTable* table)
    {
        return table->GetCount();
    }

    internal static unsafe int LinetypeTableGetIndex(LineTypeFeatureTable* table, short id)
    {
        return table->GetLineTypeIndexByLineTypeID(id);
    }

    internal static unsafe string LinetypeGetName(LineTypeFeature* linetype)
    {
        return CoreRecord.Of<CoreLinetype>(linetype).Name;
    }

    internal static unsafe double[] LinetypeGetPitches(LineTypeFeature* linetype)
    {
        return (double[])CoreRecord.Of<CoreLinetype>(linetype).Pitches.Clone();
    }

    internal static unsafe int DocumentSetLinetypeIndex(Draw2dDocument* doc, short id, int index)
    {
        CoreDocument d = Doc(doc);
        CoreLinetype linetype = d.Linetypes.Find(l => l.Id == id);
        if (linetype == null)
        {
            return 0;
        }
        d.Linetypes.Remove(linetype);
        d.Linetypes.Insert(index, linetype);
        d.Report(CoreChange.Linetypes, id, 1);
        return 1;
    }

    // A layer, a layout region or a shape uses the linetype.
    internal static unsafe int DocumentIsLinetypeInUse(Draw2dDocument* doc, short id)
    {
        return Doc(doc).Uses(layer => layer.Linetype, layout => layout.RegionLinetype, feature => feature.Linetype, id);
    }

    // Copies a linetype of another document in: its new number, or -1 when the other has none of the number.
    internal static unsafe short ImportLinetype(Draw2dDocument* doc, Draw2dDocument* from, short id)
    {
        if (!Doc(from).Linetypes.Exists(l => l.Id == id))
        {
            return -1;
        }
        CoreDocument d = Doc(doc);
        short number = 0;
        d.Linetypes.ForEach(l => number = Math.Max(number, l.Id));
        CoreLinetype linetype = Doc(from).Linetypes.Find(l => l.Id == id);
        d.Linetypes.Add(new CoreLinetype { Id = ++number, Name = linetype.Name, Pitches = linetype.Pitches });
        d.Report(CoreChange.Linetypes, number, 1);
        return number;
    }

    internal static unsafe DrawingFeatureBase* GetDrawingFeature(Draw2dDocument* doc, int id)
    {
        return Module1.bxry(doc, id);
    }

    internal static unsafe int GetLayoutCount(DrawingFeatureBase* drawing)
    {
        return Module1.bxqt(drawing);
    }

    internal static unsafe PartDrawingLayout* GetPartDrawingLayout(Draw2dDocument* doc, int id)
    {
        CoreLayout layout = Doc(doc).FindLayout(id);
        return layout == null ? null : layout.Ptr<PartDrawingLayout>();
    }

    internal static unsafe PartDrawingLayout* GetCurrentLayout(Draw2dDocument* doc)
    {
        return GetPartDrawingLayout(doc, Doc(doc).CurrentLayoutId);
    }

    internal static unsafe int GetLayoutIndex(Draw2dDocument* doc, int id)
    {
        CoreLayout layout = Doc(doc).FindLayout(id);
        return Doc(doc).FindDrawing(layout.ParentDrawingId).Layouts.IndexOf(layout);
    }

    internal static unsafe int MoveLayout(Draw2dDocument* doc, int id, int index, int notify)
    {
        CoreLayout layout = Doc(doc).FindLayout(id);
        CoreDrawing drawing = Doc(doc).FindDrawing(layout.ParentDrawingId);
        drawing.Layouts.Remove(layout);
        drawing.Layouts.Insert(index, layout);
        Doc(doc).Report(CoreChange.LayoutOrder, drawing.Id, notify);
        return 1;
    }

    internal static unsafe string GetLayoutName(PartDrawingLayout* layout)
    {
        return Layout(layout).Name;
    }

    internal static unsafe int GetLayoutFeatureId(PartDrawingLayout* layout)
    {
        return Layout(layout).Id;
    }

    internal static unsafe int GetLayoutDrawingId(PartDrawingLayout* layout)
    {
        return Layout(layout).DrawingId;
    }

    internal static unsafe int GetLayoutParentDrawingId(PartDrawingLayout* layout)
    {
        return Layout(layout).ParentDrawingId;
    }

    internal static unsafe double GetLayoutScaleX(PartDrawingLayout* layout)
    {
        return Layout(layout).ScaleX;
    }

    internal static unsafe double GetLayoutScaleY(PartDrawingLayout* layout)
    {
        return Layout(layout).ScaleY;
    }

    internal static unsafe double GetLayoutScaleXNumerator(PartDrawingLayout* layout)
    {
        return Layout(layout).ScaleXNumerator;
    }

    internal static unsafe double GetLayoutScaleXDenominator(PartDrawingLayout* layout)
    {
        return Layout(layout).ScaleXDenominator;
    }

    internal static unsafe double GetLayoutScaleYNumerator(PartDrawingLayout* layout)
    {
        return Layout(layout).ScaleYNumerator;
    }

    internal static unsafe double GetLayoutScaleYDenominator(PartDrawingLayout* layout)
    {
        return Layout(layout).ScaleYDenominator;
    }

    internal static unsafe int GetLayoutEnableScaleY(PartDrawingLayout* layout)
    {
        return Layout(layout).EnableScaleY;
    }

    internal static unsafe int SetLayoutScale(Draw2dDocument* doc, int id, double xNumerator, double xDenominator, int enableScaleY, double yNumerator, double yDenominator, int notify)
    {
        CoreLayout layout = Doc(doc).FindLayout(id);
        if (layout == null)
        {
            return 0;
        }
        layout.ScaleXNumerator = xNumerator;
        layout.ScaleXDenominator = xDenominator;
        layout.EnableScaleY = enableScaleY;
        layout.ScaleYNumerator = yNumerator;
        layout.ScaleYDenominator = yDenominator;
        Doc(doc).Report(CoreChange.Layout, id, notify);
        return 1;
    }

    internal static unsafe double GetLayoutAngle(PartDrawingLayout* layout)
    {
        return Layout(layout).Angle;
    }

    internal static unsafe int SetLayoutAngle(Draw2dDocument* doc, int id, double angle, int notify)
    {
        CoreLayout layout = Doc(doc).FindLayout(id);
        if (layout == null)
        {
            return 0;
        }
        layout.Angle = angle;
        Doc(doc).Report(CoreChange.Layout, id, notify);
        return 1;
    }

    internal static unsafe void SetLayoutRegion(Draw2dDocument* doc, int id, Region2dFeature* region, int notify)
    {
        Doc(doc).FindLayout(id).Region = CoreRecord.Of<CoreRecord>(region);
        Doc(doc).Report(CoreChange.Layout, id, notify);
    }

    internal static unsafe NativePoint2d* GetLayoutBasePoint(PartDrawingLayout* layout)
    {
        return Layout(layout).BasePoint.Ptr<NativePoint2d>();
    }

    internal static unsafe NativePoint2d* GetLayoutPlacementPoint(PartDrawingLayout* layout)
    {
        return Layout(layout).PlacementPoint.Ptr<NativePoint2d>();
    }

    internal static unsafe double GetPointX(NativePoint2d* point)
    {
        return CoreRecord.Of<CorePoint>(point).X;
    }

    internal static unsafe double GetPointY(NativePoint2d* point)
    {
        return CoreRecord.Of<CorePoint>(point).Y;
    }

    internal static unsafe int GetLayoutRegionColor(PartDrawingLayout* layout)
    {
        return Layout(layout).RegionColor;
    }

    internal static unsafe int GetLayoutRegionLinetype(PartDrawingLayout* layout)
    {
        return Layout(layout).RegionLinetype;
    }

    internal static unsafe int GetLayoutRegionLinewidth(PartDrawingLayout* layout)
    {
        return Layout(layout).RegionLinewidth;
    }

    internal static unsafe int GetLayoutRegionVisible(PartDrawingLayout* layout)
    {
        return Layout(layout).RegionVisible ? 1 : 0;
    }

    internal static unsafe int GetLayoutVisible(PartDrawingLayout* layout)
    {
        return Layout(layout).Visible ? 1 : 0;
    }

    // The features that have an id here are the layouts (their region style and visibility).
    internal static unsafe int SetFeatureColor(Draw2dDocument* doc, int featureId, short number, int notify)
    {
        return SetLayout(doc, featureId, l => l.RegionColor = number, notify);
    }

    internal static unsafe int SetFeatureLinetype(Draw2dDocument* doc, int featureId, short number, int notify)
    {
        return SetLayout(doc, featureId, l => l.RegionLinetype = number, notify);
    }

    internal static unsafe int SetFeatureLinewidth(Draw2dDocument* doc, int featureId, short number, int notify)
    {
        return SetLayout(doc, featureId, l => l.RegionLinewidth = number, notify);
    }

    internal static unsafe int SetLayoutRegionVisible(Draw2dDocument* doc, int featureId, int visible, int notify)
    {
        return SetLayout(doc, featureId, l => l.RegionVisible = visible != 0, notify);
    }

    internal static unsafe int SetLayoutVisible(Draw2dDocument* doc, int featureId, int visible, int notify)
    {
        return SetLayout(doc, featureId, l => l.Visible = visible != 0, notify);
    }

    private static unsafe int SetLayout(Draw2dDocument* doc, int id, Action<CoreLayout> set, int notify)
    {
        CoreLayout layout = Doc(doc).FindLayout(id);
        if (layout == null)
        {
            return 0;
        }
        set(layout);
        Doc(doc).Report(CoreChange.Layout, id, notify);
        return 1;
    }

    // World lengths and angles are those of the drawing the layout sits on; local ones are the layout's own.
    internal static unsafe double LayoutLengthWorldToLocal(PartDrawingLayout* layout, double length)
    {
        return length / Layout(layout).ScaleX;
    }

    internal static unsafe double LayoutLengthLocalToWorld(PartDrawingLayout* layout, double length)
    {
        return length * Layout(layout).ScaleX;
    }

    internal static unsafe double LayoutAngleWorldToLocal(PartDrawingLayout* layout, double angle)
    {
        return angle - Layout(layout).Angle;
    }

    internal static unsafe double LayoutAngleLocalToWorld(PartDrawingLayout* layout, double angle)
    {
        return angle + Layout(layout).Angle;
    }
}

// The methods the managed code calls on the native linetype table and its items.
internal static class LineTypeFeatureTableMethods
{
    private static unsafe CoreDocument Doc(ref LineTypeFeatureTable table)
    {
        fixed (LineTypeFeatureTable* p = &table)
        {
            return CoreRecord.Of<CoreTable>(p).Doc;
        }
    }

    internal static int GetCount(this ref LineTypeFeatureTable table)
    {
        return Doc(ref table).Linetypes.Count;
    }

    internal static unsafe LineTypeFeature* GetLineType(this ref LineTypeFeatureTable table, int index)
    {
        return Doc(ref table).Linetypes[index].Ptr<LineTypeFeature>();
    }

    // -1 when the table has no linetype of the id
    internal static int GetLineTypeIndexByLineTypeID(this ref LineTypeFeatureTable table, short id)
    {
        return Doc(ref table).Linetypes.FindIndex(l => l.Id == id);
    }

    internal static unsafe int GetLineTypeID(this ref LineTypeFeature linetype)
    {
        fixed (LineTypeFeature* p = &linetype)
        {
            return CoreRecord.Of<CoreLinetype>(p).Id;
        }
    }
}
